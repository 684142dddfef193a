/*
 * Holds a camera reference and implements the pointer-click interface, but Update and
 * OnPointerClick have empty bodies.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class TaskManager : MonoBehaviour, IPointerClickHandler, IEventSystemHandler
{
	public Camera mainCamera;

	private void Update()
	{
	}

	public void OnPointerClick(PointerEventData eventData)
	{
	}
}
