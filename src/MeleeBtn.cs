/*
 * A button handler that sets the static Character.canMelee flag when pressed.
 */
using UnityEngine;

public class MeleeBtn : MonoBehaviour
{
    public MeleeBtn()
    {
        
    }
    public void Press()
    {
        Character.canMelee = true;
    }
}
