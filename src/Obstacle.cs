/*
 * Only Character units that enter this trigger take a hit; other Units pass unharmed.
 */
using UnityEngine;


public class Obstacle : MonoBehaviour
{
	private void OnTriggerEnter2D(Collider2D collider)
	{
		Unit enemy = collider.GetComponent<Unit>();

		if (enemy && enemy is Character)
		{
			enemy.ReceiveDamage();
		}
	}

}
