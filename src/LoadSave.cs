using UnityEngine;
using System.IO;
using UnityEngine.UI;


public class LoadSave : MonoBehaviour
{
    public GameObject ScoreText;
    // Start is called before the first frame update
    void Start()
    {
        // The relative path depends on the working directory and throws if the file is not there.
        StreamReader streamReader = new StreamReader("Data/Save/Points.mg");

        using (streamReader)
        {
            string line;
           
                // Only the first line is read, and it is taken as the score text.
                line = streamReader.ReadLine();
                if (line != null) { //Изменить очки
                    Debug.Log(line);
                    ScoreText.GetComponent<Text>().text = line;
                }
           
        }
    }

    // Update is called once per frame
    void Update()
    {


    }
}
