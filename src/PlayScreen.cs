/*
 * Drives the main menu's canvases. Start restores the audio volume and the sound icons from the
 * SoundOnOff pref. It then either opens the level canvas, when PauseSetting.levelbool was raised
 * and clearing it, or shows only the start canvas. Escape switches to the quit canvas. The button
 * handlers toggle canvases and the settings panel, open store pages, and flip SoundOnOff between 0
 * (on) and 1 (off).
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PlayScreen : MonoBehaviour
{



	public Canvas StartCanvas;
    public Canvas LevelCanvas;
	public Canvas QuitCanvas;
    public Canvas LoadingCanvas;
    public Canvas TruckCanvas;
	static int SoundOnOff;
	public AudioSource button;
	public GameObject soundon;
	public GameObject soundoff;
    static int winning;
    public GameObject SettingPanel;



    
    void Start()
    {
        if (AudioListener.volume!=1)
        {
            AudioListener.volume = 1;
        }
        SoundOnOff = 0;
        // Writing back the value just read stores 0 when the key was missing, so the pref exists
        // from here on.
        PlayerPrefs.SetInt("SoundOnOff", PlayerPrefs.GetInt("SoundOnOff"));

        
        


		// Values other than 0 or 1 leave both icons as they are placed in the scene.
		if ((PlayerPrefs.GetInt("SoundOnOff")) == 0)
		{
			soundon.SetActive(true);
			soundoff.SetActive(false);
		}
		else if ((PlayerPrefs.GetInt("SoundOnOff")) == 1)
		{
			soundon.SetActive(false);
			soundoff.SetActive(true);
		}



        // Raised by PauseSetting.NextButton before it loads this scene, and cleared here so a
        // later visit shows the start canvas.
        if(PauseSetting.levelbool == true)
        {
            LevelCanvas.enabled = true;
            PauseSetting.levelbool = false;
        }
        else
        {
            LoadingCanvas.enabled = false;
            StartCanvas.enabled = true;
            LevelCanvas.enabled = false;
            QuitCanvas.enabled = false;
        }
    


	
    }

	

    



    

    void Update()
    {
        // Holding escape keeps forcing the quit canvas on each frame; NoBtn goes back to the start
        // canvas.
        if (Input.GetKey("escape"))
        {
            LoadingCanvas.enabled = false;
            StartCanvas.enabled = false;
            LevelCanvas.enabled = false;
            QuitCanvas.enabled = true;
        }
    }


    void func1()
    {
        // A winning value of 0 shows the start canvas; 1 only hides the loading canvas.
        // LevelSetting.Start writes 0.
        if (PlayerPrefs.GetInt("winning") == 0)
        {
            LoadingCanvas.enabled = false;
            StartCanvas.enabled = true;
        }
        if (PlayerPrefs.GetInt("winning") == 1)
        {
            LoadingCanvas.enabled = false;

        }


    }

    public void YesBtn()
    {
		if ((PlayerPrefs.GetInt("SoundOnOff")) == 0)
        {
            button.Play();
        }
		
			
       
		Application.Quit();
      
    }



    public void NoBtn()
    {
		if ((PlayerPrefs.GetInt("SoundOnOff")) == 0)
        {
            button.Play();
        }
        QuitCanvas.enabled = false;
       StartCanvas.enabled = true;
    }

    




	public void play()
    {
		if ((PlayerPrefs.GetInt("SoundOnOff")) == 0)
        {
            button.Play();
        }
       
       // Only hides the start canvas; no other canvas is enabled here.
       StartCanvas.enabled = false;

		admob.Admob.Instance().removeNativeBanner("Native2");
       admob.Admob.Instance().removeNativeBanner("Native3");
    }



       
	public void TruckbackBtn()
    {
		
		if ((PlayerPrefs.GetInt("SoundOnOff")) == 0)
        {
            button.Play();
        }

		StartCanvas.enabled = true;
    }

    public void levelbackBtn()
    {

		if ((PlayerPrefs.GetInt("SoundOnOff")) == 0)
        {
            button.Play();
        }
        LevelCanvas.enabled = false;
    }

    





	

	public void Rate()
	{
		
		if ((PlayerPrefs.GetInt("SoundOnOff")) == 0)
		{
			button.Play();
		}
		
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.tractorfarming");
	}

	public void MoreGames()
	{

		if ((PlayerPrefs.GetInt("SoundOnOff")) == 0)
		{
			button.Play();
		}
		
		Application.OpenURL("https://play.google.com/store/apps/developer?id=ZenlaLio");
	}

	public void seting()
	{
		
        SettingPanel.SetActive(true);
	}



	public void setingback()
	{
        SettingPanel.SetActive(false);
	}

	public void soud()
	{

		// Toggles between 0 (on) and 1 (off). The click plays only when turning sound back on,
		// since a value of 1 silences buttons.
		if ((PlayerPrefs.GetInt("SoundOnOff")) == 0)
		{
			soundon.SetActive (false);
			soundoff.SetActive (true);
			PlayerPrefs.SetInt("SoundOnOff", 1);
		}

		else if ((PlayerPrefs.GetInt("SoundOnOff")) == 1)
		{
			button.Play();
			soundon.SetActive (true);
			soundoff.SetActive (false);
			PlayerPrefs.SetInt("SoundOnOff", 0);
		}
	}


    void palyername()
    {
        SettingPanel.SetActive(true);
       

    }

    
}
