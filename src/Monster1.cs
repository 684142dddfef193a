/*
 * An enemy that stays idle until a bullet hits it. It then moves opposite userDirection at speed 3
 * with its attack animation. Each bullet takes 0.03 off MonsterLives and sets the x scale of the
 * shared UI bar found in Awake. Below zero it counts a kill in MonsterCount and calls
 * ReceiveDamage. A Character that touches it takes one hit, and the monster's parent is destroyed.
 */
using UnityEngine;

public class Monster1 : Unit
{
    public GameObject MonsterBar;

    private Animator animator;
    private SpriteRenderer sprite;
    public bool canAttack;
    public AudioSource SoundMonsterDead;
    /// <summary>
    /// With 0.03 per bullet, the lives go 0.07, 0.04, 0.01, and the fourth bullet takes them below
    /// zero.
    /// </summary>
    public float MonsterLives = 0.1f;
    /// <summary>
    /// Static, so it sets the speed of every Monster1.
    /// </summary>
    public static int movespeed = 3;

    public Vector3 userDirection = Vector3.up;

    MonsterState State
    {
        get { return (MonsterState)animator.GetInteger("State"); }
        set { animator.SetInteger("State", (int)value); }
    }

    protected virtual void Awake() { 
        MonsterBar = GameObject.Find("RawImageMonster");
        animator = GetComponent<Animator>();
        sprite =GetComponentInChildren<SpriteRenderer>();
    }
        
    protected virtual void Start()
    {

    }

    protected virtual void Update()
    {
        if (canAttack)
        {
            // Moves in local space at movespeed units per second, downward with the default
            // userDirection.
            transform.Translate(-userDirection * movespeed * Time.deltaTime);
            
            State = MonsterState.Attack;


        }
        else
        {
            State = MonsterState.Idle;
        }
    }

    protected virtual void OnTriggerEnter2D(Collider2D collider)
    {
        Bullet bullet = collider.GetComponent<Bullet>();
        if (bullet)
        {
            // The first bullet switches the monster from idle to chasing for good.
            canAttack = true;
            MonsterLives -= 0.03f;
            MonsterBar.GetComponent<RectTransform>().localScale = new Vector3(MonsterLives, 1, 1);
            SoundMonsterDead.Play();
            // Lives keep falling with later bullets, so each extra bullet after death counts
            // another kill and calls ReceiveDamage again.
            if (MonsterLives < 0)
            {
                PlayerPrefs.SetInt("MonsterCount", PlayerPrefs.GetInt("MonsterCount") + 1);
                ReceiveDamage();
                
            }
        }

        Character character = collider.GetComponent<Character>();
        if (character)
        {
            character.ReceiveDamage();
            Destroy(transform.parent.gameObject);
        }
    }
}
