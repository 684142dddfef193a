using UnityEngine;
using System.Collections.Generic;

public class NumberRenderer : MonoBehaviour 
{
	public List<SpriteNumber> numbers;
	public GameObject genaricNumber;

	/// <summary>
	/// This Funtcion take a Integer and see how many digits it has. Then it renders only the needed ammount of
	/// objects <GameObject> that holds a Sprite Renderer.
	/// For Example, if you call RenderNumber(100) it will only display 3 objects not 10 if the pool size is 10.
	/// </summary>
	/// <param name="aNum">A number.</param>
	public void RenderNumber(int aNum)
	{
		//This code only reneders positive whole numbers.
		if (aNum < 0)
		{
			Debug.LogError("Can not submit negative numbers! yet!");
			// Debug.Break pauses play mode in the editor; the display keeps its previous digits.
			Debug.Break();
			return;
		}

		//Does 2 things, first it find the size of num aka how many digits it has. 
		//and breaks the aNum into an array of char.

		int numSize = aNum.ToString().Length;

		// Digits from left to right: 305 gives '3', '0', '5'. Zero gives one digit, so numSize is
		// never 0.
		char[] digits = aNum.ToString().ToCharArray();

		//The following creates the inital object that acts as the root.

		if (numbers.Count == 0)
		{
			GameObject gameObject;
			//The variable gameObject is created in case we need to add more at runtime.
			gameObject = Instantiate(genaricNumber, transform.position, Quaternion.identity);
			gameObject.transform.parent = this.gameObject.transform;
			numbers.Add(gameObject.GetComponent<SpriteNumber>());
			// Order 500 draws the digits over sprites with a lower order in the same sorting
			// layer.
			gameObject.GetComponent<SpriteRenderer>().sortingOrder = 500;
		}



		//This chuck of code is setting the size of the sprite array now called 'numbers'

		for (int i = 0; i < numSize; i++)
		{
			//If there is more ints in the digit then positions in 'numbers' runtime object creation is used
			//and added to the main reference 'numbers'
			if (numSize > numbers.Count)
			{
				GameObject gameObject;

				// Offset by the previous sprite's rendered width so digits sit side by side.
				gameObject = Instantiate(genaricNumber, (numbers[numbers.Count-1].gameObject.transform.position +
					new Vector3(numbers[numbers.Count-1].render.bounds.size.x, 0, 0)), Quaternion.identity);
				gameObject.transform.parent = this.gameObject.transform;
				numbers.Add(gameObject.GetComponent<SpriteNumber>());
				gameObject.GetComponent<SpriteRenderer>().sortingOrder = 500;
			}
		}

		//This chuck of code trims down the object size of 'numbers'

		if (numSize < numbers.Count)
		{
			int delCount = 0;
			// RemoveRange runs after the loop so Count stays fixed while destroying. Five objects
			// and two digits destroys three.
			for (int i = numSize; i < numbers.Count; i++)
			{
				DestroyImmediate(numbers[i].gameObject);
				delCount++;
			}
			numbers.RemoveRange(numSize, delCount);
		}

		//This chunck of code is done last, It adds the needed sprite to 'numbers'

		for (int i = 0; i < numbers.Count; i++)
		{
			// Count now equals numSize, so digits[i] is in range; the char '7' selects sprite 7.
			numbers[i].SetNumber(int.Parse(digits[i].ToString()));
		}
	}
}
