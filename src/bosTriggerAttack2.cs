using UnityEngine;

/// <summary>
/// Starts the second-level boss once: when the object named "Character" enters, it stops the run,
/// plays the attack sound, enables the ShutUI animator, disables itself, and sets BosLevel2
/// attacking with 0.35 lives. Leaving stops the animator.
/// </summary>
public class bosTriggerAttack2 : MonoBehaviour
{
	public AudioSource monsterAttack;
	public GameObject monster;
	public GameObject ShutUI;

	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.name == "Character" && enabled) {
			Character.canRun = false;
			monsterAttack.Play ();
			ShutUI.GetComponent<Animator> ().enabled = true;
			this.GetComponent<bosTriggerAttack2> ().enabled = false;
			monster.GetComponent<BosLevel2> ().canAttack = true;
			// Sets the boss's health to 0.35 at the moment it starts attacking, in place of
			// whatever value it held before.
			monster.GetComponent<BosLevel2> ().MonsterLives = 0.35f;

		}
	}
	void OnTriggerExit2D(Collider2D other)
	{
		if (other.name == "Character") {
			ShutUI.GetComponent<Animator> ().enabled = false;
		}
	}
}
