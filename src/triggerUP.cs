/*
 * Runs UP's Animator only while Character is inside this trigger, disabling it on exit, which
 * halts the animation.
 */
using UnityEngine;

public class triggerUP : MonoBehaviour {
	public GameObject UP;
	void OnTriggerEnter2D (Collider2D other) {
		if (other.name == "Character") {
			UP.GetComponent<Animator> ().enabled = true;
		}
	}	
	void OnTriggerExit2D (Collider2D other) {
		if (other.name == "Character") {
			UP.GetComponent<Animator> ().enabled = false;
		}
	}	
}
