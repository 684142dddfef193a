/*
 * When "Character" enters, it is moved to the position of the trigger transform and damaged, then
 * unparented and stopped from running, with canMig set for 0.3 seconds.
 */
using UnityEngine;
using System.Collections;

public class ReturnToTrigger : MonoBehaviour
{
	public Transform trigger;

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
			Debug.Log(trigger.transform);
			other.transform.position = trigger.transform.position;
			Unit unit = other.GetComponent<Unit>();
			if (unit && unit is Character)
			{
				unit.ReceiveDamage();
			}
			other.gameObject.transform.parent = null;
			Character.canRun = false;
			Character.canMig = true;
			StartCoroutine(CharacterIdle(10f));
		}
	}

	private IEnumerator CharacterIdle(float delay)
	{
		yield return new WaitForSeconds(0.3f);
		Character.canMig = false;
	}
}
