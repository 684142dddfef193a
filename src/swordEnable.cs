using UnityEngine;

public class swordEnable : MonoBehaviour {
	public GameObject Sword;

	// Update is called once per frame
	void Update () {
		// Polled every frame, so Sword follows Character.showSwords both ways.
		if (Character.showSwords) {
			Sword.SetActive (true);
		} else {
			Sword.SetActive (false);
		}
	}
}
