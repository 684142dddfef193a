/*
 * Writes one fixed line to filename every frame, using Data/Save/Points.mg when the field is left
 * empty.
 */
using UnityEngine;
using System.IO;

public class Save : MonoBehaviour
{
	public string filename;

	private void Start()
	{
		if (filename == string.Empty)
		{
			filename = "Data/Save/Points.mg";
		}
	}

	private void Update()
	{
		// Each new StreamWriter replaces the file's contents.
		StreamWriter streamWriter = new StreamWriter(filename);
		streamWriter.WriteLine("12asdfasfфыв3");
		streamWriter.Close();
	}
}
