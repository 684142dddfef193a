/*
 * On Character contact, stops running, removes this component, stores a fixed X, Y, Z position in
 * PlayerPrefs and loads level4.
 */
using UnityEngine;

public class triggerEndLevel : MonoBehaviour {
	void OnTriggerEnter2D (Collider2D other) {
		if (other.name == "Character") {
			Character.canRun = false;
			Destroy(this);
			PlayerPrefs.SetFloat("X",-4.04f);
			PlayerPrefs.SetFloat("Y",0.88f);
			PlayerPrefs.SetFloat("Z",2.7f);
			Application.LoadLevel("level4");
		}
	}	
}
