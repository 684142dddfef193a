/*
 * An enemy with integer lives that moves and plays its attack animation only while the static
 * canAttack flag is set. This class only reads that flag, never sets it. Each bullet takes one
 * life and plays a sound. Below zero it calls ReceiveDamage. A Character that touches it takes one
 * hit, and the monster stays in place.
 */
using UnityEngine;

public class Monster2 : Unit
{
    private Animator animator;
    private SpriteRenderer sprite;
    /// <summary>
    /// Static, so one change starts or stops every Monster2 at once.
    /// </summary>
    public static bool canAttack;
    public AudioSource SoundMonsterDead;

    public int MonsterLives = 3;
    public static int movespeed = 3;

    public Vector3 userDirection = Vector3.up;

    MonsterState2 State
    {
        get { return (MonsterState2)animator.GetInteger("State"); }
        set { animator.SetInteger("State", (int)value); }
    }

    protected virtual void Awake() {        
        animator = GetComponent<Animator>();
        sprite =GetComponentInChildren<SpriteRenderer>();
    }
        
    protected virtual void Start()
    {

    }

    protected virtual void Update()
    {
        if(canAttack){

            transform.Translate(-userDirection * movespeed * Time.deltaTime);
            State = MonsterState2.Attack;

        }
        else
        {
            State = MonsterState2.Idle;
        }
        
    }

    protected virtual void OnTriggerEnter2D(Collider2D collider)
    {
        Debug.Log("MONSTER: " + collider.name);
        Bullet bullet = collider.GetComponent<Bullet>();
        if (bullet)
        {
            MonsterLives--;
            SoundMonsterDead.Play();
            // From 3, hits take the lives to 2, 1, 0 and -1, so the fourth bullet calls
            // ReceiveDamage; every later bullet calls it again.
            if (MonsterLives < 0)
            {
                ReceiveDamage();
                
            }
        }

        Character character = collider.GetComponent<Character>();
        if (character)
        {
            character.ReceiveDamage();
        }
    }
}
