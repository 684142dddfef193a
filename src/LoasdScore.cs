/*
 * Reads Data/Save/Points.mg, relative to the working directory, once at start and keeps its last
 * line in the static Score. Each frame it writes that string into this object's Text.
 */
using UnityEngine;
using System.IO;

public class LoasdScore : MonoBehaviour {

    public static string Score;

    private void Start()
    {
        StreamReader streamReader = new StreamReader("Data/Save/Points.mg");

        using (streamReader)
        {
            string line;
            // Reading to the end leaves the final line in Score; an empty file leaves Score as it
            // was.
            while (!streamReader.EndOfStream)
            {
                line = streamReader.ReadLine();
                if (line != null)//Изменить очки
                {
                    Score = line;
                }
            }
        }
    }

    void Update()
    {
        Debug.Log(Score);
        GetComponent<UnityEngine.UI.Text>().text = Score;
    }
}
