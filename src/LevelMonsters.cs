using UnityEngine;

/// <summary>
/// Watches a level's monsters: AllMonsterKill is true once every one of them is destroyed or
/// inactive. Each level's manager has its own flag, false from the level's start.
/// </summary>
public class LevelMonsters<TLevel> : MonoBehaviour
{
	public static bool AllMonsterKill;
	public GameObject[] Monsters;

	private void Awake()
	{
		AllMonsterKill = false;
	}

	private void Update()
	{
		bool allKilled = true;
		foreach (GameObject monster in Monsters)
		{
			if (monster && monster.activeInHierarchy)
				allKilled = false;
		}
		AllMonsterKill = allKilled;
	}
}
