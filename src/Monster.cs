/*
 * The simplest enemy. Any bullet entering its trigger calls ReceiveDamage at once, and a Character
 * entering takes one ReceiveDamage. Awake, Start and Update are empty virtual hooks.
 */
using UnityEngine;

public class Monster : Unit
{
    protected virtual void Awake()
    {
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
            ReceiveDamage();
        }

        Character character = collider.GetComponent<Character>();
        if (character)
        {
            character.ReceiveDamage();
        }
    }
}
