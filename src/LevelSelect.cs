/*
 * A level menu. Start turns a fresh or low CountLevel into 1. Each frame, Update hides the lock
 * overlays for the levels that CountLevel unlocks. The press handlers play a click, store a spawn
 * position in PlayerPrefs X/Y/Z and load the scene. For a locked level they play an error sound
 * instead.
 */
using UnityEngine;

public class LevelSelect : MonoBehaviour
{
    public GameObject LockLevel2;
    public GameObject LockLevel3;
    public AudioSource SoundBTN;
    public AudioSource SoundError;

    // Start is called before the first frame update
    void Start()
    {
        // A missing key reads as 0 and becomes 1; a stored 2 or 3 is kept.
        if(PlayerPrefs.GetInt("CountLevel") < 2)
        {
            PlayerPrefs.SetInt("CountLevel", 1);
        }
        
    }

    // Update is called once per frame
    void Update()
    {
        Debug.Log("CountLevel: " + PlayerPrefs.GetInt("CountLevel"));
        if (PlayerPrefs.GetInt("CountLevel") == 2){
            LockLevel2.SetActive(false);
        }
          
          // At 3 both locks are hidden; at 2 only level 2's is. Any other value leaves the
          // overlays as they are.
          if(PlayerPrefs.GetInt("CountLevel") == 3)
          {
              LockLevel3.SetActive(false);
              LockLevel2.SetActive(false);
          }
    }


    public void PressLevel1()
    {
        SoundBTN.Play();
        PlayerPrefs.SetFloat("X", -10.02f);
        PlayerPrefs.SetFloat("Y", -0.85f);
        PlayerPrefs.SetFloat("Z", 0);
        // LevelNext reads this key to tell which level was just finished.
        PlayerPrefs.SetString("Level", "game");
        Application.LoadLevel("game");
    }

    public void PressLevel2()
    {
        SoundBTN.Play();
        // Level 2 needs CountLevel 2 or more, which LevelNext sets after level 1 is finished.
        if(PlayerPrefs.GetInt("CountLevel") >= 2)
        {
            PlayerPrefs.SetFloat("X", -4.04f);
            PlayerPrefs.SetFloat("Y", 0.88f);
            PlayerPrefs.SetFloat("Z", 2.7f);
            Application.LoadLevel("level2");
        } 
        else
        {
            SoundError.Play();
        }
    }

    public void PressLevel3()
    {
        SoundBTN.Play();
        // Level 3 needs CountLevel 3, which is reached only after finishing level 2.
        if (PlayerPrefs.GetInt("CountLevel") >= 3)
        {
            PlayerPrefs.SetFloat("X", -4.677f);
            PlayerPrefs.SetFloat("Y", -1.121f);
            PlayerPrefs.SetFloat("Z", 1.5f);
            Application.LoadLevel("level3");
        } 
        else
        {
            SoundError.Play();
        }

    }
}
