/*
 * Logs each entering collider's name and parents Character to this object so it moves with it.
 */
using UnityEngine;

public class TriggerMove : MonoBehaviour
{
	public GameObject PlayerP;

	private void OnTriggerEnter2D(Collider2D other)
	{
		Debug.Log(other.name);
		if (other.name == "Character")
		{
			other.transform.parent = gameObject.transform;
		}
	}
}
