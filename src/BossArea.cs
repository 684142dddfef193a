/*
 * Each frame, reads Creature.json from persistent data. When GameManagerLevel2.AllMonsterKill is
 * set, BossCan is true and the file's BosLevel2 flag is 1, it starts the level-2 boss fight once.
 * It shows the boss, fills the monster bar to 0.4 and stops the character running. It swaps the
 * music from the camera to this object and points the camera at the boss. A coroutine turns the
 * camera back to the Character three seconds later.
 */
using UnityEngine;


public class BossArea : MonoBehaviour
{
    public GameObject MonsterBar;
    public GameObject Camera;

    public GameObject BossLevel2;
    private string path;
    private string file;    //файл json для записи
    private string jsonString;  //строка для записи
    /// <summary>
    /// Static, so after the boss appears once it stays false across scene reloads until code resets
    /// it.
    /// </summary>
    public static bool BossCan = true;
    public float MonsterLives = 0.4f;
    protected virtual void Awake() { 
        MonsterBar = GameObject.Find("RawImageMonster");
    }

    void Update()
    {
        path = Application.persistentDataPath + "/Config/Creature.json"; //путь
        // The file is read every frame, and a missing file throws here.
        jsonString = System.IO.File.ReadAllText(path);
        Creature NewCreature = JsonUtility.FromJson<Creature>(jsonString);
        if(GameManagerLevel2.AllMonsterKill && BossCan && NewCreature.BosLevel2 == 1)
        {
            BossCan = false;
            BossLevel2.SetActive(true);
            MonsterBar.GetComponent<RectTransform>().localScale = new Vector3(MonsterLives, 1, 1);

            Character.canRun = false;
            Camera.GetComponent<AudioSource>().enabled = false;
            GetComponent<AudioSource>().enabled = true;
            
            
            CameraController.target = BossLevel2.transform;
            StartCoroutine(CharacterTarget(10.0f));
            

        }
    }

    /// <summary>
    /// Waits a fixed three seconds before handing the camera back to the first Character found.
    /// </summary>
    System.Collections.IEnumerator CharacterTarget(float delay)
    {
        yield return new WaitForSeconds(3.0f);
        CameraController.target = FindObjectOfType<Character>().transform;


        
    }

    
}
