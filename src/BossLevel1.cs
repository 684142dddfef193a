/*
 * Boss unit for level one. Each bullet hit shaves a fixed amount off a static health value that
 * also drives the health bar's width. Health below zero counts a kill in PlayerPrefs, restores the
 * camera music and hides the boss's parent object. A player touching the boss loses three lives at
 * once.
 */
using UnityEngine;

public class BossLevel1 : Unit
{
    /// <summary>
    /// Static, so it is shared by every instance. From 0.3 at 0.01 per hit, it drops below zero
    /// after about 30 to 31 bullet hits, depending on float rounding.
    /// </summary>
    public static float MonsterLives = 0.3f;
    public AudioSource AudioCamera;
    public AudioSource AudioBossArea;
    public GameObject MonsterBar;
    public AudioSource SoundMonsterDead;

    void Start()
    {
    }
    protected virtual void OnTriggerEnter2D(Collider2D collider)
    {
        Bullet bullet = collider.GetComponent<Bullet>();
        if (bullet)
        {
            MonsterLives -= 0.01f;            
            MonsterBar.GetComponent<RectTransform>().localScale = new Vector3(MonsterLives, 1f, 1f);
            SoundMonsterDead.Play();
            if (MonsterLives < 0f)
            {
                PlayerPrefs.SetInt("MonsterCount", PlayerPrefs.GetInt("MonsterCount") + 1);
                AudioBossArea.Stop();
                AudioCamera.GetComponent<AudioSource>().enabled = true;
                // Deactivating the parent hides the boss and everything grouped under it,
                // including this collider.
                transform.parent.gameObject.SetActive(false);
            }
        }
        Character character = collider.GetComponent<Character>();
        if (character)
        {
            // Three calls per contact, so one touch costs three lives plus the knockback each call
            // applies.
            character.ReceiveDamage();
            character.ReceiveDamage();
            character.ReceiveDamage();
        }
    }
}
