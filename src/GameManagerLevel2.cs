/// <summary>
/// Adds nothing; the Monsters field that Build fills comes from LevelMonsters.
/// </summary>
public class GameManagerLevel2 : LevelMonsters<GameManagerLevel2>
{
}
