using System.IO;
using UnityEngine;

public class GameManager : MonoBehaviour
{
	public static int ScorePlayer;

	/// <summary>
	/// The boss areas read Creature.json from a level's first frame, so a fresh install gets the
	/// Config folder and the all-alive file here.
	/// </summary>
	private void Awake()
	{
		string path = Application.persistentDataPath + "/Config/Creature.json";
		if (!File.Exists(path))
		{
			Directory.CreateDirectory(Application.persistentDataPath + "/Config");
			File.WriteAllText(path, "{\"BosLevel1\":1,\"MonsterLevel1\":[1,1,1,1,1,1],\"BosLevel2\":1,\"MonsterLevel2\":[1,1,1,1,1,1,1,1],\"BosLevel3\":1,\"MonsterLevel3\":[1,1,1,1,1,1]}");
		}
	}
}
