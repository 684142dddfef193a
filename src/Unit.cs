/*
 * ReceiveDamage and ReturnPlayer both call Die, which destroys the GameObject unless a subclass
 * overrides them.
 */
using UnityEngine;

public class Unit : MonoBehaviour
{
	public virtual void ReceiveDamage()
	{
		Die();
	}

	public virtual void ReturnPlayer()
	{
		Die();
	}

	protected virtual void Die()
	{
		Destroy(gameObject);
	}
}
