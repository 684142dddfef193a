/*
 * Boss unit for level two. It takes bullet hits against a static health value mirrored in the
 * monster bar's x scale. When health goes negative it increments the "MonsterCount" pref, stops
 * the boss-area music, re-enables the camera audio and disables its parent. Touching the player
 * deals three damage calls.
 */
using UnityEngine;
using UnityEngine.UI;

public class BossMoveLevel2 : Unit
{
    /// <summary>
    /// Static and shared: starting at 0.3 and losing 0.01 per bullet, roughly 30 hits take it below
    /// zero.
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
            // The value is not clamped, so the last hit can leave a small negative scale on the
            // bar before the parent is hidden.
            MonsterLives -= 0.01f;            
            MonsterBar.GetComponent<RectTransform>().localScale = new Vector3(MonsterLives, 1f, 1f);
            SoundMonsterDead.Play();
            if (MonsterLives < 0f)
            {
                // The running kill total read by Character for its monster-count achievements at
                // 3, 10 and 30.
                PlayerPrefs.SetInt("MonsterCount", PlayerPrefs.GetInt("MonsterCount") + 1);
                AudioBossArea.Stop();
                AudioCamera.GetComponent<AudioSource>().enabled = true;
                transform.parent.gameObject.SetActive(false);
            }
        }
        Character character = collider.GetComponent<Character>();
        if (character)
        {
            // Each call costs one life and applies an upward knockback, so a touch costs three
            // lives.
            character.ReceiveDamage();
            character.ReceiveDamage();
            character.ReceiveDamage();
        }
    }
}
