/*
 * Each frame, turns this object's Animator on or off to match the static run flag. Setting
 * Monster3_3.run therefore starts or pauses every such animation together.
 */
using UnityEngine;

public class Monster3_3 : MonoBehaviour
{
    public static bool run = false;

    public Monster3_3()
    {

    }

    private void Update()
    {

        if(run){
            GetComponent<Animator>().enabled = true;
        }
        else
        {
            GetComponent<Animator>().enabled = false;
        }
    }


}
