/*
 * Splashes the parent Water at this x position whenever a body with a Rigidbody2D enters.
 */
using UnityEngine;

public class WaterDetector : MonoBehaviour
{
	private void OnTriggerEnter2D(Collider2D Hit)
	{
		if (Hit.GetComponent<Rigidbody2D>() != null)
		{
			// The strength is vertical speed times mass over 40, so falling at -8 with mass 1
			// gives -0.2.
			transform.parent.GetComponent<Water>().Splash(transform.position.x, Hit.GetComponent<Rigidbody2D>().velocity.y * Hit.GetComponent<Rigidbody2D>().mass / 40f);
		}
	}
}
