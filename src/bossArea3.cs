/*
 * Each frame re-reads Creature.json from persistent storage; once all level-3 monsters are dead
 * and its BosLevel3 is 1, the boss is activated once. Activation stops the character, scales the
 * monster bar to MonsterLives, swaps the camera's audio for this object's, and points the camera
 * at the boss for three seconds.
 */
using UnityEngine;
using System.Collections;
public enum MonsterState6 {
	Idle,
	Attack
}
public class bossArea3 : MonoBehaviour {
	/// <summary>
	/// Static latch: shared by all instances and kept across scene loads.
	/// </summary>
	public static bool BossCan=true;
	public GameObject MonsterBar;
	public GameObject Camera;

	public GameObject BossLevel3;
	string path;
	string file;
	string jsonString;
	public float MonsterLives =0.4f;
	// Use this for initialization
	protected virtual void Awake () {
		MonsterBar = GameObject.Find ("RawImageMonster");
	}
	// Update is called once per frame
	void Update () {
		path = Application.persistentDataPath + "/Config/Creature.json";
		jsonString=System.IO.File.ReadAllText(path);
		Creature MyCreature=JsonUtility.FromJson<Creature>(jsonString);

		if (GameManagerLevel3.AllMonsterKill && BossCan && MyCreature.BosLevel3==1) {
			BossCan = false;
			BossLevel3.SetActive (true);
			MonsterBar.GetComponent<RectTransform> ().localScale = new Vector3 (MonsterLives, 1, 1);
			Character.canRun = false;
			Camera.GetComponent<AudioSource> ().enabled = false;
			GetComponent<AudioSource> ().enabled = true;
			CameraController.target = BossLevel3.transform;
			StartCoroutine (CharacterTarget(10.0f));
		}
	}
	IEnumerator CharacterTarget(float delay)
	{
		yield return new WaitForSeconds(3.0f);
		CameraController.target = FindObjectOfType<Character>().transform;
	}
}
