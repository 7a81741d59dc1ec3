/*
 * Runs one level of a vehicle game. It reads the saved LevelNumber from PlayerPrefs to pick a
 * countdown, ticks it each frame and shows it as mm:ss. It fails the level when time runs out or
 * the vehicle touches a "gameend" or "TrafficCar" object. Tagged trigger zones advance objectives
 * such as picking up and dropping animals, stacks or bags, but only while the RCC_CarControllerV3
 * on the same object reports a speed below 1; faster contact shows a warning instead. Success goes
 * through EndCanWin, which saves the next LevelNumber and shows the shared end canvas in its win
 * state. Both outcomes mute audio and try once per scene to show an interstitial ad, and reward12
 * resumes a failed level with a fresh countdown.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class GamePoint : MonoBehaviour {

    /// <summary>
    /// One canvas serves both outcomes; EndCan and WinCan enable it and pick the failed or complete
    /// image and the try or next button.
    /// </summary>
    public Canvas EndCanvas;
    public GameObject[] lvlcube;
    private Renderer rendering;

    public Text timing;

    /// <summary>
    /// Seconds left in the level. Start and reward12 set it from the level number, Update subtracts
    /// frame time, and reaching 0 or below ends the level as failed.
    /// </summary>
    private float timer;


    private int minutes;

    private int seconds;


    private bool rendererHidden;

    /// <summary>
    /// While true, Update adds frame time to timeincr; it is set on the EndBox win and cleared
    /// again in EndCanWin.
    /// </summary>
    private bool TimerBool;

    private float timeincr;



    public GameObject tryBtn;
    public GameObject nextBtn;


    public GameObject imageFailed;
    public GameObject imageComplete;


    public GameObject badMoveTxt;

    /// <summary>
    /// Set by the first EndCan or WinCan call so later calls in the same scene skip the ad block;
    /// only Start clears it.
    /// </summary>
    private bool Ads;


    public GameObject trally;

    public GameObject harvestor;

    public GameObject part1;
    public GameObject part2;
    public GameObject part3;
    public GameObject part4;
    public GameObject part5;
    public GameObject part6;
    public GameObject part11;
    public GameObject part22;
    public GameObject part33;
    public GameObject part44;
    public GameObject part55;
    public GameObject part66;



    /// <summary>
    /// Shown while the vehicle is inside a "hartub" trigger, and hidden on leaving it or after
    /// hartub12 runs.
    /// </summary>
    public GameObject attchbtn;


    public GameObject harverteron;
    public GameObject harvesteroff;




    public GameObject animals;
    public GameObject animals2;
    public GameObject animals1;
    public GameObject animals12;
    public GameObject animals3;
    public GameObject animals33;


    public GameObject lvl5cam;

    public GameObject lvl14cam;

    public GameObject lvl20cam;


    public GameObject lvl8;
    public GameObject lvl8stack;


    public GameObject lvl8cam;

    public GameObject lvl17cam;


    public GameObject lvl10;
    public GameObject lvlbags;

    public GameObject lvl10cubes;

    public GameObject lvl19cubes;

    public GameObject lvl19;


    public GameObject tractortrally;

    public GameObject rcccam3;


    public GameObject rccanvas;


    public GameObject secondhalf;


    public GameObject rcccam1;


    public GameObject lvl19pile;
    // Use this for initialization
    void Start()
    {
          // Removes the AdMob banner and the two native banners by their ids before play starts.
          admob.Admob.Instance().removeBanner("defaultBanner");
        attchbtn.SetActive(false);
        admob.Admob.Instance().removeNativeBanner("Native2");
        admob.Admob.Instance().removeNativeBanner("Native3");
        Invoke("canvason", 2);
        print("leeeeeeee" + PlayerPrefs.GetInt("LevelNumber"));

        // Countdown length per level in seconds, e.g. 150 for level 1 shows as 02:30. A
        // LevelNumber outside 1–20 matches no branch, so timer keeps its default of 0.
        if (PlayerPrefs.GetInt("LevelNumber") == 1)
        {

            timer = 150;
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 2)
        {

            timer = 120;
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 3)
        {

            timer = 200;
        }

        else if (PlayerPrefs.GetInt("LevelNumber") == 4)
        {

            timer = 150;
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 5)
        {

            timer = 210;
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 6)
        {

            timer = 120;
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 7)
        {

            timer = 120;
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 8)
        {

            timer = 210;
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 9)
        {

            timer = 300;
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 10)
        {

            timer = 210;
        }
       else  if (PlayerPrefs.GetInt("LevelNumber") == 11)
        {

            timer = 120;
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 12)
        {

            timer = 200;
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 13)
        {

            timer = 150;
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 14)
        {

            timer = 210;
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 15)
        {

            timer = 120;
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 16)
        {

            timer = 120;
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 17)
        {

            timer = 210;
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 18)
        {

            timer = 500;
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 19)
        {

            timer = 210;
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 20)
        {

            timer = 210;
        }
        
        




        badMoveTxt.SetActive(false);


        Ads = false;
    }



    void canvason()
    {
    }

    // Update is called once per frame
    void Update()
    {

        // Minutes and seconds both truncate toward zero: with 150 s left, 150/60 = 2.5 gives 2 and
        // 150 % 60 = 30, shown "02:30"; with 59.7 s left it shows "00:59".
        timer -= Time.deltaTime;
        minutes = (int)(timer / 60);
        seconds = (int)(timer % 60);
        timing.text = minutes.ToString("00") + ":" + seconds.ToString("00");


        if (TimerBool)
        {
            timeincr += Time.deltaTime;
        }



        // Every branch for levels 1–20 makes the same check. Once timer reaches 0, EndCan runs
        // again on each later frame while this component stays enabled; its Ads flag keeps that to
        // one ad.
        if (PlayerPrefs.GetInt("LevelNumber") == 1)
        {
            if (timer <= 0)
            {
                EndCan();

            }

        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 2)
        {
            if (timer <= 0)
            {
                EndCan();

            }

        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 3)
        {
            if (timer <= 0)
            {
                EndCan();

            }

        }

        else if (PlayerPrefs.GetInt("LevelNumber") == 4)
        {
            if (timer <= 0)
            {
                EndCan();

            }

        }


        else if (PlayerPrefs.GetInt("LevelNumber") == 5)
        {
            if (timer <= 0)
            {
                EndCan();

            }

        }

        else if (PlayerPrefs.GetInt("LevelNumber") == 6)
        {
            if (timer <= 0)
            {
                EndCan();

            }

        }

        else if (PlayerPrefs.GetInt("LevelNumber") == 7)
        {
            if (timer <= 0)
            {
                EndCan();

            }

        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 8)
        {



            if (timer <= 0)
            {
                EndCan();

            }

        }

        else if (PlayerPrefs.GetInt("LevelNumber") == 9)
        {
            if (timer <= 0)
            {
                EndCan();

            }

        }

        else if (PlayerPrefs.GetInt("LevelNumber") == 10)
        {
            if (timer <= 0)
            {
                EndCan();

            }

        }


        else if (PlayerPrefs.GetInt("LevelNumber") == 11)
        {
            if (timer <= 0)
            {
                EndCan();

            }

        }

        else if (PlayerPrefs.GetInt("LevelNumber") == 12)
        {
            if (timer <= 0)
            {
                EndCan();

            }

        }

        else if (PlayerPrefs.GetInt("LevelNumber") == 13)
        {
            if (timer <= 0)
            {
                EndCan();

            }

        }

        else if (PlayerPrefs.GetInt("LevelNumber") == 14)
        {
            if (timer <= 0)
            {
                EndCan();

            }

        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 15)
        {
            if (timer <= 0)
            {
                EndCan();

            }

        }

        else if (PlayerPrefs.GetInt("LevelNumber") == 16)
        {
            if (timer <= 0)
            {
                EndCan();

            }

        }

        else if (PlayerPrefs.GetInt("LevelNumber") == 17)
        {
            if (timer <= 0)
            {
                EndCan();

            }

        }

        else if (PlayerPrefs.GetInt("LevelNumber") == 18)
        {
            if (timer <= 0)
            {
                EndCan();

            }

        }

        else if (PlayerPrefs.GetInt("LevelNumber") == 19)
        {
            if (timer <= 0)
            {
                EndCan();

            }

        }

        else if (PlayerPrefs.GetInt("LevelNumber") == 20)
        {

            if (timer <= 0)
            {
                EndCan();

            }

        }
    


    
    }

    /// <summary>
    /// Hitting a solid "gameend" or "TrafficCar" object fails the level at once, at any speed.
    /// </summary>
    void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag == "gameend")
        {
            EndCan();
        }


        else if (other.gameObject.tag == "TrafficCar")
        {
            EndCan();
        }
    }


    /// <summary>
    /// Scheduled 2 seconds after each bad-move warning to hide the text again.
    /// </summary>
    void badmov()
    {

        badMoveTxt.SetActive(false);

    }

    /// <summary>
    /// Shows the failed state and mutes all audio. On the first call the ad order is: Heyzap
    /// interstitial if available, else Unity Ads if ready, else a ready AdMob interstitial, which
    /// is shown and a new one requested. With none ready nothing shows, but Ads is still set, so no
    /// later call in this scene retries.
    /// </summary>
    public void EndCan()
    {
        EndCanvas.enabled = true;
        tryBtn.SetActive(true);
        nextBtn.SetActive(false);

        imageFailed.SetActive(true);
        imageComplete.SetActive(false);

        AudioListener.volume = 0;


        if (!Ads)
        {
            if (Heyzap.HZInterstitialAd.IsAvailable())
            {
                Heyzap.HZInterstitialAd.Fetch();
                Heyzap.HZInterstitialAd.Show();

            }

            else
                if (Advertisement.IsReady())
                {
                    Advertisement.Show();
                }

                else if (admob.Admob.Instance().isInterstitialReady()) {
                admob.Admob.Instance().showInterstitial();
                                admob.Admob.Instance().loadInterstitial();
                }

            Ads = true;
        }








    }

    /// <summary>
    /// Win counterpart of EndCan with a different ad order: Unity Ads, then a ready AdMob
    /// interstitial, and otherwise a StartApp ad loaded and shown on the spot. Because Ads is
    /// shared, an earlier EndCan in the same scene suppresses this ad.
    /// </summary>
    void WinCan()
    {
        EndCanvas.enabled = true;
        tryBtn.SetActive(false);
        nextBtn.SetActive(true);

        imageFailed.SetActive(false);
        imageComplete.SetActive(true);
        AudioListener.volume = 0;

        if (!Ads)
        {

            if (Advertisement.IsReady())
            {
                Advertisement.Show();
            }
            else if (admob.Admob.Instance().isInterstitialReady()) {
                                admob.Admob.Instance().showInterstitial();
                                        admob.Admob.Instance().loadInterstitial();
            }
                else {
                StartApp.StartAppWrapper.loadAd();
                StartApp.StartAppWrapper.showAd();
            }

            Ads = true;
        }



    }

    /// <summary>
    /// Below level 20 it saves LevelNumber + 1 before WinCan, so anything reading LevelNumber
    /// afterwards, Start included, sees the next level; e.g. 7 becomes 8. At level 20 it shows no
    /// canvas and loads "playscreen" after 2 seconds. A value above 20 changes nothing here but
    /// still stops the countdown.
    /// </summary>
    public void EndCanWin()
    {



        if (PlayerPrefs.GetInt("LevelNumber") < 20)
        {



            PlayerPrefs.SetInt("LevelNumber", PlayerPrefs.GetInt("LevelNumber") + 1);



            WinCan();

        



        }

        else if (PlayerPrefs.GetInt("LevelNumber") == 20)
        {

            Invoke("lastLevel", 2);

        }







        // Cleared so timeincr stops growing after an EndBox finish.
        TimerBool = false;
        // The level is won: the countdown stops here, so it can't run out behind the win canvas.
        enabled = false;


    }


    void trashclear()
    {  
    }

    /// <summary>
    /// Flips the renderer between hidden and shown on each call, using rendererHidden to remember
    /// which state it set last.
    /// </summary>
    void showGogo()
    {




        if (!rendererHidden)
        {
            rendering.enabled = false;
            rendererHidden = true;
        }

        else
        {
            rendering.enabled = true;
            rendererHidden = false;
        }


    }
    /// <summary>
    /// Pairs with the "hartub" case in OnTriggerEnter, so the attach button is offered only while
    /// the vehicle overlaps that zone.
    /// </summary>
    void OnTriggerExit(Collider other)
    {

        if (other.gameObject.tag == "hartub")
        {
            attchbtn.SetActive(false);
        }
    }
    /// <summary>
    /// Swaps part11 for part1, shows harvesteroff and hides the attach button; it reappears only
    /// when a "hartub" zone is entered again.
    /// </summary>
    public void hartub12()

    {
        part11.SetActive(false);
        part1.SetActive(true);
        harvesteroff.SetActive(true);
        attchbtn.SetActive(false);
    }


    /// <summary>
    /// Same swap as hartub12 for part22 and part2, without touching the attach button.
    /// </summary>
    public void trally12()
    {
        part22.SetActive(false);
        part2.SetActive(true);


    }
    /// <summary>
    /// Entry events fire once per overlap and ignore speed, unlike OnTriggerStay. "aim" and "aim1"
    /// markers are only switched off, so they are not hit again.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {

        if (other.gameObject.tag == "gameend")
        {
            EndCan();
        }


        else if (other.gameObject.tag == "aim")
        {

            other.gameObject.SetActive(false);



        }
        else if (other.gameObject.tag == "aim1")
        {

            other.gameObject.SetActive(false);

        }

        else if (other.gameObject.tag == "on")
        {

            harverteron.SetActive(true);
        }




        else if (other.gameObject.tag == "hartub")

        {




            attchbtn.SetActive(true);

        }




    }

    /// <summary>
    /// Objective triggers count only while the vehicle is nearly stopped: speed below 1 on an
    /// RCC_CarControllerV3 that must sit on this same object.
    /// </summary>
    void OnTriggerStay(Collider other)
    {
      if(this.gameObject.GetComponent<RCC_CarControllerV3>().speed < 1f)
      {
 if (other.gameObject.tag == "gamecomplete")
 {
     // Win 1 second later. Here and in the zones below, the zone is deactivated in the same call,
     // so this per-physics-step callback queues only one EndCanWin.
     Invoke("EndCanWin", 1);
                other.gameObject.SetActive(false);
            }

            else
        if (other.gameObject.tag == "pile")
        {
                // "pile" enables the same lvl19cubes and lvl10cubes sets that "bag1" does, plus
                // lvl19pile, which "bag1out" later hides.
                other.gameObject.SetActive(false);
                lvl19pile.SetActive(true);
                lvl19cubes.SetActive(true);
                lvl10cubes.SetActive(true);
            }


            

            else if (other.gameObject.tag == "EndBox")
            {



                Debug.Log("WinCan");

                // EndBox wins at once; EndCanWin runs through Invoke with no delay rather than
                // inside this physics callback.
                TimerBool = true;
                Invoke("EndCanWin", 0f);

                other.gameObject.SetActive(false);



            }



            else if (other.gameObject.tag == "animal")
            {

                // Pick-up and drop zones follow one pattern: pick-up swaps which animal objects
                // are visible, and the matching drop hides the set shown at pick-up, turns on a
                // level camera and wins after 5 seconds. "animal" pairs with "animaldrop"
                // (lvl5cam), "animal1" with "animaldrop1" (lvl14cam), and "animal22" with
                // "animaldrop22" (lvl20cam).
                Debug.Log("animal");


                other.gameObject.SetActive(false);

                animals.SetActive(true);
                animals2.SetActive(false);




            }


            else if (other.gameObject.tag == "animaldrop")
            {

                Debug.Log("animal");


                other.gameObject.SetActive(false);

                animals.SetActive(false);



                lvl5cam.SetActive(true);
                Invoke("EndCanWin", 5);





            }

     else if (other.gameObject.tag == "animal1")
            {

                Debug.Log("animal");


                other.gameObject.SetActive(false);

                animals1.SetActive(true);
                animals12.SetActive(false);




            }


            else if (other.gameObject.tag == "animaldrop1")
            {

                Debug.Log("animal");


                other.gameObject.SetActive(false);

                animals1.SetActive(false);



                lvl14cam.SetActive(true);
                Invoke("EndCanWin", 5);





            }






         else if (other.gameObject.tag == "animal22")
            {

                Debug.Log("animal");


                other.gameObject.SetActive(false);

                animals3.SetActive(true);
                animals33.SetActive(false);




            }


            else if (other.gameObject.tag == "animaldrop22")
            {

                Debug.Log("animal");


                other.gameObject.SetActive(false);

                animals3.SetActive(false);



                lvl20cam.SetActive(true);
                Invoke("EndCanWin", 5);





            }



            else if (other.gameObject.tag == "stack")
            {




                // "stack" then "stackdrop" follow the same pick-up and drop pattern with lvl8 and
                // lvl8stack; the drop turns on both lvl8cam and lvl17cam.
                other.gameObject.SetActive(false);


                lvl8.SetActive(true);
                lvl8stack.SetActive(false);


            }


            else if (other.gameObject.tag == "stackdrop")
            {




                other.gameObject.SetActive(false);



                lvl8.SetActive(false);

                lvl8cam.SetActive(true);
                lvl17cam.SetActive(true);

                Invoke("EndCanWin", 5);





            }

        else if (other.gameObject.tag == "lvl9cube")
            {
              // Deactivating this vehicle's own GameObject stops this component's Update and
              // physics callbacks. The remaining lines of this call still run, handing play to
              // tractortrally, with rcccam3 in place of rcccam1 and secondhalf shown.
              this.gameObject.SetActive(false);
                other.gameObject.SetActive(false);





                tractortrally.SetActive(true);


                rcccam3.SetActive(true);



                secondhalf.SetActive(true);


                rcccam1.SetActive(false);





            }


            else if (other.gameObject.tag == "bag1")
            {




                // "bag1" shows lvlbags and the lvl19cubes and lvl10cubes sets; "bag1out" then
                // hides lvlbags and lvl19pile, shows lvl19 and lvl10, and wins after 5 seconds.
                other.gameObject.SetActive(false);


                lvlbags.SetActive(true);

                lvl19cubes.SetActive(true);
                lvl10cubes.SetActive(true);




            }


            else if (other.gameObject.tag == "bag1out")
            {


                other.gameObject.SetActive(false);


                lvlbags.SetActive(false);

                lvl19.SetActive(true);
                Invoke("EndCanWin", 5);
                lvl10.SetActive(true);
                lvl19pile.SetActive(false);




            }
      }
      else
      {
        // Moving at speed 1 or more through an objective zone shows the bad-move text. These are
        // separate ifs, and "gamecomplete", "EndBox" and "pile" are not listed, so those zones
        // give no warning. While the vehicle keeps moving inside a listed zone, the text is
        // re-shown each physics step and each call queues its own badmov, so it clears about 2
        // seconds after the last such step.
        if (other.gameObject.tag == "animal")
            {
                badMoveTxt.SetActive(true);

                Invoke("badmov", 2);
            }


             if (other.gameObject.tag == "bag1out")
            {
                badMoveTxt.SetActive(true);

                Invoke("badmov", 2);
            }

             if (other.gameObject.tag == "bag1")
            {
                badMoveTxt.SetActive(true);

                Invoke("badmov", 2);
            }


            if (other.gameObject.tag == "lvl9cube")
            {
                badMoveTxt.SetActive(true);

                Invoke("badmov", 2);
            }

            if (other.gameObject.tag == "stack")
            {
                badMoveTxt.SetActive(true);

                Invoke("badmov", 2);
            }

                  if (other.gameObject.tag == "stackdrop")
            {
                badMoveTxt.SetActive(true);

                Invoke("badmov", 2);
            }
 if (other.gameObject.tag == "animaldrop22")
            {
                badMoveTxt.SetActive(true);

                Invoke("badmov", 2);
            }



             if (other.gameObject.tag == "animal22")
            {
                badMoveTxt.SetActive(true);

                Invoke("badmov", 2);
            }

             if (other.gameObject.tag == "animaldrop1")
            {
                badMoveTxt.SetActive(true);

                Invoke("badmov", 2);
            }
             if (other.gameObject.tag == "animaldrop")
            {
                badMoveTxt.SetActive(true);

                Invoke("badmov", 2);
            }


             if (other.gameObject.tag == "animal1")
            {
                badMoveTxt.SetActive(true);

                Invoke("badmov", 2);
            }




      }
 


    }

    /// <summary>
    /// Reached from EndCanWin at level 20, 2 seconds after the final win.
    /// </summary>
    void lastLevel()
    {
        Application.LoadLevel("playscreen");
    }

   /// <summary>
   /// Resumes a failed level: restores time scale and sound, hides the end canvas and sets a
   /// countdown that differs from Start's. For example, level 4 starts at 150 s but resumes at 211
   /// (03:31). A failure leaves this component enabled, so Update counts down from the new value.
   /// Ads stays set, so a later failure shows no further ad.
   /// </summary>
   public  void reward12()
    {
        Time.timeScale = 1;
        AudioListener.volume = 1;


        EndCanvas.enabled = false;



        if (PlayerPrefs.GetInt("LevelNumber") == 1)
        {




            timer = 151;
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 2)
        {
            timer = 151;

        }

        else if (PlayerPrefs.GetInt("LevelNumber") == 3)
        {

            timer = 151;
        }

      else  if (PlayerPrefs.GetInt("LevelNumber") == 4)
        {

            timer = 211;
        }
     else   if (PlayerPrefs.GetInt("LevelNumber") == 5)
        {

            timer = 151;
        }
       else if (PlayerPrefs.GetInt("LevelNumber") == 6)
        {

            timer = 151;
        }
       else  if (PlayerPrefs.GetInt("LevelNumber") == 7)
        {

            timer = 151;
        }
       else  if (PlayerPrefs.GetInt("LevelNumber") == 8)
        {

            timer = 211;
        }

        else if (PlayerPrefs.GetInt("LevelNumber") == 9)
        {

            timer = 151;
        }
       else  if (PlayerPrefs.GetInt("LevelNumber") == 10)
        {

            timer = 151;
        }
       else  if (PlayerPrefs.GetInt("LevelNumber") == 11)
        {

            timer = 151;
        }
       else  if (PlayerPrefs.GetInt("LevelNumber") == 12)
        {

            timer = 211;
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 13)
        {

            timer = 151;
        }
       else  if (PlayerPrefs.GetInt("LevelNumber") == 14)
        {

            timer = 151;
        }
      else   if (PlayerPrefs.GetInt("LevelNumber") == 15)
        {

            timer = 151;
        }
      else   if (PlayerPrefs.GetInt("LevelNumber") == 16)
        {

            timer = 211;
        }
       else  if (PlayerPrefs.GetInt("LevelNumber") == 17)
        {

            timer = 151;
        }
       else  if (PlayerPrefs.GetInt("LevelNumber") == 18)
        {

            timer = 151;
        }

        else if (PlayerPrefs.GetInt("LevelNumber") == 19)
        {

            timer = 151;
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 20)
        {

            timer = 271;
        }

    }
}
