/*
 * An enemy hurt only by bullets. Each bullet takes 0.03 off its 0.2 lives and sets the x scale of
 * MonsterBar. Below zero it counts a kill and deactivates its parent. A Character that touches it
 * takes one ReceiveDamage.
 */
using UnityEngine;
using UnityEngine.UI;

public class MonsterMoveLevel2 : Unit
{
    /// <summary>
    /// Not looked up in code, so it must be assigned in the Inspector.
    /// </summary>
    public GameObject MonsterBar;
    public AudioSource SoundMonsterDead;
    /// <summary>
    /// The sixth bullet leaves about 0.02, and the seventh takes it below zero.
    /// </summary>
    public float MonsterLives = 0.2f;

    public MonsterMoveLevel2()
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
                // Deactivating the parent disables this object's collider as well, so the kill
                // counts only once.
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
