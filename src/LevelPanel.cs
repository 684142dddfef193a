/*
 * Fills three UI Text fields once at start: the saved Score and MonsterCount, or 0 if missing, and
 * the static Character.lives. They do not refresh later.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelPanel : MonoBehaviour
{
    public GameObject Score;
    public GameObject Monsters;
    public GameObject Lives;

    // Start is called before the first frame update
    void Start()
    {
        Score.GetComponent<Text>().text = PlayerPrefs.GetInt("Score", 0).ToString();
        Monsters.GetComponent<Text>().text = PlayerPrefs.GetInt("MonsterCount", 0).ToString();
        Lives.GetComponent<Text>().text = Character.lives.ToString();
    }
}
