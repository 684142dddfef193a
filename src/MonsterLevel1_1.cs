/*
 * A monster that, while canAttack is true, slides opposite to userDirection every frame and shows
 * its Attack animation, and otherwise idles. Each bullet entering its trigger takes health from
 * MonsterLives, scales the shared monster health bar to match and plays a sound. Touching a
 * Character deals two hits and destroys the monster's parent object. Nothing in this class sets
 * canAttack, so another script has to turn it on.
 */
using UnityEngine;

public class MonsterLevel1_1 : Unit
{
	public static int movespeed = 3;

	public GameObject MonsterBar;
	private Animator animator;
	private SpriteRenderer sprite;
	public bool canAttack;
	public AudioSource SoundMonsterDead;

	public float MonsterLives = 0.2f;
	public Vector2 userDirection = Vector2.up;

	/// <summary>
	/// Reads and writes the Animator's "State" integer, so the animation follows the enum value set
	/// in Update.
	/// </summary>
	private MonsterState3 State
	{
		get { return (MonsterState3)animator.GetInteger("State"); }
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
			State = MonsterState3.Attack;
		} else {
			State = MonsterState3.Idle;
		}
	}
	protected virtual void OnTriggerEnter2D(Collider2D collider)
	{
		Bullet bullet = collider.GetComponent<Bullet>();
		if (bullet)
		{
			// Starting from 0.2 and losing 0.01 per bullet, the value first drops below 0 on about
			// the 21st hit, give or take float rounding.
			MonsterLives = MonsterLives - 0.01f;
			// The bar's x scale is set to the remaining lives, so 0.2 shows a fifth-width bar.
			MonsterBar.GetComponent<RectTransform>().localScale = new Vector3(MonsterLives, 1, 1);
			SoundMonsterDead.Play();
			if (MonsterLives < 0) {
				PlayerPrefs.SetInt ("MonsterCount", PlayerPrefs.GetInt ("MonsterCount") + 1);
				ReceiveDamage ();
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
