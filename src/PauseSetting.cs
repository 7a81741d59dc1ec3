/*
 * Handles pause, the quit prompt and the scene-exit buttons during a race. Escape and pause slow
 * Time.timeScale to a tiny nonzero value, show a canvas and show ads. Resume, NoBtn and Restart
 * set timeScale and volume back to 1 and remove both native banners. NextButton, MainMenu and
 * YesBtn load other scenes, and each first sets DestroyBackground to 1. NextButton also raises the
 * static levelbool, which PlayScreen.Start reads to open the level canvas directly.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SocialPlatforms;
using UnityEngine.Advertisements;
using UnityEngine.UI;



public class PauseSetting : MonoBehaviour {

   
	public Canvas RCCCanvas;
    public Canvas pauseCanvas;
    public Canvas QuitCanvas;
    /// <summary>
    /// Static so it survives the scene load in NextButton; PlayScreen.Start reads it and sets it
    /// back to false.
    /// </summary>
    public static bool levelbool = false;
    public AudioSource button;



    void Update()
    {
        
        // GetKey is true on every frame the key is held, so this block and its ad calls run on
        // each such frame rather than once per press.
        if (Input.GetKey("escape"))
        {
			// Near-zero rather than zero timeScale; NoBtn puts it back to 1 and hides QuitCanvas.
			Time.timeScale=0.0000001f;
            QuitCanvas.enabled = true;
            
            //show native banner
            admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280, 250), admob.AdPosition.BOTTOM_RIGHT, 0, "YOUR_ADMOB_NATIVE_AD_UNIT_ID", "Native3");
            
           //show banner
            admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0, "defaultBanner");
           
            //show interstitial

            if (admob.Admob.Instance().isInterstitialReady())
            {
                admob.Admob.Instance().showInterstitial();
                admob.Admob.Instance().loadInterstitial();
            }
            else
            {
                StartApp.StartAppWrapper.loadAd();
                StartApp.StartAppWrapper.showAd();


            }
        }

    }
    /// <summary>
    /// Resets the volume that pause sets to 0 and removes both native banners on entering the
    /// scene.
    /// </summary>
    void Start()
    {
        AudioListener.volume = 1;
        admob.Admob.Instance().removeNativeBanner("Native2");
        admob.Admob.Instance().removeNativeBanner("Native3");
    }

    public void pause()
    {
        // Shows at most one ad: a Unity Ads ad if one is ready, else a Heyzap interstitial if one
        // is available.
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
        else if (Heyzap.HZInterstitialAd.IsAvailable())
        {
            Heyzap.HZInterstitialAd.Fetch();
            Heyzap.HZInterstitialAd.Show();
        }

        
        button.Play();
        AudioListener.volume = 0;

        if ((PlayerPrefs.GetInt("SoundOnOff")) == 0)
        {
            button.Play();
        }
        // Slows time as the escape path does; Resume and Restart restore it to 1.
        Time.timeScale = 0.000001F;
        pauseCanvas.enabled = true;
    }
    public void Restart()
    {
       button.Play();
       AudioListener.volume=1;
       Time.timeScale = 1;
       // Reloads the current scene; timeScale is reset first so the reloaded scene runs at normal
       // speed.
       Application.LoadLevel(Application.loadedLevel);
       admob.Admob.Instance().removeNativeBanner("Native2");
       admob.Admob.Instance().removeNativeBanner("Native3");
    
    }
  
    public void Resume()
    {
        
        button.Play();
        AudioListener.volume = 1;
        Time.timeScale = 1;
        pauseCanvas.enabled = false;
        admob.Admob.Instance().removeNativeBanner("Native2");
        admob.Admob.Instance().removeNativeBanner("Native3");
    }

    public void NextButton()
    {
        button.Play();
        Time.timeScale = 1;
        Application.LoadLevel("playscreen");
        // LoadLevel takes effect at the end of the frame and statics survive it, so setting the
        // flag after the call still reaches PlayScreen.Start.
        PauseSetting.levelbool = true;
        PlayerPrefs.SetInt("DestroyBackground", 1);

        admob.Admob.Instance().removeNativeBanner("Native3");
        admob.Admob.Instance().removeNativeBanner("Native2");
        admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0, "defaultBanner");

    }

    public void MainMenu()
    {
        
        admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0, "defaultBanner");

        button.Play();
        Time.timeScale = 1;
        PlayerPrefs.SetInt("DestroyBackground", 1);
        Application.LoadLevel("loading");
        AudioListener.volume = 1;
    }


    public void YesBtn()
    {
        
        
        button.Play();
        Time.timeScale = 1;

        PlayerPrefs.SetInt("DestroyBackground", 1);
        Application.LoadLevel("playscreen");
        AudioListener.volume = 1;
    }

    public void NoBtn()
    {
        button.Play();
        AudioListener.volume = 1;
        Time.timeScale = 1;
        QuitCanvas.enabled = false;
        admob.Admob.Instance().removeNativeBanner("Native2");
        admob.Admob.Instance().removeNativeBanner("Native3");


    }

   
}
