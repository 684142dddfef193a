/*
 * Clicking plays the button sound and loads the scene named by the saved Level preference. It
 * loads "game" when no level is saved.
 */
using UnityEngine;

public class StartGame : MonoBehaviour
{
	public GameObject SoundButton;

	private GameObject character;

	private void OnMouseDown()
	{
		SoundButton.GetComponent<AudioSource>().Play();
		if (PlayerPrefs.GetString("Level", string.Empty) != string.Empty)
		{
			Application.LoadLevel(PlayerPrefs.GetString("Level", string.Empty));
		}
		else
		{
			Application.LoadLevel("game");
		}
		Debug.Log(PlayerPrefs.GetString("Level", string.Empty));
	}
}
