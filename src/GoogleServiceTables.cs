using UnityEngine;

/// <summary>
/// The games service: signs the player in when its scene starts, and sells the task unlocks
/// (MTABLE, DUBLEN) for the game's score.
/// </summary>
public class GoogleServiceTables : MonoBehaviour
{
	public static GoogleServiceTables instance;

	private void Awake()
	{
		instance = this;
	}

	private void Start()
	{
		Social.localUser.Authenticate((bool success) =>
		{
			Debug.Log("Authenticate: " + success);
		});
	}

	/// <summary>
	/// With Score at least price and idLot not yet bought, takes price off Score and sets the idLot
	/// flag to 1; else buys nothing.
	/// </summary>
	public bool RequestBoolBuy(int price, string idLot)
	{
		if (PlayerPrefs.GetInt("Score") < price || PlayerPrefs.GetInt(idLot) == 1)
		{
			return false;
		}
		PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") - price);
		NumberExample.score -= price;
		PlayerPrefs.SetInt(idLot, 1);
		return true;
	}
}
