/*
 * Drives the main menu scene (build index 1) and its neighbours by typed click, key, set and wait
 * commands: the loading screen at 0, the farm level at 2 and the race level at 3. Each test
 * asserts on canvases and panels, PlayerPrefs keys, the active build index and the text the
 * commands printed. Tests that need stored progress write PlayerPrefs before Load, because the
 * menu reads them as the scene starts. Values stored during a test survive a reload within that
 * test, since only the constructor clears them.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Jobs 1-11 of shared/JOBS.md: the loading screen, the menus and the level selects.
public class MenuTests : GameTest
{
    [Fact]
    public void LoadingScreen()
    {
        Load(0);
        // The loading screen is still up after 4.5 s and has moved to the menu by 5 s, so its
        // switch falls between the two.
        Do("wait 4.5");
        Assert.Equal(0, Scene);
        Do("wait 0.5");
        Assert.Equal(1, Scene);
    }

    [Fact]
    public void MainMenu()
    {
        Load(1);
        var menu = Get<PlayScreen>();
        Assert.True(menu.StartCanvas.enabled);
        // Besides hiding the start canvas, play must print the removal of two native banners.
        var printed = Do("click PlayScreen.play");
        Assert.False(menu.StartCanvas.enabled);
        Assert.Contains("remove native banner Native2", printed);
        Assert.Contains("remove native banner Native3", printed);
        Do("click PlayScreen.TruckbackBtn");
        Assert.True(menu.StartCanvas.enabled);
        // Enabled by hand so the level back button has an open canvas to close.
        menu.LevelCanvas.enabled = true;
        Do("click PlayScreen.levelbackBtn");
        Assert.False(menu.LevelCanvas.enabled);

        // From gameplay at level 3, Next plus one short frame must land on the menu with the level
        // canvas already open and the level flag false.
        Level(3);
        Do("click PauseSetting.NextButton", "wait 0.02");
        Assert.Equal(1, Scene);
        Assert.True(Get<PlayScreen>().LevelCanvas.enabled);
        Assert.False(PauseSetting.levelbool);
    }

    [Fact]
    public void QuitDialog()
    {
        Load(1);
        var menu = Get<PlayScreen>();
        // Escape opens the quit dialog and hides each of the other three canvases; No then
        // restores the start canvas, and Yes only raises the host's quit flag.
        Do("key escape");
        Assert.True(menu.QuitCanvas.enabled);
        Assert.False(menu.StartCanvas.enabled || menu.LevelCanvas.enabled || menu.LoadingCanvas.enabled);
        Do("click PlayScreen.NoBtn");
        Assert.False(menu.QuitCanvas.enabled);
        Assert.True(menu.StartCanvas.enabled);
        Do("click PlayScreen.YesBtn");
        Assert.True(EngineHost.QuitRequested);
    }

    [Fact]
    public void SoundOnOff()
    {
        Load(1);
        var menu = Get<PlayScreen>();
        // With cleared prefs, the first sound click turns sound off: it stores 1, swaps the icons
        // and plays no click sound of its own.
        Assert.DoesNotContain("button: play", Do("click PlayScreen.soud"));
        Assert.Equal(1, PlayerPrefs.GetInt("SoundOnOff"));
        Assert.True(menu.soundoff.activeSelf);
        Assert.False(menu.soundon.activeSelf);
        // While sound is off, none of these buttons across the three menu scripts may print a play
        // line.
        var clicks = Do("click PlayScreen.Rate", "click PlayScreen.NoBtn", "click LevelSetting.Level1", "click Levels.Level1");
        Assert.DoesNotContain(": play", clicks);

        // The reload keeps the stored 1, so the off icon comes back; the next click stores 0 and
        // plays its own click sound.
        Load(1);
        Assert.True(Get<PlayScreen>().soundoff.activeSelf);
        Assert.Contains("button: play", Do("click PlayScreen.soud"));
        Assert.Equal(0, PlayerPrefs.GetInt("SoundOnOff"));
        Assert.True(Get<PlayScreen>().soundon.activeSelf);
        Assert.Contains("button: play", Do("click PlayScreen.Rate"));
    }

    [Fact]
    public void SettingsPanel()
    {
        Load(1);
        Do("click PlayScreen.seting");
        Assert.True(Get<PlayScreen>().SettingPanel.activeSelf);
        Do("click PlayScreen.setingback");
        Assert.False(Get<PlayScreen>().SettingPanel.activeSelf);
    }

    [Fact]
    public void RateAndMoreGames()
    {
        Load(1);
        // Both buttons are checked only through the OpenURL line each one prints.
        Assert.Contains("OpenURL: https://play.google.com/store/apps/details?id=com.example.tractorfarming", Do("click PlayScreen.Rate"));
        Assert.Contains("OpenURL: https://play.google.com/store/apps/developer?id=ZenlaLio", Do("click PlayScreen.MoreGames"));
    }

    [Fact]
    public void PlayerName()
    {
        Load(1);
        Do("click playernameget.playern");
        Assert.True(Get<playernameget>().playername.activeSelf);
        // The typed name is stored under the GoldAmount key, and the level 1 text mesh shows it
        // after that scene loads.
        Do("set playernameget.Username_field.text Ann Lee", "click playernameget.nameset");
        Assert.False(Get<playernameget>().playername.activeSelf);
        Assert.Equal("Ann Lee", PlayerPrefs.GetString("GoldAmount"));
        Level(1);
        Assert.Equal("Ann Lee", Get<text2534>().GetComponent<TextMesh>().text);
    }

    [Fact]
    public void LevelSelectFarm()
    {
        // Level 5 stored before loading raises lockNumb to 5: buttons 1 to 4 become interactable
        // and their lock images hide, while button 5 stays locked.
        PlayerPrefs.SetInt("LevelNumber", 5);
        Load(1);
        var levels = Get<Levels>();
        Assert.Equal(5, PlayerPrefs.GetInt("lockNumb"));
        Assert.All(levels.btn.Take(4), b => Assert.True(b.GetComponent<UnityEngine.UI.Button>().interactable));
        Assert.False(levels.btn[4].GetComponent<UnityEngine.UI.Button>().interactable);
        Assert.All(levels.loc.Take(4), l => Assert.False(l.activeSelf));
        Assert.True(levels.loc[4].activeSelf);

        // Time is slowed first to show that the click restores it to 1. With no AdMob ad ready,
        // the StartApp ad is printed and scene 2 becomes active.
        Time.timeScale = 0.5f;
        var printed = Do("click Levels.Level7");
        Assert.Equal(7, PlayerPrefs.GetInt("LevelNumber"));
        Assert.True(levels.loading.enabled);
        Assert.Equal(1f, Time.timeScale);
        Assert.Contains("StartApp: show ad", printed);
        Assert.Equal(2, Scene);
    }

    [Fact]
    public void LevelListScroll()
    {
        PlayerPrefs.SetInt("lockNumb", 9);
        Load(1);
        // lockNumb 9 lies in the 7 to 12 band of ScrollbarBands, which gives 0.324.
        Assert.Equal(0.324f, Get<scrollbarvalue>().GetComponent<UnityEngine.UI.Scrollbar>().value);
    }

    [Fact]
    public void LevelSelectRace()
    {
        // Loading the menu resets winning to 0, level 4 makes the third race button interactable,
        // and BusNumber 3 selects the car name shown.
        PlayerPrefs.SetInt("winning", 1);
        PlayerPrefs.SetInt("LevelNumber", 4);
        PlayerPrefs.SetInt("BusNumber", 3);
        Load(1);
        var race = Get<LevelSetting>();
        Assert.Equal(0, PlayerPrefs.GetInt("winning"));
        Assert.True(race.btn[2].GetComponent<UnityEngine.UI.Button>().interactable);
        Assert.Equal("Lassiter", race.carname.text);

        // Level5 opens the instruction panel for a knock race: 5 knocks on map2, with level 5 and
        // track 2 stored.
        Do("click LevelSetting.Level5");
        Assert.True(race.instr.activeSelf);
        Assert.Equal("knockmode", race.mode.sprite.name);
        Assert.Equal("knocks", race.lap.sprite.name);
        Assert.Equal("5", race.lapknocktime.text);
        Assert.Equal("map2", race.maps.sprite.name);
        Assert.Equal(5, PlayerPrefs.GetInt("LevelNumber"));
        Assert.Equal(2, PlayerPrefs.GetInt("TrackNumber"));
        Do("click LevelSetting.back");
        Assert.False(race.instr.activeSelf);
        // The race button shows the loading canvas and loads race scene 3.
        Do("click LevelSetting.race");
        Assert.True(race.loading.enabled);
        Assert.Equal(3, Scene);
    }

    [Fact]
    public void RaceInstructionImage()
    {
        PlayerPrefs.SetInt("LevelNumber", 5);
        // With level 5 stored, the race scene's instruction image matches the knock mode chosen in
        // the menu.
        Load(3);
        Assert.Equal("knock", Get<LevelInstr>().kltimage.sprite.name);
    }

    [Fact]
    public void ShareScreenshot()
    {
        // Any earlier file is deleted first, so the read below can only find the one this click
        // wrote.
        var path = Path.Combine(Application.persistentDataPath, "Renlano", "GamePromo.png");
        if (File.Exists(path)) File.Delete(path);
        Load(1);
        var printed = Do("click ShareImage.takeScreenShotAndShare");
        // The promo panel must be hidden after the capture, and the file must begin with the PNG
        // signature.
        Assert.False(Get<ShareImage>().promos.activeSelf);
        var png = File.ReadAllBytes(path);
        Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, png.Take(4));
        // The share is checked through the printed Android intent calls, which attach the image as
        // a stream and start the activity.
        Assert.Contains("putExtra(\"EXTRA_STREAM\"", printed);
        Assert.Contains("currentActivity.startActivity(android.content.Intent)", printed);
    }
}
