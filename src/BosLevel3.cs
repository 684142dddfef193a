/*
 * A level-3 boss that stays idle until shot, then moves opposite userDirection at speed 2 with its
 * attack animation and 2D sound. Each bullet takes 0.01 off MonsterLives and sets the x scale of
 * the shared UI bar. Below zero it destroys its parent without counting a kill. A Character that
 * touches it takes five ReceiveDamage calls, and the boss's parent is destroyed.
 */
using UnityEngine;

public class BosLevel3 : Unit
{
    
    public GameObject MonsterBar;
    private Animator animator;
    private SpriteRenderer sprite;
    /// <summary>
    /// Static, so one bullet hit on any BosLevel3 sets every instance chasing, and the flag stays
    /// set for later instances.
    /// </summary>
    public static bool canAttack;
    public AudioSource SoundMonsterDead;
    public float MonsterLives = 0.5f;
    public static int movespeed = 2;
    
    public Vector2 userDirection = Vector2.up;

    MonsterState33 State
    {
        get { return (MonsterState33)animator.GetInteger("State"); }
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
            transform.Translate(-userDirection * movespeed * Time.deltaTime);
            // A spatialBlend of 0 makes this object's AudioSource fully 2D, so the attack sound
            // plays at full volume wherever the camera is.
            GetComponent<AudioSource>().spatialBlend = 0f;
            State = MonsterState33.Attack;
        }
        else
        {
            State = MonsterState33.Idle;
        }
        
    }
   
    protected virtual void OnTriggerEnter2D(Collider2D collider)
    {
        Debug.Log("MONSTER: " + collider.name);
        Bullet bullet = collider.GetComponent<Bullet>();
        if (bullet)
        {
            canAttack = true;
            // Starting from 0.5, the lives go below zero after about fifty bullets.
            MonsterLives-=0.01f;
            MonsterBar.GetComponent<RectTransform>().localScale = new Vector3(MonsterLives, 1, 1);
            SoundMonsterDead.Play();
            if (MonsterLives < 0)
            {
                Destroy(transform.parent.gameObject);
            }
        }

        Character character = collider.GetComponent<Character>();
        if (character)
        {
            character.ReceiveDamage();
            character.ReceiveDamage();
            character.ReceiveDamage();
            character.ReceiveDamage();
            character.ReceiveDamage();
            Destroy(transform.parent.gameObject);
        }
    }
}
