/*
 * On the first Character entry, stops running, starts the ShutUI animator and arms the
 * MonsterLevel3_2 with lives reset to 0.4. Leaving turns the animator off.
 */
using UnityEngine;

public class TriggerAttack3_2 : MonoBehaviour
{
	public GameObject monster;

	public GameObject ShutUI;

	private void OnTriggerEnter2D(Collider2D other)
	{
		if (other.name == "Character" && enabled)
		{
			Character.canRun = false;
			ShutUI.GetComponent<Animator>().enabled = true;
			// Trigger callbacks still arrive on disabled components, so the enabled check above
			// plus this line make the setup run once.
			GetComponent<TriggerAttack3_2>().enabled = false;
			monster.GetComponent<MonsterLevel3_2>().canAttack = true;
			monster.GetComponent<MonsterLevel3_2>().MonsterLives = 0.4f;
		}
	}

	private void OnTriggerExit2D(Collider2D other)
	{
		if (other.name == "Character")
		{
			ShutUI.GetComponent<Animator>().enabled = false;
		}
	}
}
