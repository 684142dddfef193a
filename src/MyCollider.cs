/*
 * Records the tags of colliders entering and leaving this trigger and keeps ground flags. The
 * static grnd is shared by every instance, while g belongs to this one.
 */
using UnityEngine;


public class MyCollider : MonoBehaviour {
	public static bool grnd = false;
	public bool g;
	public string On;
	public string Off;
	void OnTriggerEnter2D(Collider2D other)
	{
		On = other.tag;
		// Any collider with a BoxCollider2D counts as ground on entry, whatever its tag.
		if(other.GetComponent<BoxCollider2D> () != null)
		{	
			grnd = true;
			g = true;
		}
		else
		{
			grnd = false;
			g = false;
		}
	}
	void OnTriggerExit2D(Collider2D other)
	{
		Off = other.tag;
		// Exit clears only grnd, and only for the "Ground" tag, so g keeps its last value.
		if (other.tag == "Ground") 
		{	
			grnd = false;
		} 
	}
}
