using UnityEngine;

public class MonsterTrigger1_1 : MonoBehaviour
{
    public AudioSource monsterAttack;
    public GameObject monster;
    public GameObject ShutUI;

    protected virtual void Awake(){
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        // Matches the object by name, so the player object must be named "Character".
        if (other.name == "Character" && enabled)
        {
            Character.canRun = false;
            monsterAttack.Play();
            ShutUI.GetComponent<Animator>().enabled = true;
            // Disables this script after the first entry; the enabled check above ignores the
            // trigger messages that Unity still sends to disabled behaviours.
            GetComponent<MonsterTrigger1_1>().enabled = false;
            monster.GetComponent<MonsterLevel1_1>().canAttack = true;
            // Health is reset when the fight starts, overriding the value set on the monster.
            monster.GetComponent<MonsterLevel1_1>().MonsterLives = 0.3f;
        }
    }

    void OnTriggerExit2D(Collider2D other){
            if(other.name == "Character")
            {
                ShutUI.GetComponent<Animator>().enabled = false;
            }
    }
   
}
