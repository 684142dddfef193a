/*
 * A faster, tougher monster with speed 4 and 0.25 lives, otherwise handled like the second-level
 * one. A bullet hit starts its advance and costs 0.01 lives. Its death counts toward
 * "MonsterCount", stops the attack AudioSource, which is referenced directly, and deactivates
 * TriggerAttack. Contact with a Character deals two hits and removes the parent object.
 */
using UnityEngine;

public class MonsterLevel2_2 : Unit
{
	public static int movespeed = 4;
	public GameObject TriggerAttack;
	public GameObject MonsterBar;
	private Animator animator;
	private SpriteRenderer sprite;
	public bool canAttack;
	public AudioSource SoundMonsterDead;
	public AudioSource SoundMonsterAttack;

	/// <summary>
	/// With 0.01 lost per bullet, 0.25 lives first go negative after about 26 bullets.
	/// </summary>
	public float MonsterLives = 0.25f;
	public Vector2 userDirection = Vector2.up;

	private MonsterState5 State
	{
		get { return (MonsterState5)animator.GetInteger("State"); }
		set { animator.SetInteger("State", (int)value); }
	}

	protected virtual void Awake()
	{
		MonsterBar = GameObject.Find("RawImageMonster");
		animator = GetComponent<Animator>();
		sprite = GetComponentInChildren<SpriteRenderer>();
	}
	protected virtual void Start()
	{

	}
	protected virtual void Update()
	{
		if (canAttack == true) {
			transform.Translate (-userDirection * movespeed * Time.deltaTime);
			State = MonsterState5.Attack;
		} else {
			State = MonsterState5.Idle;
		}

	}
	protected virtual void OnTriggerEnter2D(Collider2D collider)
	{
		Debug.Log ("MONSTER: " + collider.name);
		Bullet bullet = collider.GetComponent<Bullet>();
		if (bullet)
		{
			canAttack = true;
			MonsterLives = MonsterLives - 0.01f;
			MonsterBar.GetComponent<RectTransform>().localScale = new Vector3(MonsterLives, 1, 1);
			SoundMonsterDead.Play();
			if (MonsterLives < 0) {
				PlayerPrefs.SetInt ("MonsterCount", PlayerPrefs.GetInt ("MonsterCount") + 1);
				ReceiveDamage ();
				// The attack sound is stopped directly on the referenced AudioSource, not by
				// disabling a component.
				SoundMonsterAttack.Stop ();
				this.TriggerAttack.SetActive (false);
			}
		}

		Character enemy = collider.GetComponent<Character>();
		if (enemy)
		{
			enemy.ReceiveDamage();
			enemy.ReceiveDamage();
			Destroy (transform.parent.gameObject);
		}
	}
}
