/*
 * At scene start, sets up AdMob and shows an interstitial only if one is already loaded at that
 * moment. OnPress plays a click and reads Creature.json. It uses the PlayerPrefs "Level" key to
 * find the level just finished. It resets that level's monster and boss flags to 1, writes the
 * file back, moves CountLevel up if it was at this level, stores the spawn position where needed
 * and loads the next scene. Nothing here changes the "Level" key, so only one branch matches per
 * press.
 */
using UnityEngine;
using System.IO;


public class LevelNext : MonoBehaviour
{
    private string path;
    private string file;    //файл json для записи
    private string jsonString;  //строка для записи
    public GameObject SoundButton;

    public void Start()
    {
        admob.Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_UNIT_ID", "YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
        admob.Admob.Instance().loadInterstitial();
        // If the interstitial has not finished loading yet, no ad is shown this time.
        if (admob.Admob.Instance().isInterstitialReady())
        {
            admob.Admob.Instance().showInterstitial();
        }
    }

    public void OnPress()
    {
        SoundButton.GetComponent<AudioSource>().Play();
        
        path = Application.persistentDataPath + "/Config/Creature.json"; //путь
        jsonString = File.ReadAllText(path);
        Creature NewCreature = JsonUtility.FromJson<Creature>(jsonString);
        if (PlayerPrefs.GetString("Level", string.Empty) == "game")
        {
            // Raises progress only from 1 to 2, so replaying level 1 later never lowers a higher
            // CountLevel.
            if (PlayerPrefs.GetInt("CountLevel") == 1)
            {
                PlayerPrefs.SetInt("CountLevel", 2);
            }
            // Puts every level-1 monster flag back to 1, so the next entry finds them restored in
            // the saved file.
            NewCreature.MonsterLevel1[0] = 1;
            NewCreature.MonsterLevel1[1] = 1;
            NewCreature.MonsterLevel1[2] = 1;
            NewCreature.MonsterLevel1[3] = 1;
            NewCreature.MonsterLevel1[4] = 1;
            NewCreature.MonsterLevel1[5] = 1;
            // BosLevel1 set to 1 marks the level-1 boss alive again in the saved file.
            NewCreature.BosLevel1 = 1;
            File.WriteAllText(path, JsonUtility.ToJson(NewCreature));
            Application.LoadLevel("level2");
        }

        if (PlayerPrefs.GetString("Level", string.Empty) == "level2")
        {
            // Same rule for level 2: progress goes from 2 to 3 only.
            if (PlayerPrefs.GetInt("CountLevel") == 2)
            {
                PlayerPrefs.SetInt("CountLevel", 3);
            }
            NewCreature.MonsterLevel2[0] = 1;
            NewCreature.MonsterLevel2[1] = 1;
            NewCreature.MonsterLevel2[2] = 1;
            NewCreature.MonsterLevel2[3] = 1;
            NewCreature.MonsterLevel2[4] = 1;
            NewCreature.MonsterLevel2[5] = 1;
            NewCreature.MonsterLevel2[6] = 1;
            NewCreature.MonsterLevel2[7] = 1;
            // BossArea starts the level-2 boss fight only when this flag is 1.
            NewCreature.BosLevel2 = 1;
            File.WriteAllText(path, JsonUtility.ToJson(NewCreature));
            // Spawn coordinates for level 3; LevelSelect.PressLevel3 stores the same values.
            PlayerPrefs.SetFloat("X", -4.677f);
            PlayerPrefs.SetFloat("Y", -1.121f);
            PlayerPrefs.SetFloat("Z", 1.5f);
            Application.LoadLevel("level3");
        }

        // The last level resets its own flags and returns to the logo scene without touching
        // CountLevel.
        if (PlayerPrefs.GetString("Level", string.Empty) == "level3")
        {
            
            NewCreature.MonsterLevel3[0] = 1;
            NewCreature.MonsterLevel3[1] = 1;
            NewCreature.MonsterLevel3[2] = 1;
            NewCreature.MonsterLevel3[3] = 1;
            NewCreature.MonsterLevel3[4] = 1;
            NewCreature.MonsterLevel3[5] = 1;
            NewCreature.BosLevel3 = 1;
            File.WriteAllText(path, JsonUtility.ToJson(NewCreature));
            Application.LoadLevel("logo");
        }
        Debug.Log(PlayerPrefs.GetString("Level", string.Empty));
    }

}
