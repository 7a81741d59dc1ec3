/*
 * Level-select menu: it unlocks buttons from saved progress and, when a level is picked, records
 * the level, loads one shared scene and shows an interstitial ad. Start raises the saved unlock
 * count "lockNumb" to at least "LevelNumber", then makes the first lockNumb − 1 buttons clickable
 * and hides their paired lock objects. Each LevelN handler stores its own number under
 * "LevelNumber" and otherwise runs the same steps, because every level loads the same "test"
 * scene. Ads go through AdMob when its interstitial is ready and fall back to StartApp otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class Levels : MonoBehaviour {
	/// <summary>
	/// Canvas switched on after a level is chosen; nothing in this class turns it off again.
	/// </summary>
	public Canvas loading;
	/// <summary>
	/// Level buttons; Start indexes btn[i] for i from 0 to lockNumb − 2, so the array must hold at
	/// least lockNumb − 1 entries or Start throws an IndexOutOfRangeException.
	/// </summary>
	public GameObject[] btn;
	/// <summary>
	/// Lock objects paired with btn by index; the same length rule applies, and each unlocked entry
	/// is deactivated.
	/// </summary>
	public GameObject[] loc;

	/// <summary>
	/// Click sound, played by each level handler only when "SoundOnOff" is 0.
	/// </summary>
	public AudioSource button;
	
	// Use this for initialization
	void Start () {


		// PlayerPrefs.GetInt returns 0 for a missing key, so on a first run both values are 0 and
		// nothing changes; otherwise lockNumb only ever rises, e.g. lockNumb 3 with LevelNumber 5
		// becomes 5.
		if(PlayerPrefs.GetInt("lockNumb")<PlayerPrefs.GetInt("LevelNumber"))
		{
			PlayerPrefs.SetInt("lockNumb",PlayerPrefs.GetInt("LevelNumber"));
		}
		// Debug output of both saved values after the adjustment above.
		print ("levelnumber "+PlayerPrefs.GetInt("LevelNumber"));
		print ("lock "+ PlayerPrefs.GetInt("lockNumb"));
		// Runs lockNumb − 1 times: lockNumb 5 unlocks indices 0 to 3, while lockNumb 0 or 1 runs
		// no iterations and leaves every button in its scene state.
		for (int i = 0; i < PlayerPrefs.GetInt("lockNumb")-1; i++) {
			// Each unlocked entry needs a Button component for this line to work.
			btn[i].GetComponent<Button>().interactable = true;
			loc[i].SetActive(false);
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Button handler for the first level; the steps below repeat unchanged in every LevelN method
	/// apart from the stored number.
	/// </summary>
	public void Level1()
	{

		// A value of 0, which is also what a missing key reads as, means the click sound plays.
		if (PlayerPrefs.GetInt("SoundOnOff") == 0) {
			button.Play ();
		}

		// Saved before the load so the number is already in PlayerPrefs when the new scene starts;
		// this menu's Start also reads it to advance lockNumb.
		PlayerPrefs.SetInt("LevelNumber",1);
		// Every level loads the same scene by name, so the stored LevelNumber is the only thing
		// that tells levels apart; the load takes effect on a later frame, so the lines below
		// still run here.
		Application.LoadLevel ("test");
		loading.enabled = true;
		// Time.timeScale persists across scene loads, so it is reset to 1 in case a paused value
		// carried over.
		Time.timeScale = 1f;
		// Ad choice: an AdMob interstitial when one is ready, otherwise StartApp.
		if (admob.Admob.Instance().isInterstitialReady ())
		{
			admob.Admob.Instance().showInterstitial();
			// Requests the next interstitial right after showing one, so a later pick can find it
			// ready.
			admob.Admob.Instance().loadInterstitial ();
		} 
		else 
		{
			// Fallback path loads a StartApp ad and shows it immediately.
			StartApp.StartAppWrapper.loadAd();
			StartApp.StartAppWrapper.showAd();
		}

	}

	/// <summary>
	/// Same steps as Level1, storing 2.
	/// </summary>
	public void Level2()
	{

		if (PlayerPrefs.GetInt("SoundOnOff") == 0) {
			button.Play ();
		}

		PlayerPrefs.SetInt("LevelNumber",2);
		Application.LoadLevel ("test");
		loading.enabled = true;
		Time.timeScale = 1f;
		if (admob.Admob.Instance().isInterstitialReady ())
		{
			admob.Admob.Instance().showInterstitial();
			admob.Admob.Instance().loadInterstitial ();
		} 
		else 
		{
			StartApp.StartAppWrapper.loadAd();
			StartApp.StartAppWrapper.showAd();
		}
	}
	
	public void Level3()
	{

		if (PlayerPrefs.GetInt("SoundOnOff") == 0) {
			button.Play ();
		}

		PlayerPrefs.SetInt("LevelNumber",3);
		Application.LoadLevel ("test");
		loading.enabled = true;
		Time.timeScale = 1f;
		if (admob.Admob.Instance().isInterstitialReady ())
		{
			admob.Admob.Instance().showInterstitial();
			admob.Admob.Instance().loadInterstitial ();
		} 
		else 
		{
			StartApp.StartAppWrapper.loadAd();
			StartApp.StartAppWrapper.showAd();
		}
	}
	
	public void Level4()
	{

		if (PlayerPrefs.GetInt("SoundOnOff") == 0) {
			button.Play ();
		}

		PlayerPrefs.SetInt("LevelNumber",4);
		Application.LoadLevel ("test");
		loading.enabled = true;
		Time.timeScale = 1f;
		if (admob.Admob.Instance().isInterstitialReady ())
		{
			admob.Admob.Instance().showInterstitial();
			admob.Admob.Instance().loadInterstitial ();
		} 
		else 
		{
			StartApp.StartAppWrapper.loadAd();
			StartApp.StartAppWrapper.showAd();
		}
	}
	
	public void Level5()
	{

		if (PlayerPrefs.GetInt("SoundOnOff") == 0) {
			button.Play ();
		}

		PlayerPrefs.SetInt("LevelNumber",5);
		Application.LoadLevel ("test");
		loading.enabled = true;
		Time.timeScale = 1f;
		if (admob.Admob.Instance().isInterstitialReady ())
		{
			admob.Admob.Instance().showInterstitial();
			admob.Admob.Instance().loadInterstitial ();
		} 
		else 
		{
			StartApp.StartAppWrapper.loadAd();
			StartApp.StartAppWrapper.showAd();
		}
	}
	
	public void Level6()
	{

		if (PlayerPrefs.GetInt("SoundOnOff") == 0) {
			button.Play ();
		}

		PlayerPrefs.SetInt("LevelNumber",6);
		Application.LoadLevel ("test");
		loading.enabled = true;
		Time.timeScale = 1f;
		if (admob.Admob.Instance().isInterstitialReady ())
		{
			admob.Admob.Instance().showInterstitial();
			admob.Admob.Instance().loadInterstitial ();
		} 
		else 
		{
			StartApp.StartAppWrapper.loadAd();
			StartApp.StartAppWrapper.showAd();
		}
	}
	
	public void Level7()
	{

		if (PlayerPrefs.GetInt("SoundOnOff") == 0) {
			button.Play ();
		}

		PlayerPrefs.SetInt("LevelNumber",7);
		Application.LoadLevel ("test");
		loading.enabled = true;
		Time.timeScale = 1f;
		if (admob.Admob.Instance().isInterstitialReady ())
		{
			admob.Admob.Instance().showInterstitial();
			admob.Admob.Instance().loadInterstitial ();
		} 
		else 
		{
			StartApp.StartAppWrapper.loadAd();
			StartApp.StartAppWrapper.showAd();
		}
	}
	
	public void Level8()
	{

		if (PlayerPrefs.GetInt("SoundOnOff") == 0) {
			button.Play ();
		}

		PlayerPrefs.SetInt("LevelNumber",8);
		Application.LoadLevel ("test");
		loading.enabled = true;
		Time.timeScale = 1f;
		if (admob.Admob.Instance().isInterstitialReady ())
		{
			admob.Admob.Instance().showInterstitial();
			admob.Admob.Instance().loadInterstitial ();
		} 
		else 
		{
			StartApp.StartAppWrapper.loadAd();
			StartApp.StartAppWrapper.showAd();
		}
	}
	
	public void Level9()
	{

		if (PlayerPrefs.GetInt("SoundOnOff") == 0) {
			button.Play ();
		}

		PlayerPrefs.SetInt("LevelNumber",9);
		Application.LoadLevel ("test");
		loading.enabled = true;
		Time.timeScale = 1f;
		if (admob.Admob.Instance().isInterstitialReady ())
		{
			admob.Admob.Instance().showInterstitial();
			admob.Admob.Instance().loadInterstitial ();
		} 
		else 
		{
			StartApp.StartAppWrapper.loadAd();
			StartApp.StartAppWrapper.showAd();
		}
	}
	
	/// <summary>
	/// Same steps as Level1, storing 10.
	/// </summary>
	public void Level10()
	{

		if (PlayerPrefs.GetInt("SoundOnOff") == 0) {
			button.Play ();
		}

		PlayerPrefs.SetInt("LevelNumber",10);
		Application.LoadLevel ("test");
		loading.enabled = true;
		Time.timeScale = 1f;
		if (admob.Admob.Instance().isInterstitialReady ())
		{
			admob.Admob.Instance().showInterstitial();
			admob.Admob.Instance().loadInterstitial ();
		} 
		else 
		{
			StartApp.StartAppWrapper.loadAd();
			StartApp.StartAppWrapper.showAd();
		}
	}
	
	public void Level11()
	{

		if (PlayerPrefs.GetInt("SoundOnOff") == 0) {
			button.Play ();
		}

		PlayerPrefs.SetInt("LevelNumber",11);
		Application.LoadLevel ("test");
		loading.enabled = true;
		Time.timeScale = 1f;
		if (admob.Admob.Instance().isInterstitialReady ())
		{
			admob.Admob.Instance().showInterstitial();
			admob.Admob.Instance().loadInterstitial ();
		} 
		else 
		{
			StartApp.StartAppWrapper.loadAd();
			StartApp.StartAppWrapper.showAd();
		}
	}
	
	public void Level12()
	{

		if (PlayerPrefs.GetInt("SoundOnOff") == 0) {
			button.Play ();
		}

		PlayerPrefs.SetInt("LevelNumber",12);
		Application.LoadLevel ("test");
		loading.enabled = true;
		Time.timeScale = 1f;
		if (admob.Admob.Instance().isInterstitialReady ())
		{
			admob.Admob.Instance().showInterstitial();
			admob.Admob.Instance().loadInterstitial ();
		} 
		else 
		{
			StartApp.StartAppWrapper.loadAd();
			StartApp.StartAppWrapper.showAd();
		}
	}
	
	public void Level13()
	{

		if (PlayerPrefs.GetInt("SoundOnOff") == 0) {
			button.Play ();
		}

		PlayerPrefs.SetInt("LevelNumber",13);
		Application.LoadLevel ("test");
		loading.enabled = true;
		Time.timeScale = 1f;
		if (admob.Admob.Instance().isInterstitialReady ())
		{
			admob.Admob.Instance().showInterstitial();
			admob.Admob.Instance().loadInterstitial ();
		} 
		else 
		{
			StartApp.StartAppWrapper.loadAd();
			StartApp.StartAppWrapper.showAd();
		}
	}
	
	public void Level14()
	{

		if (PlayerPrefs.GetInt("SoundOnOff") == 0) {
			button.Play ();
		}

		PlayerPrefs.SetInt("LevelNumber",14);
		Application.LoadLevel ("test");
		loading.enabled = true;
		Time.timeScale = 1f;
		if (admob.Admob.Instance().isInterstitialReady ())
		{
			admob.Admob.Instance().showInterstitial();
			admob.Admob.Instance().loadInterstitial ();
		} 
		else 
		{
			StartApp.StartAppWrapper.loadAd();
			StartApp.StartAppWrapper.showAd();
		}
	}
	
	public void Level15()
	{

		if (PlayerPrefs.GetInt("SoundOnOff") == 0) {
			button.Play ();
		}

		PlayerPrefs.SetInt("LevelNumber",15);
		Application.LoadLevel ("test");
		loading.enabled = true;
		Time.timeScale = 1f;
		if (admob.Admob.Instance().isInterstitialReady ())
		{
			admob.Admob.Instance().showInterstitial();
			admob.Admob.Instance().loadInterstitial ();
		} 
		else 
		{
			StartApp.StartAppWrapper.loadAd();
			StartApp.StartAppWrapper.showAd();
		}
	}
	
	public void Level16()
	{

		if (PlayerPrefs.GetInt("SoundOnOff") == 0) {
			button.Play ();
		}

		PlayerPrefs.SetInt("LevelNumber",16);
		Application.LoadLevel ("test");
		loading.enabled = true;
		Time.timeScale = 1f;
		if (admob.Admob.Instance().isInterstitialReady ())
		{
			admob.Admob.Instance().showInterstitial();
			admob.Admob.Instance().loadInterstitial ();
		} 
		else 
		{
			StartApp.StartAppWrapper.loadAd();
			StartApp.StartAppWrapper.showAd();
		}
	}
	
	public void Level17()
	{

		if (PlayerPrefs.GetInt("SoundOnOff") == 0) {
			button.Play ();
		}

		PlayerPrefs.SetInt("LevelNumber",17);
		Application.LoadLevel ("test");
		loading.enabled = true;
		Time.timeScale = 1f;
		if (admob.Admob.Instance().isInterstitialReady ())
		{
			admob.Admob.Instance().showInterstitial();
			admob.Admob.Instance().loadInterstitial ();
		} 
		else 
		{
			StartApp.StartAppWrapper.loadAd();
			StartApp.StartAppWrapper.showAd();
		}
	}
	
	public void Level18()
	{

		if (PlayerPrefs.GetInt("SoundOnOff") == 0) {
			button.Play ();
		}

		PlayerPrefs.SetInt("LevelNumber",18);
		Application.LoadLevel ("test");
		loading.enabled = true;
		Time.timeScale = 1f;
		if (admob.Admob.Instance().isInterstitialReady ())
		{
			admob.Admob.Instance().showInterstitial();
			admob.Admob.Instance().loadInterstitial ();
		} 
		else 
		{
			StartApp.StartAppWrapper.loadAd();
			StartApp.StartAppWrapper.showAd();
		}
	}
	
	public void Level19()
	{

		if (PlayerPrefs.GetInt("SoundOnOff") == 0) {
			button.Play ();
		}

		PlayerPrefs.SetInt("LevelNumber",19);
		Application.LoadLevel ("test");
		loading.enabled = true;
		Time.timeScale = 1f;
		if (admob.Admob.Instance().isInterstitialReady ())
		{
			admob.Admob.Instance().showInterstitial();
			admob.Admob.Instance().loadInterstitial ();
		} 
		else 
		{
			StartApp.StartAppWrapper.loadAd();
			StartApp.StartAppWrapper.showAd();
		}
	}
	
	/// <summary>
	/// Same steps as Level1, storing 20, the highest number any handler here writes.
	/// </summary>
	public void Level20()
	{

		if (PlayerPrefs.GetInt("SoundOnOff") == 0) {
			button.Play ();
		}

		PlayerPrefs.SetInt("LevelNumber",20);
		Application.LoadLevel ("test");
		loading.enabled = true;
		Time.timeScale = 1f;
		if (admob.Admob.Instance().isInterstitialReady ())
		{
			admob.Admob.Instance().showInterstitial();
			admob.Admob.Instance().loadInterstitial ();
		} 
		else 
		{
			StartApp.StartAppWrapper.loadAd();
			StartApp.StartAppWrapper.showAd();
		}
	}
}
