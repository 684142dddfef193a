/*
 * Save creates an empty savegame.json under Application.persistentDataPath, replacing any file of
 * that name.
 */
using UnityEngine;
using System.IO;

public class SavedGame : MonoBehaviour
{
	private void Start()
	{
	}

	private void Save()
	{
		FileStream fileStream = File.Create(Application.persistentDataPath + "/savegame.json");
		fileStream.Close();
	}

	private void Load()
	{
	}
}
