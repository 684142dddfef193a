/*
 * Parents Character to this object on contact so it moves with it; logs every entrant's name.
 */
using UnityEngine;

public class triggerMainPlayer : MonoBehaviour {

	void OnTriggerEnter2D (Collider2D other) {
		Debug.Log (other.name);
		if (other.name == "Character") {
			other.transform.parent=transform.gameObject.transform;
		
		}

	}
}
