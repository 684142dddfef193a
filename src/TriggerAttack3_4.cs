/*
 * Start and Update are empty, so this component adds no behaviour.
 */
using UnityEngine;

public class TriggerAttack3_4 : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}
}
