/*
 * Stops the player's run, through the static Character.canRun, when an object named "Character"
 * enters.
 */
using UnityEngine;

public class PlayerStop : MonoBehaviour
{	
	public PlayerStop()
	{
	}
	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.name == "Character")
		{
			Character.canRun = false;
		}
	}
}
