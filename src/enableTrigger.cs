/*
 * When Character enters, stops its running and arms Trigger by enabling its TriggerOff script and
 * box collider.
 */
using UnityEngine;

public class enableTrigger : MonoBehaviour {
	public GameObject Trigger;
	void OnTriggerEnter2D (Collider2D other) {
	if (other.name == "Character") {
			Character.canRun = false;
			Trigger.GetComponent<TriggerOff>().enabled=true;
			Trigger.GetComponent<BoxCollider2D>().enabled=true;
		}
	}
}
