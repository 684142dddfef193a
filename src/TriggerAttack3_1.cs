using UnityEngine;

public class TriggerAttack3_1 : MonoBehaviour
{
	public GameObject monsterAttack;

	public GameObject monster;

	public GameObject ShutUI;

	/// <summary>
	/// The first entry stops running, plays the sound, starts the ShutUI animation and resets the
	/// monster's lives to 0.4.
	/// </summary>
	private void OnTriggerEnter2D(Collider2D other)
	{
		if (other.name == "Character" && enabled)
		{
			Character.canRun = false;
			monsterAttack.GetComponent<AudioSource>().Play();
			ShutUI.GetComponent<Animator>().enabled = true;
			GetComponent<TriggerAttack3_1>().enabled = false;
			monster.GetComponent<MonsterLevel3_1>().canAttack = true;
			monster.GetComponent<MonsterLevel3_1>().MonsterLives = 0.4f;
		}
	}

	/// <summary>
	/// Exit only stops the ShutUI animator; the monster keeps attacking.
	/// </summary>
	private void OnTriggerExit2D(Collider2D other)
	{
		if (other.name == "Character")
		{
			ShutUI.GetComponent<Animator>().enabled = false;
		}
	}
}
