/*
 * A slow, sturdy monster with speed 2 and 0.4 lives, hurt by both bullets and melee strikes. While
 * it advances, the attack clip restarts whenever it is not playing. A bullet costs 0.01 lives. A
 * Melee collider costs 0.1 lives, knocks the monster back with an impulse and lowers the static
 * Character.SwordDemage by 10. Both paths share the same death steps, and Character contact deals
 * two hits and destroys the parent object.
 */
using UnityEngine;

public class MonsterLevel3_1 : Unit
{
	public static int movespeed = 2;
	public GameObject TriggerAttack;
	public GameObject MonsterBar;
	private Animator animator;
	private SpriteRenderer sprite;
	public bool canAttack;
	public AudioSource SoundMonsterDead;
	public AudioSource SoundMonsterAttack;

	[SerializeField]
	private float jumpForce = 0.1f;

	/// <summary>
	/// 0.4 lives last about 41 bullets or 5 melee strikes, since 4 strikes only bring the value to
	/// about zero and death needs it to go below 0.
	/// </summary>
	public float MonsterLives = 0.4f;
	public Vector2 userDirection = Vector2.up;

	private MonsterState3_1 State
	{
		get { return (MonsterState3_1)animator.GetInteger("State"); }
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
			// Play starts the clip only when it is not already playing, so it plays through.
			if (!SoundMonsterAttack.isPlaying)
				SoundMonsterAttack.Play ();
			State = MonsterState3_1.Attack;
		} else {
			State = MonsterState3_1.Idle;
		}
	}
	protected virtual void OnTriggerEnter2D(Collider2D collider)
	{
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
				SoundMonsterAttack.Stop ();
				this.TriggerAttack.SetActive (false);
			}
		}

		// A collider can carry both Bullet and Melee, in which case both blocks run in the same
		// callback.
		Melee melee = collider.GetComponent<Melee>();
		if (melee)
		{
			// Each melee hit lowers the shared static value on Character, so it affects every
			// reader of SwordDemage.
			Character.SwordDemage -= 10;
			MonsterLives = MonsterLives - 0.1f;
			// Needs a Rigidbody2D on this same object. The impulse of 5 points along the object's
			// own right axis.
			GetComponent<Rigidbody2D> ().AddForce(transform.right*5f, ForceMode2D.Impulse);
			MonsterBar.GetComponent<RectTransform>().localScale = new Vector3(MonsterLives, 1, 1);
			SoundMonsterDead.Play();
			if (MonsterLives < 0) {
				PlayerPrefs.SetInt ("MonsterCount", PlayerPrefs.GetInt ("MonsterCount") + 1);
				ReceiveDamage ();
				SoundMonsterAttack.Stop ();
				this.TriggerAttack.SetActive (false);
			}
		}


		// Checked after the damage blocks, so one collider can both hurt the monster and trigger
		// the contact hit.
		Character enemy = collider.GetComponent<Character>();
		if (enemy)
		{
			enemy.ReceiveDamage();
			enemy.ReceiveDamage();
			Destroy (transform.parent.gameObject);
		}
	}
}
