/*
 * A zone that wakes its monster only once. The first time an object named Character enters, it
 * stops the character running and starts the ShutUI animation. It also disables itself and sets
 * the MonsterLevel2_1's canAttack and its lives to 0.1. Leaving the zone turns the ShutUI animator
 * off again.
 */
using UnityEngine;

public class MonsterTrigger2_1 : MonoBehaviour
{
    public GameObject monster;
    public GameObject ShutUI;

    void OnTriggerEnter2D(Collider2D other)
    {
        // The enabled check matters because Unity still calls trigger methods on a disabled
        // script.
        if (other.name == "Character" && enabled)
        {
            Character.canRun = false;
            ShutUI.GetComponent<Animator>().enabled = true;
            GetComponent<MonsterTrigger2_1>().enabled = false;
            monster.GetComponent<MonsterLevel2_1>().canAttack = true;
            monster.GetComponent<MonsterLevel2_1>().MonsterLives = 0.1f;
            
            
        }
    }

    void OnTriggerExit2D(Collider2D other){
            // This has no enabled check, so ShutUI still stops after the zone has disabled itself.
            if(other.name == "Character")
            {
                ShutUI.GetComponent<Animator>().enabled = false;
            }
    }
   
}
