/*
 * Holds an animated object idle by writing CharState123.Idle, value 0, into the Animator every
 * frame.
 */
using UnityEngine;
using UnityEngine.UI;

public enum CharState123 {
	Idle,
	Run,
	Jump,
	Mig,
	Firing,
	Melee
}
public class logoPlayer : MonoBehaviour {
	private Rigidbody2D rigidbody;
	private Animator animator;
	private SpriteRenderer sprite;
	/// <summary>
	/// Round-trips through the Animator's integer State parameter, so enum order defines the stored
	/// numbers.
	/// </summary>
	private CharState123 State {
		get { return (CharState123)animator.GetInteger ("State"); }
		set { animator.SetInteger ("State", (int)value); }
	}
	void Awake()
	{
		rigidbody = GetComponent<Rigidbody2D> ();
		animator = GetComponent<Animator> ();
		sprite = GetComponentInChildren<SpriteRenderer> ();
	}
	void Update(){
		State = CharState123.Idle;
	}
}
