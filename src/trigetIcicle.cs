/*
 * Sets triggerEnter once Character enters; nothing here clears it.
 */
using UnityEngine;
using UnityEngine.UI;

public class trigetIcicle : MonoBehaviour {
	public bool triggerEnter;
	void OnTriggerEnter2D (Collider2D other) {
		if (other.name == "Character") {
		
			triggerEnter=true;
		}
	}	
}
