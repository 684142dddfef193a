using UnityEngine;

/// <summary>
/// Works like TriggerAttack, but with no sound or health change: it sets the static
/// Monster2.canAttack, which affects every Monster2 at once.
/// </summary>
public class TriggerAttack1 : MonoBehaviour
{
	public GameObject monster;
	public GameObject ShutUI;

	void OnTriggerEnter2D(Collider2D other)
	{
		// The enabled test keeps this one-shot, because trigger messages still reach a disabled
		// script.
		if (other.name == "Character" && enabled) {
			Character.canRun = false;
			ShutUI.GetComponent<Animator> ().enabled = true;
			this.GetComponent<TriggerAttack1> ().enabled = false;
			Monster2.canAttack = true;

		}
	}
	void OnTriggerExit2D(Collider2D other)
	{
		if (other.name == "Character") {
			ShutUI.GetComponent<Animator> ().enabled = false;
		}
	}
}
