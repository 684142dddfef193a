/*
 * Button handler that sets the shared Character.PlayerDirection to 1.
 */
using UnityEngine;

public class RightDirection : MonoBehaviour
{
	public void Press()
	{
		Character.PlayerDirection = 1;
	}
}
