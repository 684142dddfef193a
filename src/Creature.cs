using System;

/// <summary>
/// Config/Creature.json: 1 marks a level's boss or monster alive.
/// </summary>
[Serializable]
public class Creature
{
	public int BosLevel1;
	public int[] MonsterLevel1;
	public int BosLevel2;
	public int[] MonsterLevel2;
	public int BosLevel3;
	public int[] MonsterLevel3;
}
