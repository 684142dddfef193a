/*
 * Generates arithmetic tasks. It picks two operands and an operator image, shows them, and stores
 * the expected answer in the static Otvet. Other scripts talk to it through the static fields:
 * they fill userAnswer3, set GetAnswer1 to show the answer field, or set NextRound to ask for a
 * new task. Saved unlock flags widen the choices: "MTABLE" adds multiplication and "DUBLEN" allows
 * two-digit numbers.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using Random = UnityEngine.Random;
public class Next : MonoBehaviour
{

	public GameObject SoundMistake;
	public GameObject SoundNext;
	public GameObject n1;
	public GameObject n1_1;
	public GameObject n2_1;
	public GameObject n2;
	public GameObject n3;
	public GameObject desk;
	public GameObject desk2;
	public GameObject A1;
	public GameObject A2;
	public GameObject Try;
	public Text Num1;
	public Text Num2;
	public Text Num3;
	public Texture[] numbers;
	public static int userAnswer1;
	public static int userAnswer2;
	public static int userAnswer3;
	public static bool GetAnswer1;
	public static bool GetAnswer2;
	public static bool NextRound;
	public static bool MTable;
	public static bool NumberTwo;
	private int Rand;
	private int Rand1_1;
	private int Rand2_1;
	private int Rand2;
	private int DeskRand;
	public static int RandCountNumber;
	public static int BonusTry = 5;
	public static int Otvet;
	// Use this for initialization
	void Start()
	{
		RandNumber();
	}
	public void RandNumber()
	{
		n3.gameObject.SetActive(true);
		GetAnswer1 = false;
		GetAnswer2 = false;
		// The upper bound of Random.Range with ints is exclusive, so this gives 1 or 2, and
		// two-digit operands need the value 2 together with NumberTwo.
		RandCountNumber = Random.Range(1, 3);
		Debug.Log("RandomNumber: " + RandCountNumber);

		// Operands are 1–9 and 0–9, or 1–99 and 0–99 in the two-digit case.
		Rand = Random.Range(1, 10);
		Rand2 = Random.Range(0, 10);
		if (RandCountNumber == 2 
			&& NumberTwo == true) {
			Rand = Random.Range (1, 100);
			Rand2 = Random.Range (0, 100);
		}
		// The index is 11 or 12, meaning addition or subtraction, or up to 13, meaning
		// multiplication, when MTable is on. numbers must therefore hold at least 14 textures.
		DeskRand = Random.Range(11, 13);
		if (MTable == true) {
			DeskRand = Random.Range(11, 14);
		}
		// For subtraction, the second operand is capped at the first so the answer is never
		// negative. For example, 4 and 7 become 4 − 4 = 0.
		if (DeskRand == 12 
			&& Rand2 > Rand)
		{
			Rand2 = Rand;
		}
		desk.GetComponentInChildren<RawImage>().texture = numbers[DeskRand];
		desk2.GetComponentInChildren<RawImage>().texture = numbers[DeskRand];
		Num1.text = Rand.ToString();
		Num2.text = Rand2.ToString();
		// Addition and subtraction give 5 bonus tries, and multiplication gives 10.
		if (DeskRand == 11)
		{
			BonusTry = 5;
			Otvet = Rand + Rand2;
		}
		if (DeskRand == 12)
		{
			BonusTry = 5;
			Otvet = Rand - Rand2;

		}
		if (DeskRand == 13)
		{
			BonusTry = 10;
			Otvet = Rand * Rand2;

		}
		if (DeskRand == 14)
		{
			Otvet = Rand / Rand2;

		}
	}
	void OnMouseEnter()
	{
	}
	void OnMouseExit()
	{
	}
	/// <summary>
	/// Plays the next sound and deals a new task. It also clears the typed answer, which RandNumber
	/// leaves untouched.
	/// </summary>
	public void OnPress()
	{
		SoundNext.GetComponent<AudioSource>().Play();
		RandNumber();
		GetAnswer1 = false;
		GetAnswer2 = false;
		userAnswer3 = 0;
	}
	// Update is called once per frame
	void Update()
	{
		// An answer longer than four characters, above 9999, plays the mistake sound and resets
		// the input to 0.
		string Nachalo = userAnswer3.ToString ();
		if (Nachalo.Length > 4) {
			SoundMistake.GetComponent<AudioSource> ().Play ();
			userAnswer3 = 0;
		}
		Num3.text = userAnswer3.ToString();
		// The flags are read from PlayerPrefs on each frame, so they follow the saved unlocks both
		// ways.
		if (PlayerPrefs.GetInt("MTABLE") == 1)
		{
			MTable = true;
		}
		else
		{
			MTable = false;
		}
		if (PlayerPrefs.GetInt ("DUBLEN") == 1) {
			NumberTwo = true;
		} else {
			NumberTwo = false;
		}
		// Try is shown only when n3 is hidden. It is checked before the GetAnswer1 block, so it
		// reflects n3's state from the previous frame.
		if (n3.activeSelf == true)
		{
			this.Try.SetActive(false);
		}
		else
		{
			this.Try.SetActive(true);
		}
		// NextRound is a one-shot request: the task is regenerated once and the flag is cleared.
		if (NextRound == true)
		{
			RandNumber();
			NextRound = false;
		}
		// n3 and the answer text swap visibility: while GetAnswer1 is true, the typed answer shows
		// in place of n3.
		if (GetAnswer1 == true)
		{
			n3.gameObject.SetActive(false);
			Num3.enabled = true;
		}
		else
		{
			n3.gameObject.SetActive(true);
			Num3.enabled = false;
		}
	}
}
