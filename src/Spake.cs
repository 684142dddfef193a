/*
 * Calls ReturnPlayer on any Character that enters this trigger and ignores other colliders.
 */
using UnityEngine;

public class Spake : MonoBehaviour
{
	private void OnTriggerEnter2D(Collider2D collider)
	{
		Unit unit = collider.GetComponent<Unit>();
		if (unit && unit is Character)
		{
			unit.ReturnPlayer();
		}
	}
}
