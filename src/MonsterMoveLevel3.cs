/*
 * An enemy that takes bullets and melee. Each bullet takes 0.03 off its 0.2 lives. Each melee hit
 * takes 0.1, knocks it back and lowers the shared Character.SwordDemage by 10. Either kind of hit
 * sets the x scale of MonsterBar and plays a sound. Below zero, from either branch, it counts a
 * kill and deactivates its parent. A Character that touches it takes one ReceiveDamage.
 */
using UnityEngine;
using UnityEngine.UI;

public class MonsterMoveLevel3 : Unit
{
    public GameObject MonsterBar;
    public AudioSource SoundMonsterDead;
    /// <summary>
    /// This takes seven bullets, or two or three melee hits; a mix adds up.
    /// </summary>
    public float MonsterLives = 0.2f;

    public MonsterMoveLevel3()
    {

    }

    private void Start(){
        
    }

    protected virtual void OnTriggerEnter2D(Collider2D collider)
    {
        Bullet bullet = collider.GetComponent<Bullet>();
        if (bullet)
        {

            MonsterLives -= 0.03f;
            MonsterBar.GetComponent<RectTransform>().localScale = new Vector3(MonsterLives, 1, 1);
            SoundMonsterDead.Play();
            if (MonsterLives < 0)
            {
                PlayerPrefs.SetInt("MonsterCount", PlayerPrefs.GetInt("MonsterCount") + 1);
                transform.parent.gameObject.SetActive(false);
            }
        }

        Melee melee = collider.GetComponent<Melee>();
        if (melee)
        {
            // SwordDemage is static, so each melee hit on any enemy lowers the same value.
            Character.SwordDemage -= 10;
            MonsterLives -= 0.1f;
            // An impulse of 5 along local right pushes the monster back, which needs a Rigidbody2D
            // here.
            GetComponent<Rigidbody2D>().AddForce(transform.right * 5, ForceMode2D.Impulse);
            MonsterBar.GetComponent<RectTransform>().localScale = new Vector3(MonsterLives, 1, 1);
            SoundMonsterDead.Play();
            if (MonsterLives < 0)
            {
                PlayerPrefs.SetInt("MonsterCount", PlayerPrefs.GetInt("MonsterCount") + 1);
                // Deactivating the parent ends further trigger calls, so the kill is counted once.
                transform.parent.gameObject.SetActive(false);
            }
        }

        Character character = collider.GetComponent<Character>();
        if (character)
        {
            character.ReceiveDamage();
        }
    }
}
