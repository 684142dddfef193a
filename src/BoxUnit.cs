/*
 * A Unit that absorbs bullets: any collider with a Bullet component entering its trigger is
 * destroyed.
 */
using UnityEngine;
public class BoxUnit : Unit
{
    void Start()
    {

    }
    void Update()
    {

    }
    protected virtual void OnTriggerEnter2D(Collider2D collider)
    {
        Bullet bullet = collider.GetComponent<Bullet>();
        if (bullet)
        {           
            Destroy(collider.gameObject);
        }
    }
}
