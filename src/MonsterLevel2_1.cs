/*
 * A monster with the same movement, bullet and contact handling as the first-level one. A bullet
 * hit also sets canAttack, so being shot makes it advance. SoundMonsterAttack is a GameObject, and
 * its AudioSource is switched on during every attack frame. On death the class turns that source
 * off and stops it, and it deactivates TriggerAttack. The health bar is found by name in Awake, so
 * all monsters using this class drive the same "RawImageMonster" bar.
 */
using UnityEngine;

public class MonsterLevel2_1 : Unit
{
	public static int movespeed = 3;
	public GameObject TriggerAttack;
	public GameObject MonsterBar;
	private Animator animator;
	private SpriteRenderer sprite;
	public bool canAttack;
	public AudioSource SoundMonsterDead;
	public GameObject SoundMonsterAttack;

	public float MonsterLives = 0.2f;
	public Vector2 userDirection = Vector2.up;

	private MonsterState4 State
	{
		get { return (MonsterState4)animator.GetInteger("State"); }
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
			// Enabling the AudioSource on every frame keeps the attack sound on for as long as the
			// monster advances.
			SoundMonsterAttack.GetComponent<AudioSource> ().enabled = true;
			transform.Translate (-userDirection * movespeed * Time.deltaTime);
			State = MonsterState4.Attack;
		} else {
			State = MonsterState4.Idle;
		}	
	}
	protected virtual void OnTriggerEnter2D(Collider2D collider)
	{
		Debug.Log ("MONSTER: " + collider.name);
		Bullet bullet = collider.GetComponent<Bullet>();
		if (bullet)
		{
			// Being hit sets canAttack, so from the next Update the monster walks toward the
			// shooter even if the trigger never fired.
			canAttack = true;
			MonsterLives = MonsterLives - 0.01f;
			MonsterBar.GetComponent<RectTransform>().localScale = new Vector3(MonsterLives, 1, 1);
			SoundMonsterDead.Play();
			if (MonsterLives < 0) {
				// The source is disabled and stopped before TriggerAttack is deactivated, so the
				// attack sound ends with the death.
				SoundMonsterAttack.GetComponent<AudioSource> ().enabled = false;
				PlayerPrefs.SetInt ("MonsterCount", PlayerPrefs.GetInt ("MonsterCount") + 1);
				ReceiveDamage ();
				SoundMonsterAttack.GetComponent<AudioSource> ().Stop ();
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
