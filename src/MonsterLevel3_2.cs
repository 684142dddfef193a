/*
 * Works like the other third-level monster, with speed 2, 0.4 lives and both bullet and melee
 * damage. The attack sound here is a GameObject whose AudioSource is enabled on every attack
 * frame, not played directly. Death disables that source, counts toward "MonsterCount" and
 * deactivates TriggerAttack. Each melee hit lowers the static Character.SwordDemage by 10 and
 * pushes the monster along its right axis.
 */
using UnityEngine;

public class MonsterLevel3_2 : Unit
{
	public static int movespeed = 2;
	public GameObject TriggerAttack;
	public GameObject MonsterBar;
	private Animator animator;
	private SpriteRenderer sprite;
	public bool canAttack;
	public AudioSource SoundMonsterDead;
	public GameObject SoundMonsterAttack;

	[SerializeField]
	private float jumpForce = 0.1f;

	public float MonsterLives = 0.4f;
	public Vector2 userDirection = Vector2.up;

	private MonsterState3_2 State
	{
		get { return (MonsterState3_2)animator.GetInteger("State"); }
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
			// Enabling the source, not calling Play, leaves playback to the AudioSource's own
			// settings while the monster advances.
			SoundMonsterAttack.GetComponent<AudioSource> ().enabled = true;
			State = MonsterState3_2.Attack;
		} else {
			State = MonsterState3_2.Idle;
		}
	}
	protected virtual void OnTriggerEnter2D(Collider2D collider)
	{
		Bullet bullet = collider.GetComponent<Bullet>();
		if (bullet)
		{

			// The first bullet starts the advance, because Update checks canAttack on each frame.
			canAttack = true;
			MonsterLives = MonsterLives - 0.01f;
			MonsterBar.GetComponent<RectTransform>().localScale = new Vector3(MonsterLives, 1, 1);
			SoundMonsterDead.Play();
			if (MonsterLives < 0) {
				PlayerPrefs.SetInt ("MonsterCount", PlayerPrefs.GetInt ("MonsterCount") + 1);
				ReceiveDamage ();
				SoundMonsterAttack.GetComponent<AudioSource> ().enabled = false;
				this.TriggerAttack.SetActive (false);
			}
		}

		Melee melee = collider.GetComponent<Melee>();
		if (melee)
		{
			// A sword strike drains 0.1 lives, ten bullets' worth, so four strikes from 0.4 leave
			// about zero and a fifth kills.
			Character.SwordDemage -= 10;
			MonsterLives = MonsterLives - 0.1f;
			// The impulse needs a Rigidbody2D on the same object as this script.
			GetComponent<Rigidbody2D> ().AddForce(transform.right*5f, ForceMode2D.Impulse);
			MonsterBar.GetComponent<RectTransform>().localScale = new Vector3(MonsterLives, 1, 1);
			SoundMonsterDead.Play();
			if (MonsterLives < 0) {
				PlayerPrefs.SetInt ("MonsterCount", PlayerPrefs.GetInt ("MonsterCount") + 1);
				ReceiveDamage ();
				// The same death steps as the bullet path, so the attack sound is silenced
				// whichever way the monster dies.
				SoundMonsterAttack.GetComponent<AudioSource> ().enabled = false;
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
