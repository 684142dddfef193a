using UnityEngine;

/// <summary>
/// Marker component: monster scripts look for it on a collider to detect a melee hit.
/// </summary>
public class Melee : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
