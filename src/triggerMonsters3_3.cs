/*
 * Declares MonsterState3_2 and sets the static Monster3_3.run flag when Character enters this
 * trigger.
 */
using UnityEngine;

public enum MonsterState3_2{
	Idle,
	Attack,
	Dead
}
public class triggerMonsters3_3 : MonoBehaviour {
	void OnTriggerEnter2D (Collider2D other) {
		if (other.name == "Character") {
			Monster3_3.run = true;
		}
	}
}
