/*
 * A Monster that fires BulletLife shots on a timer and loses health to Bullet hits. Awake loads
 * the bullet prefab from Resources and Start schedules Shoot. OnTriggerEnter2D handles contact
 * with the Character as well as incoming shots. It scales MonsterBar to the remaining lives and
 * sets BosLevel3.canAttack once lives fall below zero.
 */
using UnityEngine;

public class ShootableMonster : Monster
{
	[SerializeField]
	private float rate = 2f;

	[SerializeField]
	private Color bulletColor = Color.white;

	public GameObject MonsterBar;

	public AudioSource SoundMonsterDead;

	public float MonsterLives = 0.4f;

	private BulletLife bullet;

	protected override void Awake()
	{
		bullet = Resources.Load<BulletLife>("BulletLife");
	}

	protected override void Start()
	{
		// The first shot comes after rate seconds and then one every rate seconds, so with the
		// default of 2 at 2 s, 4 s and 6 s.
		InvokeRepeating("Shoot", rate, rate);
	}

	private void Shoot()
	{
		GetComponent<AudioSource>().Play();
		Vector3 position = transform.position;
		// The shot spawns 0.4 up and 2 left of the monster and travels along the negative of its
		// right axis.
		position.y += 0.4f;
		position.x -= 2f;
		BulletLife bulletLife = Instantiate(bullet, position, bullet.transform.rotation);
		bulletLife.Parent = gameObject;
		bulletLife.Direction = -bulletLife.transform.right;
		bulletLife.Color = bulletColor;
	}

	protected override void OnTriggerEnter2D(Collider2D collider)
	{
		Unit unit = collider.GetComponent<Unit>();
		if (unit && unit is Character)
		{
			// A Character closer than 0.3 units horizontally damages the monster, and any other
			// contact damages the Character.
			if (Mathf.Abs(unit.transform.position.x - transform.position.x) < 0.3f)
			{
				ReceiveDamage();
			}
			else
			{
				unit.ReceiveDamage();
			}
		}
		Bullet shot = collider.GetComponent<Bullet>();
		if (shot)
		{
			MonsterLives -= 0.01f;
			// The bar's width equals the remaining lives: 0.4 at the start, then 0.39 after one
			// hit.
			MonsterBar.GetComponent<RectTransform>().localScale = new Vector3(MonsterLives, 1f, 1f);
			SoundMonsterDead.Play();
			if (MonsterLives < 0f)
			{
				BosLevel3.canAttack = true;
				ReceiveDamage();
			}
		}
	}
}
