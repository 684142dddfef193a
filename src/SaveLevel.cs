/*
 * When the saved Level is "game", Start stores fixed coordinates, switches Level to "level2", and
 * may place Player from them.
 */
using UnityEngine;

public class SaveLevel : MonoBehaviour
{
	public string fileLevel;

	public GameObject Player;

	public float x;

	public float y;

	public float z;

	private void Start()
	{
		Debug.Log("Level: " + PlayerPrefs.GetString("Level"));
		if (PlayerPrefs.GetString("Level") == "game")
		{
			PlayerPrefs.SetFloat("X", -7.4f);
			PlayerPrefs.SetFloat("Y", -1.72f);
			PlayerPrefs.SetFloat("Z", 90f);
			PlayerPrefs.SetString("Level", "level2");
			// With Score above 0 this reads back -7.4, -1.72 and 90, all nonzero, so Player moves
			// there; with Score 0 the inspector values of x, y and z are used.
			if (PlayerPrefs.GetInt("Score", 0) > 0)
			{
				x = PlayerPrefs.GetFloat("X");
				y = PlayerPrefs.GetFloat("Y");
				z = PlayerPrefs.GetFloat("Z");
			}
			if (x != 0f && y != 0f && z != 0f)
			{
				Player.gameObject.transform.position = new Vector3(x, y, z);
			}
		}
	}
}
