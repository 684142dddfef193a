using UnityEngine;

public class ManagerLevel3 : MonoBehaviour
{
    public GameObject SoundStep;
    // Start is called before the first frame update
    void Start()
    {
        SoundStep.GetComponent<AudioSource>().enabled = false;
        // Marks level 3 as current, so that LevelNext picks the level-3 branch.
        PlayerPrefs.SetString("Level", "level3");
    }

    // Update is called once per frame
    void Update()
    {
        // The footstep sound plays only while the character can run.
        if(Character.canRun)
        {
            SoundStep.GetComponent<AudioSource>().enabled = true;
        }
        else
        {
            SoundStep.GetComponent<AudioSource>().enabled = false;
        }
    }
}
