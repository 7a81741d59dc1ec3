/*
 * Runs the level-select screen. Start unlocks level buttons up to a progress count stored in
 * PlayerPrefs. Each LevelN handler writes LevelNumber and TrackNumber to PlayerPrefs and fills an
 * info panel with the mode, goal, racer count, map and description. race then loads the Game
 * scene. The twelve handlers follow one pattern: levels 1–3 use the classic sprites, 4–6 the
 * knockout sprites, 7–9 the time sprites and 10–12 the one-versus-one sprite, while TrackNumber
 * and the map cycle 1, 2, 3 within each group. The SoundOnOff pref gates each click sound, with 0
 * meaning sound on.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSetting : MonoBehaviour
{
 
    int LevelNumber;
    int lockNumb; 

    int levelNumberDesert;
    int lockNumbDesert;



/// <summary>
/// Level buttons in unlock order. Start makes btn[i] interactable for each i below lockNumb - 1, so
/// the array must hold at least that many entries or the indexing throws.
/// </summary>
public GameObject[] btn;
/// <summary>
/// Lock overlays paired by index with btn; each unlocked index has its overlay hidden, so both
/// arrays need the same order and length.
/// </summary>
public GameObject[] loc;
public AudioSource button;
public AudioSource RaceButton;
/// <summary>
/// Enabled by race so it is showing while the Game scene loads.
/// </summary>
public Canvas loading;
/// <summary>
/// Info panel opened by every LevelN handler and closed by back.
/// </summary>
public GameObject instr;

/// <summary>
/// Shows the race mode; each LevelN handler sets it to one of the four mode sprites below.
/// </summary>
public Image mode;
public Sprite clasmode;
public Sprite knockmode;
public Sprite timemode;
public Sprite onemode;

/// <summary>
/// Goal icon shown beside lapknocktime: laps for classic and one-versus-one, knocks for knockout,
/// time for the timed levels.
/// </summary>
public Image lap;
public Sprite laps;
public Sprite knocks;
public Sprite time;

/// <summary>
/// Goal value text: "1" lap, "5" for knockout, or "01:30" for the timed levels.
/// </summary>
public Text lapknocktime;
public Text racernum;
public Text carname;

/// <summary>
/// Track preview; map1, map2 and map3 match the TrackNumber values 1, 2 and 3 written by the same
/// handler.
/// </summary>
public Image maps;
public Sprite map1;
public Sprite map2;
public Sprite map3;

public Text Descr;






    void Start()
    {
        // Raises the unlock count to the last chosen LevelNumber and never lowers it; a missing
        // key reads as 0. Example: lockNumb 3 and LevelNumber 5 store lockNumb 5, while lockNumb 5
        // and LevelNumber 2 leave it at 5.
        if (PlayerPrefs.GetInt("lockNumb") < PlayerPrefs.GetInt("LevelNumber"))
       {
           
            PlayerPrefs.SetInt("lockNumb",PlayerPrefs.GetInt("LevelNumber"));
        }

        print("lock level " +PlayerPrefs.GetInt("LevelNumber"));
        print("lock "+PlayerPrefs.GetInt("lockNumb"));

        // Unlocks lockNumb - 1 buttons, starting at index 0. Example: lockNumb 4 unlocks btn[0] to
        // btn[2] and hides loc[0] to loc[2], while a count of 0 or 1 unlocks none. Buttons past
        // that keep their scene state.
        for (int i = 0; i < PlayerPrefs.GetInt("lockNumb") - 1; i++) 
        {
            
            btn[i].GetComponent<Button>().interactable=true;

            loc[i].SetActive(false);
             
        }

       // Resets the winning pref to 0 each time this screen starts.
       PlayerPrefs.SetInt("winning", 0);

       
    }

    void Update()
    {
        // Runs every frame, so carname follows BusNumber as soon as it changes. Values other than
        // 0 through 4 leave the previous text in place.
        if (PlayerPrefs.GetInt("BusNumber") == 0)
        {
            carname.text = "Mercedes";
        }
        else if (PlayerPrefs.GetInt("BusNumber") == 1)
        {
            carname.text = "Shubert";
        }

        else if (PlayerPrefs.GetInt("BusNumber") == 2)
        {
            carname.text = "Jafeerson";
        }

        else if (PlayerPrefs.GetInt("BusNumber") == 3)
        {
            carname.text = "Lassiter";
        }


        else if (PlayerPrefs.GetInt("BusNumber") == 4)
        {
            carname.text = "SmithCoupe";
        }

    }

    //1
    public void Level1()
    {
        // A SoundOnOff of 0 means sound on, so the click plays only then; a missing key also reads
        // as 0.
        if ((PlayerPrefs.GetInt("SoundOnOff")) == 0)
        {
            button.Play();
        }


        // Stores the selection right away. race writes neither key, so the last handler pressed
        // decides what remains in PlayerPrefs when Game loads.
        PlayerPrefs.SetInt("LevelNumber", 1);
        PlayerPrefs.SetInt("TrackNumber", 1);
        // Opens the info panel; the lines below fill it for a classic race on track 1.
        instr.SetActive(true);

        mode.sprite = clasmode;
        lap.sprite = laps;
        lapknocktime.text ="1";
        racernum.text = "6";
        maps.sprite = map1;
        Descr.text = "Classic is the usual race mode, where the player races against a number of other racers try to cross the finish line first and the number of racers are always 6.";
    }


    //2
     public void Level2()
    {
        if ((PlayerPrefs.GetInt("SoundOnOff")) == 0)
        {
            button.Play();
        }

        PlayerPrefs.SetInt("LevelNumber", 2);
        PlayerPrefs.SetInt("TrackNumber", 2);
        instr.SetActive(true);

        mode.sprite = clasmode;
        lap.sprite = laps;
        lapknocktime.text = "1";
        racernum.text = "6";
        maps.sprite = map2;
        Descr.text = "Classic is the usual race mode, where the player races against a number of other racers try to cross the finish line first and the number of racers are always 6.";

    }

    

    //3
     public void Level3()
    {
        if ((PlayerPrefs.GetInt("SoundOnOff")) == 0)
        {
            button.Play();
        }
        PlayerPrefs.SetInt("LevelNumber", 3);
        PlayerPrefs.SetInt("TrackNumber", 3);
        instr.SetActive(true);
 
        mode.sprite = clasmode;
        lap.sprite = laps;
        lapknocktime.text = "1";
        racernum.text = "6";
        maps.sprite = map3;
        Descr.text = "Classic is the usual race mode, where the player races against a number of other racers try to cross the finish line first and the number of racers are always 6.";
    }



    //4
    public void Level4()
    {
        if ((PlayerPrefs.GetInt("SoundOnOff")) == 0)
        {
            button.Play();
        }
        // Knockout levels reuse TrackNumber 1 to 3, so only LevelNumber tells level 4 apart from
        // level 1.
        PlayerPrefs.SetInt("LevelNumber", 4);
        PlayerPrefs.SetInt("TrackNumber", 1);
        instr.SetActive(true);

        mode.sprite = knockmode;
        lap.sprite = knocks;
        // Five knocks is the goal shown for each knockout level, 4 to 6.
        lapknocktime.text = "5";
        racernum.text = "6";
        maps.sprite = map1;
        Descr.text = "In Elimination mode, the player faces off against other racer. The targets are other cars that are traveling the track. The event ends when the Player runs out or the maximum number of Checkpoints has been achieved.";
    }


    //5
    public void Level5()
    {
        if ((PlayerPrefs.GetInt("SoundOnOff")) == 0)
        {
            button.Play();
        }
        PlayerPrefs.SetInt("LevelNumber", 5);
        PlayerPrefs.SetInt("TrackNumber", 2);
        instr.SetActive(true);

        mode.sprite = knockmode;
        lap.sprite = knocks;
        lapknocktime.text = "5";
        racernum.text = "6";
        maps.sprite = map2;
        Descr.text = "In Elimination mode, the player faces off against other racer. The targets are other cars that are traveling the track. The event ends when the Player runs out or the maximum number of Checkpoints has been achieved.";
    }


    //6
     public void Level6()
    {
        if ((PlayerPrefs.GetInt("SoundOnOff")) == 0)
        {
            button.Play();
        }
        PlayerPrefs.SetInt("LevelNumber", 6);
        PlayerPrefs.SetInt("TrackNumber", 3);
        instr.SetActive(true);

        mode.sprite = knockmode;
        lap.sprite = knocks;
        lapknocktime.text = "5";
        racernum.text = "6";
        maps.sprite = map3;
        Descr.text = "In Elimination mode, the player faces off against other racer. The targets are other cars that are traveling the track. The event ends when the Player runs out or the maximum number of Checkpoints has been achieved.";
    }


      //7
      public void Level7()
      {
          if ((PlayerPrefs.GetInt("SoundOnOff")) == 0)
        {
            button.Play();
        }
          PlayerPrefs.SetInt("LevelNumber", 7);
          PlayerPrefs.SetInt("TrackNumber", 1);
          instr.SetActive(true);

          mode.sprite = timemode;
          lap.sprite = time;
          // Shown as minutes and seconds; each timed level, 7 to 9, displays the same value.
          lapknocktime.text = "01:30";
          racernum.text = "6";
          maps.sprite = map1;
          Descr.text = "In Time Trail mode, Track is on for 100 Seconds, where the player races against a number of other racers. Try to cross the finish line first.";
      }



      //8
      public void Level8()
      {
          if ((PlayerPrefs.GetInt("SoundOnOff")) == 0)
        {
            button.Play();
        }
          PlayerPrefs.SetInt("LevelNumber", 8);
          PlayerPrefs.SetInt("TrackNumber", 2);
          instr.SetActive(true);

          mode.sprite = timemode;
          lap.sprite = time;
          lapknocktime.text = "01:30";
          racernum.text = "6";
          maps.sprite = map2;
          Descr.text = "In Time Trail mode, Track is on for 100 Seconds, where the player races against a number of other racers. Try to cross the finish line first.";
      }
            

          

    //9
      public void Level9()
      {
          if ((PlayerPrefs.GetInt("SoundOnOff")) == 0)
        {
            button.Play();
        }
          PlayerPrefs.SetInt("LevelNumber", 9);
          PlayerPrefs.SetInt("TrackNumber", 3);
          instr.SetActive(true);

          mode.sprite = timemode;
          lap.sprite = time;
          lapknocktime.text = "01:30";
          racernum.text = "6";
          maps.sprite = map3;
          Descr.text = "In Time Trail mode, Track is on for 100 Seconds, where the player races against a number of other racers. Try to cross the finish line first.";
      }
            


        //10
      public void Level10()
      {
          if ((PlayerPrefs.GetInt("SoundOnOff")) == 0)
        {
            button.Play();
        }
          PlayerPrefs.SetInt("LevelNumber", 10);
          PlayerPrefs.SetInt("TrackNumber", 1);
          instr.SetActive(true);

          // One-versus-one keeps the classic laps icon and value. Only the mode sprite, map cycle
          // and description differ from levels 1 to 3.
          mode.sprite = onemode;
          lap.sprite = laps;
          lapknocktime.text = "1";
          // racernum stays "6" here as in every other level.
          racernum.text = "6";
          maps.sprite = map1;
          Descr.text = "One Versus One is exactly the same as Classic, except that the player faces off against just one racer using a different car. Try to cross the finish line first.";
      }



     //11
      public void Level11()
      {
          if ((PlayerPrefs.GetInt("SoundOnOff")) == 0)
        {
            button.Play();
        }
          PlayerPrefs.SetInt("LevelNumber", 11);
          PlayerPrefs.SetInt("TrackNumber", 2);
          instr.SetActive(true);

          mode.sprite = onemode;
          lap.sprite = laps;
          lapknocktime.text = "1";
          racernum.text = "6";
          maps.sprite = map2;
          Descr.text = "One Versus One is exactly the same as Classic, except that the player faces off against just one racer using a different car. Try to cross the finish line first.";
      }
            



     //12
      public void Level12()
      {
          if ((PlayerPrefs.GetInt("SoundOnOff")) == 0)
        {
            button.Play();
        }
          // 12 is the highest LevelNumber any handler writes, so Start can raise lockNumb to at
          // most 12 through this path.
          PlayerPrefs.SetInt("LevelNumber", 12);
          PlayerPrefs.SetInt("TrackNumber", 3);
          instr.SetActive(true);

          mode.sprite = onemode;
          lap.sprite = laps;
          lapknocktime.text = "1";
          racernum.text = "6";
          maps.sprite = map3;
          Descr.text = "One Versus One is exactly the same as Classic, except that the player faces off against just one racer using a different car. Try to cross the finish line first.";
      }
            


   

    public void race()
    {

        if ((PlayerPrefs.GetInt("SoundOnOff")) == 0)
        {
            // The race button has its own sound, still gated by SoundOnOff.
            RaceButton.Play();
        }
         
        // Enabled before the load call so the loading canvas is up while Game loads.
        loading.enabled = true;
        Application.LoadLevel("Game");
    }


    public void back()
    {
        if ((PlayerPrefs.GetInt("SoundOnOff")) == 0)
        {
            button.Play();
        }
        // Closes the panel without touching LevelNumber or TrackNumber, so the last selection
        // stays stored.
        instr.SetActive(false);
    }

}
