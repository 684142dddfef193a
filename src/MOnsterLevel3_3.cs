/*
 * An enemy with 0.6 lives shown on the shared monster bar. Each bullet takes off 0.01. Each melee
 * hit takes off 0.1, pushes it back with an impulse and lowers the static Character.SwordDemage by
 * 10. Below zero it calls ReceiveDamage, but only a melee finishing hit adds to MonsterCount. A
 * Character that touches it takes two hits, and its parent is destroyed.
 */
using UnityEngine;

public class MOnsterLevel3_3 : Unit
{
    public GameObject MonsterBar;
    /// <summary>
    /// 0.6 lasts about sixty bullets or six to seven melee hits.
    /// </summary>
    public float MonsterLives = 0.6f;

    protected virtual void Awake(){
        MonsterBar = GameObject.Find("RawImageMonster");
    }
        
    protected virtual void Start()
    {

    }

    protected virtual void Update()
    {
        
        
    }

    protected virtual void OnTriggerEnter2D(Collider2D collider)
    {
        Bullet bullet = collider.GetComponent<Bullet>();
        if (bullet)
        {

            MonsterLives -= 0.01f;
            MonsterBar.GetComponent<RectTransform>().localScale = new Vector3(MonsterLives, 1, 1);
            if (MonsterLives < 0)
            {
                ReceiveDamage();
                
            }
        }

        Melee melee = collider.GetComponent<Melee>();
        if (melee)
        {
            // SwordDemage is static, so every melee hit on any enemy lowers the same shared value.
            Character.SwordDemage -= 10;
            MonsterLives -= 0.1f;
            // An impulse of 5 along the monster's local right knocks it back, which needs a
            // Rigidbody2D on this object.
            GetComponent<Rigidbody2D>().AddForce(transform.right * 5, ForceMode2D.Impulse);
            MonsterBar.GetComponent<RectTransform>().localScale = new Vector3(MonsterLives, 1, 1);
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
            character.ReceiveDamage();
            Destroy(transform.parent.gameObject);
        }
    }
}
