/*
 * Gun pickup: Character contact persists Shut = 1, enables gun use, plays Reload and deactivates
 * this object.
 */
using UnityEngine;

public class takeGun : MonoBehaviour {
	public AudioSource Reload;
	// Update is called once per frame
	void Update () {
		// Shut persists in PlayerPrefs, so a collected pickup stays hidden.
		if (PlayerPrefs.GetInt ("Shut") == 1) {
			GetComponent<SpriteRenderer> ().enabled = false;
			GetComponent<BoxCollider2D> ().enabled = false;
		}
	}
	void OnTriggerEnter2D (Collider2D other) {
		if (other.name == "Character") {
			PlayerPrefs.SetInt ("Shut", 1);
			Character.canTakeGun = true;
			Reload.Play ();
			gameObject.SetActive (false);
		}
	}
}
