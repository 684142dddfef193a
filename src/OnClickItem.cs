/*
 * Press sends this item's price and idLot to GoogleServiceTables.instance.RequestBoolBuy.
 */
using UnityEngine;

public class OnClickItem : MonoBehaviour {
	public int price;
	public string idLot;

	public OnClickItem()
	{
	}
	public void Press()
	{
		GoogleServiceTables.instance.RequestBoolBuy (price, idLot);
	}
}
