/*
 * Button handler that sets the shared Character.canShut flag to true.
 */
using UnityEngine;

public class ShutBtn : MonoBehaviour
{
	public void Press()
	{
		Character.canShut = true;
	}
}
