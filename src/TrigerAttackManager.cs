/*
 * Copies the static MonsterAttack flag into the Monster1 component on monster each frame, so
 * setting the flag toggles its attacking.
 */
using UnityEngine;

public class TrigerAttackManager : MonoBehaviour
{
	public static bool MonsterAttack = false;

	public GameObject monster;

	private void Update()
	{
		if (MonsterAttack)
		{
			monster.GetComponent<Monster1>().canAttack = true;
		}
		else
		{
			monster.GetComponent<Monster1>().canAttack = false;
		}
	}
}
