using UnityEngine;

public class NumberExample : MonoBehaviour {
	public NumberRenderer theScore;
	public static int score;
	// Use this for initialization
	void Start () {
		// Update renders score right after, replacing this value.
		theScore.RenderNumber (20);
		score = PlayerPrefs.GetInt ("Score",0);
	}
	
	// Update is called once per frame
	void Update () {
		theScore.RenderNumber (score);
	}

	public void OnGUI()
	{
		
	}
}
