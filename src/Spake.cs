using UnityEngine;

public class Spake : MonoBehaviour
{
	private void OnTriggerEnter2D(Collider2D collider)
	{
		// Only a Unit that is a Character gets ReturnPlayer; other colliders are ignored.
		Unit component = collider.GetComponent<Unit>();
		if ((bool)component && component is Character)
		{
			component.ReturnPlayer();
		}
	}
}
