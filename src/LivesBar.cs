/*
 * Shows the Character's lives as five heart children. Refresh turns on the first Lives hearts and
 * hides the rest; for example, 3 lives shows hearts 0 to 2. Awake needs a Character in the scene
 * and at least five children on this object.
 */
using UnityEngine;
using UnityEngine.UI;

public class LivesBar : MonoBehaviour
{

	private Character character;
	private Transform[] hearts = new Transform[5];

	void Awake()
	{
		character = FindObjectOfType<Character>();
		for (int i=0; i<hearts.Length; i++)
		{
			hearts[i] = transform.GetChild(i);
		}
	}
	
	public void Refresh ()
	{
		for (int i=0; i<hearts.Length; i++)
		{
			// Lives above 5 show all hearts, and 0 or fewer shows none.
			if (i < character.Lives)
			{
				hearts[i].gameObject.SetActive(true);
			}
			else
			{
				hearts[i].gameObject.SetActive(false);
			}
		}
	}

}
