/*
 * Picks the instruction sprite for kltimage from the saved LevelNumber when the scene starts:
 * levels 1–3 and 10–12 get lap, 4–6 knock, and 7–9 time.
 */
using UnityEngine;
using UnityEngine.UI;
public class LevelInstr : MonoBehaviour
{

    public Image kltimage;

    public Sprite knock;
    public Sprite lap;
    public Sprite time;


    // Use this for initialization
    void Start()
    {
        print(" level Nu  " + PlayerPrefs.GetInt("LevelNumber"));
        // Any other value, including 13 and above or an unset key, which reads as 0, matches no
        // branch and leaves the sprite as set in the scene.
        if (PlayerPrefs.GetInt("LevelNumber") == 1 ||
            PlayerPrefs.GetInt("LevelNumber") == 2 || PlayerPrefs.GetInt("LevelNumber") == 3)
        {

            kltimage.sprite = lap;


        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 4 || PlayerPrefs.GetInt("LevelNumber") == 5 || PlayerPrefs.GetInt("LevelNumber") == 6)
        {

            kltimage.sprite = knock;

        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 7|| PlayerPrefs.GetInt("LevelNumber") == 8|| PlayerPrefs.GetInt("LevelNumber") == 9)

        {


            kltimage.sprite = time;

        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 10 || PlayerPrefs.GetInt("LevelNumber") == 11||PlayerPrefs.GetInt("LevelNumber") == 12)

        {


            kltimage.sprite = lap;
        }

    }

}
