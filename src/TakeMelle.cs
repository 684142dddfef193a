/*
 * When Character enters, sets canTakeMelle, plays Reload and deactivates this pickup so it cannot
 * be taken again.
 */
using UnityEngine;

public class TakeMelle : MonoBehaviour
{
	public AudioSource Reload;

	private void OnTriggerEnter2D(Collider2D other)
	{
		if (other.name == "Character")
		{
			Character.canTakeMelle = true;
			Reload.Play();
			gameObject.SetActive(false);
		}
	}
}
