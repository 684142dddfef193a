using UnityEngine;
using UnityEngine.UI;

public class buttonTest : MonoBehaviour {
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}
	/// <summary>
	/// Only logs a message when called.
	/// </summary>
	public void Press(){
		Debug.Log ("Press");
	}
}
