using UnityEngine;
using UnityEngine.UI;

public enum CharState {
	Idle,
	Run,
	Jump,
	Mig,
	Firing,
	Melee
}
public class canJump : MonoBehaviour {
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}
	public void Press(){
		// Sets a static flag on Character; nothing here clears it.
		Character.canJumpend = true;
	}
}
