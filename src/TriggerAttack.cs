/*
 * Works once as an ambush trigger: when the object named "Character" enters, it stops the run,
 * plays the attack sound, starts the ShutUI animator, disables itself and sets its Monster1 to
 * attack with 0.1 lives. Leaving turns the animator off.
 */
using UnityEngine;

public class TriggerAttack : MonoBehaviour
{
	public AudioSource monsterAttack;
	public GameObject monster;
	public GameObject ShutUI;

	void Awake()
	{

	}
	void OnTriggerEnter2D(Collider2D other)
	{
		// Unity still delivers trigger messages to disabled scripts, so the enabled check is what
		// makes this fire only once.
		if (other.name == "Character" && enabled) {
			Character.canRun = false;
			monsterAttack.Play ();
			ShutUI.GetComponent<Animator> ().enabled = true;
			this.GetComponent<TriggerAttack> ().enabled = false;
			monster.GetComponent<Monster1> ().canAttack = true;
			monster.GetComponent<Monster1> ().MonsterLives = 0.1f;

		}
	}
	void OnTriggerExit2D(Collider2D other)
	{
		if (other.name == "Character") {
			// Runs even after the trigger has disabled itself, so the animator still stops when
			// the character leaves.
			ShutUI.GetComponent<Animator> ().enabled = false;
		}
	}
}
