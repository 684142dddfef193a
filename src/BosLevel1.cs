/*
 * Watches for the level's boss to be released. Every frame it re-reads Creature.json from
 * persistent data. Once GameManagerLevel1.AllMonsterKill is set, the config's BosLevel1 entry is 1
 * and the static BossCan latch is still true, it does the boss intro. It shows the boss, sizes the
 * monster health bar, stops the player's auto-run, swaps the camera's music for this object's
 * audio and points the camera at the boss. A coroutine hands the camera back to the Character
 * three seconds later.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using System.Collections; 

public class BosLevel1 : MonoBehaviour
{
    /// <summary>
    /// Static one-shot latch: cleared the first time the boss is activated so the intro cannot
    /// repeat. Being static, it stays false for later instances of this component.
    /// </summary>
    public static bool BossCan = true;
    public float MonsterLives = 0.4f;
    public GameObject MonsterBar;
    public GameObject Camera;
    public GameObject BossLevel1;
    string path;
    string file;
    string jsonString;

    protected virtual void Awake()
    {
        MonsterBar = GameObject.Find("RawImageMonster");
    }

    void Update()
    {
        // The config is read and parsed on every frame, including after BossCan has been cleared.
        path = Application.persistentDataPath + "/Config/Creature.json";
        jsonString = File.ReadAllText(path);
        Creature creatures = JsonUtility.FromJson<Creature>(jsonString);
        if (GameManagerLevel1.AllMonsterKill && BossCan)
        {
            if (creatures.BosLevel1 == 1)
            {
                BossCan = false;
                BossLevel1.SetActive(true);
                // The bar's x scale is set from this component's MonsterLives, 0.4 by default, as
                // the boss's starting health width.
                MonsterBar.GetComponent<RectTransform>().localScale = new Vector3(MonsterLives, 1f, 1f);
                Character.canRun = false;
                Camera.GetComponent<AudioSource>().enabled = false;
                GetComponent<AudioSource>().enabled = true;
                CameraController.target = BossLevel1.transform;
                StartCoroutine(CharacterTarget(10f));
            }           
        }          
    }
    IEnumerator CharacterTarget(float delay)
    {
        // The camera stays on the boss for a fixed three seconds before returning to the player.
        yield return new WaitForSeconds(3);
        CameraController.target = FindObjectOfType<Character>().transform;
    }
}
