/*
 * A boss that stays idle until a bullet hits it, then moves opposite userDirection and plays its
 * attack animation through the Animator's State integer. Each bullet hit takes 0.01 off
 * MonsterLives and sets the x scale of the UI bar that Awake finds by name. Once lives drop below
 * zero, it adds one to the saved MonsterCount, stops its attack sound, hides TriggerAttack and
 * calls ReceiveDamage. Touching the Character deals two hits and destroys the parent object.
 */
using UnityEngine;

public class BosLevel2 : Unit
{
    public GameObject TriggerAttack;
    public GameObject MonsterBar;

    private Animator animator;
    private SpriteRenderer sprite;
    public bool canAttack;
    public AudioSource SoundMonsterDead;
    public AudioSource SoundMonsterAttack;
    /// <summary>
    /// Also used as the bar's x scale, so 0.5 at 0.01 per bullet takes about fifty bullets to
    /// empty.
    /// </summary>
    public float MonsterLives = 0.5f;
    /// <summary>
    /// Static, so changing it changes the speed of every BosLevel2 at once.
    /// </summary>
    public static int movespeed = 4;
    
    public Vector2 userDirection = Vector2.up;

    /// <summary>
    /// Reads and writes the Animator's "State" integer, which the animation controller uses to
    /// switch clips.
    /// </summary>
    MonsterState6 State
    {
        get { return (MonsterState6)animator.GetInteger("State"); }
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
            // Translate works in local space and is scaled by deltaTime, so with speed 4 the boss
            // moves 4 units per second, downward with the default userDirection.
            transform.Translate(-userDirection * movespeed * Time.deltaTime);
            State = MonsterState6.Attack;
        }
        else
        {
            State = MonsterState6.Idle;
        }
        
    }
   
    protected virtual void OnTriggerEnter2D(Collider2D collider)
    {
        Debug.Log("MONSTER: " + collider.name);
        Bullet bullet = collider.GetComponent<Bullet>();
        if (bullet)
        {
            // The first bullet starts the chase and the attack animation that Update drives.
            canAttack = true;
            MonsterLives-=0.01f;
            MonsterBar.GetComponent<RectTransform>().localScale = new Vector3(MonsterLives, 1, 1);
            SoundMonsterDead.Play();
            if (MonsterLives < 0)
            {
                PlayerPrefs.SetInt("MonsterCount", PlayerPrefs.GetInt("MonsterCount") + 1);
                SoundMonsterAttack.Stop();
                this.TriggerAttack.SetActive(false);
                
                ReceiveDamage();
                
                
            }
        }

        Character character = collider.GetComponent<Character>();
        if (character)
        {
            character.ReceiveDamage();
            character.ReceiveDamage();
            // Destroys the parent rather than this object, which assumes the boss sits under a
            // parent.
            Destroy(transform.parent.gameObject);
        }
    }
}
