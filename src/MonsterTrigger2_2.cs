/*
 * A zone that starts its monster's attack once. On the first entry of an object named Character,
 * it stops the character running, plays the attack sound and starts the ShutUI animation. It then
 * disables itself and sets the MonsterLevel2_2's canAttack and its lives to 0.25. Exiting turns
 * ShutUI off.
 */
using UnityEngine;

public class MonsterTrigger2_2 : MonoBehaviour
{
    public AudioSource monsterAttack;
    public GameObject monster;
    public GameObject ShutUI;

    void OnTriggerEnter2D(Collider2D other)
    {
        // Unity still sends trigger messages to disabled scripts, so the enabled test keeps this
        // one-shot.
        if (other.name == "Character" && enabled)
        {
            Character.canRun = false;
            monsterAttack.Play();
            ShutUI.GetComponent<Animator>().enabled = true;
            GetComponent<MonsterTrigger2_2>().enabled = false;
            monster.GetComponent<MonsterLevel2_2>().canAttack = true;
            // Setting the lives here overrides whatever value the monster had, so every fight
            // starts at 0.25.
            monster.GetComponent<MonsterLevel2_2>().MonsterLives = 0.25f;
            
        }
    }

    void OnTriggerExit2D(Collider2D other){
            // It still runs after self-disabling, so ShutUI stops whenever the Character leaves.
            if(other.name == "Character")
            {
                ShutUI.GetComponent<Animator>().enabled = false;
            }
    }
   
}
