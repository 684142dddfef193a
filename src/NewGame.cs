/*
 * Clicking this object plays a sound, resets the saved progress keys to their starting values and
 * loads the "game" scene. OnMouseDown needs a collider on this object.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class NewGame : MonoBehaviour {
	public GameObject SoundButton;
	void OnMouseDown()
	{
		SoundButton.GetComponent<AudioSource> ().Play ();
		PlayerPrefs.SetInt ("Shut", 0);
		PlayerPrefs.SetInt ("MonsterCount", 0);
		// The saved start position is where a new game places the player.
		PlayerPrefs.SetFloat ("X", -10.02f);
		PlayerPrefs.SetFloat ("Y",-0.85f);
		PlayerPrefs.SetFloat ("Z", 0f);
		PlayerPrefs.SetString ("Level", "game");
		Application.LoadLevel ("game");

	}
	void Update()
	{
		// Logs the saved "Shut" value on every frame.
		Debug.Log (PlayerPrefs.GetInt ("Shut"));
	}
}
