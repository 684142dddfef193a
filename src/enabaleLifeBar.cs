/*
 * Hides the MonsterLiveBar object at start, then shows MLB when an object named Character enters
 * this trigger or whenever the stored Shut flag equals 1.
 */
using UnityEngine;

public class enabaleLifeBar : MonoBehaviour {
	public GameObject MLB;
	// Use this for initialization
	void Start () {
		GameObject MonsterLiveBar =GameObject.Find ("MonsterLiveBar");
		MonsterLiveBar.SetActive (false);
	}
	
	protected virtual void OnTriggerEnter2D(Collider2D collider)
	{ 
		if (collider.name == "Character") {
			MLB.SetActive (true);
		}
	}
	void Update(){
		if(PlayerPrefs.GetInt("Shut")==1){
			MLB.SetActive (true);
		}
	}
}
