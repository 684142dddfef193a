/*
 * A bullet-only enemy with 0.1 lives. Each bullet takes 0.03 and sets the x scale of MonsterBar.
 * Below zero it counts a kill and deactivates its parent. A Character that touches it takes one
 * ReceiveDamage.
 */
using UnityEngine;
using UnityEngine.UI;

public class MonsterMoveScript2 : Unit
{
    /// <summary>
    /// Must be assigned in the Inspector, as nothing here looks it up.
    /// </summary>
    public GameObject MonsterBar;
    public AudioSource SoundMonsterDead;
    /// <summary>
    /// The lives go 0.07, 0.04, 0.01, so the fourth bullet kills it.
    /// </summary>
    public float MonsterLives = 0.1f;

    public MonsterMoveScript2()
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

        Character character = collider.GetComponent<Character>();
        if (character)
        {
            character.ReceiveDamage();
        }
    }
}
