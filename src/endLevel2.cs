/*
 * On Character contact, stops running, removes this component, records level2 as Level, then loads
 * level4.
 */
using UnityEngine;

public class endLevel2 : MonoBehaviour {
	void OnTriggerEnter2D (Collider2D other) {
		if (other.name == "Character") {
			Character.canRun = false;
			Destroy(this);
			PlayerPrefs.SetString("Level","level2");
			Application.LoadLevel("level4");
		}
	}	

}
