/*
 * Stops the Character's running whenever it enters, once ReturnGame has enabled this component.
 */
using UnityEngine;

public class TriggerOff : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnTriggerEnter2D(Collider2D other)
	{
		if (other.name == "Character")
		{
			Character.canRun = false;
		}
	}
}
