/*
 * Checks the player's answer against Next.Otvet when pressed. A correct answer adds Bonus to the
 * score, shows it, plays the win sound, lets Character run and saves the score and the player's
 * position. A wrong answer plays the mistake sound. In both cases the entered answers are cleared
 * and NextRound is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class Try : MonoBehaviour {
	public GameObject Player;

	public GameObject SoundWin;

	public GameObject SoundMistake;

	public GameObject ScoreText;

	public static int Bonus = 5;

	private void Start()
	{
	}

	private void Update()
	{
		// Bonus follows Next.BonusTry every frame, so the default of 5 lasts only until the first
		// Update.
		Bonus = Next.BonusTry;
	}

	public void OnPress()
	{
		int answer = 0;
		if (Next.GetAnswer2)
		{
			answer = Next.userAnswer1 * 10 + Next.userAnswer2;
		}
		else
		{
			answer = Next.userAnswer1 + Next.userAnswer2;
		}
		answer = Next.userAnswer3;
		if (Next.Otvet == answer)
		{
			NumberExample.score += Bonus;
			// The total is built from the stored score: with 20 stored and Bonus 5 it becomes 25
			// and is saved back.
			GameManager.ScorePlayer = PlayerPrefs.GetInt("Score") + Bonus;
			ScoreText.GetComponent<Text>().text = GameManager.ScorePlayer.ToString();
			SoundWin.GetComponent<AudioSource>().Play();
			Character.canRun = true;
			Next.NextRound = true;
			Next.userAnswer1 = 0;
			Next.userAnswer2 = 0;
			Next.userAnswer3 = 0;
			PlayerPrefs.SetInt("Score", GameManager.ScorePlayer);
			// These are the X, Y and Z keys that SaveLevel reads.
			PlayerPrefs.SetFloat("X", Player.gameObject.transform.position.x);
			PlayerPrefs.SetFloat("Y", Player.gameObject.transform.position.y);
			PlayerPrefs.SetFloat("Z", Player.gameObject.transform.position.z);
		}
		else
		{
			SoundMistake.GetComponent<AudioSource>().Play();
			Debug.Log("AI ANSWER: " + Next.Otvet + "USER ANSWER: " + Next.userAnswer1);
			Next.userAnswer1 = 0;
			Next.userAnswer2 = 0;
			Next.userAnswer3 = 0;
			Next.NextRound = true;
		}
	}
}
