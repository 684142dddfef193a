/*
 * When "Character" enters this trigger, it is damaged, unparented, stopped from running and
 * briefly flagged canMig, then placed at (157.05, 2.95, 0), and the TriggerOff component on
 * TriggerOffP is switched on.
 */
using UnityEngine;
using System.Collections;

public class ReturnGameWater2 : MonoBehaviour
{
	public GameObject OFFGame;

	public GameObject TriggerOffP;

	public float x;

	public float y;

	public float z;

	public GameObject Player;

	private void OnTriggerEnter2D(Collider2D other)
	{
		if (other.name == "Character")
		{
			Unit unit = other.GetComponent<Unit>();
			if (unit && unit is Character)
			{
				unit.ReceiveDamage();
			}
			Player.gameObject.transform.parent = null;
			Character.canRun = false;
			Character.canMig = true;
			// CharacterIdle waits a fixed 0.3 seconds and then clears canMig, so the flag stays
			// true for about that long.
			StartCoroutine(CharacterIdle(10f));
			x = 157.05f;
			y = 2.95f;
			z = 0f;
			Player.gameObject.transform.position = new Vector3(x, y, z);
			TriggerOffP.GetComponent<TriggerOff>().enabled = true;
		}
	}

	private IEnumerator CharacterIdle(float delay)
	{
		yield return new WaitForSeconds(0.3f);
		Character.canMig = false;
	}

	private IEnumerator CharacterActive(float delay)
	{
		yield return new WaitForSeconds(0.2f);
		Player.gameObject.SetActive(true);
	}
}
