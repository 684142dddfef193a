using UnityEngine;

public class userAnswer : MonoBehaviour {
	public AudioSource SoundButton;
	// Use this for initialization
	void Start () {

	}
	// Update is called once per frame
	void Update () {
		
	}
	public void OnPress(){
		Next.GetAnswer1 = true;
		SoundButton.Play ();
		string s =gameObject.name;
		// The button's name must parse as an int, or int.Parse throws.
		int x = int.Parse (s);
		Debug.Log("BUTTON!@#"+x);
		if(Next.userAnswer3==0){
			Next.userAnswer3+=x;
		}else{
			// Shifts left one digit: 12 then 3 gives 120 + 3 = 123; a zero pressed first leaves 0.
			Next.userAnswer3=int.Parse(Next.userAnswer3+"0");
			Next.userAnswer3+=x;
		}
	}
}
