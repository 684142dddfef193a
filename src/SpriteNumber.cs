/*
 * Shows one digit by setting its sprite to numbers[digit]; Awake starts it at numbers[0].
 */
using UnityEngine;

public class SpriteNumber : MonoBehaviour {
	public Sprite[] numbers;
	[HideInInspector]
	public SpriteRenderer render;
	void Awake()
	{
		render = GetComponent<SpriteRenderer>();
		render.sprite = numbers[0];
	}

	public void SetNumber(int number)
	{
		gameObject.GetComponent<SpriteRenderer>().sprite = numbers[number];
	}
}
