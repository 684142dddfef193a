/*
 * Declares MonsterState and loads level4 when Character touches this trigger, first halting its
 * run.
 */
using UnityEngine;

public enum MonsterState{
	Idle,
	Attack,
	Dead
}
public class endGame : MonoBehaviour {
	void OnTriggerEnter2D (Collider2D other) {
		if (other.name == "Character") {
			Character.canRun = false;
			Application.LoadLevel ("level4");
		}
	}
}
