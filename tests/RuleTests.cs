/*
 * Checks the game's numeric rules at their boundaries with data-driven theories: how lockNumb
 * grows, level timers and their reward extension, the speed gate, drop-off objectives, counting
 * goals, and the bands that map counts to slider and scrollbar values. Each case loads the scene
 * it needs and forces a value through PlayerPrefs, a component field or a command. It then reads
 * the result back from components, PlayerPrefs or the active scene.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The rules that the jobs rest on, at their edges.
public class RuleTests : GameTest
{
    /// <summary>
    /// lockAfter is the larger of the stored lockNumb and LevelNumber, and unlocked is one less,
    /// never below zero: 3 and 12 give 12 with 11 unlocked, 15 and 4 keep 15 with 14 unlocked, and
    /// 0 and 0 unlock nothing.
    /// </summary>
    [Theory]
    [InlineData(0, 0, 0, 0)]
    [InlineData(0, 1, 1, 0)]
    [InlineData(3, 12, 12, 11)]
    [InlineData(15, 4, 15, 14)]
    [InlineData(20, 20, 20, 19)]
    public void UnlockCountOnlyRises(int lockNumb, int levelNumber, int lockAfter, int unlocked)
    {
        PlayerPrefs.SetInt("lockNumb", lockNumb);
        PlayerPrefs.SetInt("LevelNumber", levelNumber);
        Load(1);
        Assert.Equal(lockAfter, PlayerPrefs.GetInt("lockNumb"));
        // The farm and race selects must unlock the same number of buttons, and the farm lock
        // images hide for exactly those buttons.
        foreach (var buttons in new[] { Get<Levels>().btn, Get<LevelSetting>().btn })
            Assert.Equal(unlocked, buttons.Count(b => b.GetComponent<Button>().interactable));
        Assert.Equal(unlocked, Get<Levels>().loc.Count(l => !l.activeSelf));
    }

    [Theory]
    [InlineData(1, 150, 151)] [InlineData(2, 120, 151)] [InlineData(3, 200, 151)] [InlineData(4, 150, 211)]
    [InlineData(5, 210, 151)] [InlineData(6, 120, 151)] [InlineData(7, 120, 151)] [InlineData(8, 210, 211)]
    [InlineData(9, 300, 151)] [InlineData(10, 210, 151)] [InlineData(11, 120, 151)] [InlineData(12, 200, 211)]
    [InlineData(13, 150, 151)] [InlineData(14, 210, 151)] [InlineData(15, 120, 151)] [InlineData(16, 120, 211)]
    [InlineData(17, 210, 151)] [InlineData(18, 500, 151)] [InlineData(19, 210, 151)] [InlineData(20, 210, 271)]
    public void LevelTimerStartAndReward(int level, int start, int reward)
    {
        Level(level);
        var game = Get<GamePoint>();
        Assert.Equal(Clock(start - 1), game.timing.text);
        // At start minus 2 seconds the level is still running; 3 more seconds pass the limit and
        // show the failure image.
        Do("wait " + (start - 2));
        Assert.False(game.EndCanvas.enabled);
        Do("wait 3");
        Assert.True(game.EndCanvas.enabled && game.imageFailed.activeSelf);
        Do("click GamePoint.reward12");
        Assert.Equal(Clock(reward - 1), game.timing.text);
    }

    /// <summary>
    /// Formats seconds as two-digit minutes and seconds: 149 gives 02:29, and 499 gives 08:19.
    /// </summary>
    static string Clock(int seconds) { return (seconds / 60).ToString("00") + ":" + (seconds % 60).ToString("00"); }

    [Fact]
    public void LastLevelWinReturnsToPlayscreen()
    {
        Level(20);
        var game = Get<GamePoint>();
        // Winning the last level leaves LevelNumber at 20 instead of advancing it. At 1.9 s the
        // end canvas is closed but scene 2 is still active; by 2 s the menu has loaded.
        Do("click GamePoint.EndCanWin", "wait 1.9");
        Assert.Equal(20, PlayerPrefs.GetInt("LevelNumber"));
        Assert.False(game.EndCanvas.enabled);
        Assert.Equal(2, Scene);
        Do("wait 0.1");
        Assert.Equal(1, Scene);
    }

    [Theory]
    [InlineData("0,0,0.27", true)]
    [InlineData("0,0,0.28", false)]
    public void SpeedGate(string velocity, bool slow)
    {
        Level(8);
        var game = Get<GamePoint>();
        Do("set GamePoint.Rigidbody.velocity " + velocity, "stay GamePoint stack");
        Assert.Equal(slow, game.lvl8.activeSelf);
        Assert.Equal(!slow, game.badMoveTxt.activeSelf);
        Assert.Equal(slow, !GameObject.FindWithTag("stack"));
    }

    /// <summary>
    /// shown names a GamePoint field that the drop must activate, or is null when none is checked.
    /// wins says whether the end canvas opens within 5 s and LevelNumber moves from 3 to 4.
    /// </summary>
    [Theory]
    [InlineData("gamecomplete", null, true)] [InlineData("EndBox", null, true)] [InlineData("animal1", "animals1", false)]
    [InlineData("animaldrop1", "lvl14cam", true)] [InlineData("animal22", "animals3", false)] [InlineData("animaldrop22", "lvl20cam", true)]
    [InlineData("stackdrop", "lvl17cam", true)] [InlineData("lvl9cube", "secondhalf", false)] [InlineData("bag1", "lvlbags", false)]
    [InlineData("bag1out", "lvl10", true)] [InlineData("pile", "lvl19pile", false)]
    public void ObjectivesAtLowSpeed(string tag, string shown, bool wins)
    {
        Level(3);
        var game = Get<GamePoint>();
        Do("stay GamePoint " + tag);
        Assert.False(GameObject.FindWithTag(tag));
        // The public GameObject field is looked up by name, so each row can point at a different
        // one.
        if (shown != null) Assert.True(((GameObject)typeof(GamePoint).GetField(shown).GetValue(game)).activeSelf);
        Do("wait 5");
        Assert.Equal(wins, game.EndCanvas.enabled);
        Assert.Equal(wins ? 4 : 3, PlayerPrefs.GetInt("LevelNumber"));
    }

    [Fact]
    public void HarvestWinsOnlyWhenCountIsBackToZero()
    {
        Level(9);
        // Enters raise the count and exits lower it: 3 in and 1 out leave 2, then 1 more in and 2
        // out leave 1, and only the exit that reaches 0 wins.
        Repeat("enter lvl9 weat", 3);
        Do("exit lvl9 weat");
        Assert.False(lvl9.win);
        Assert.False(Get<lvl9>().cube.activeSelf);
        Do("enter lvl9 weat");
        Repeat("exit lvl9 weat", 2);
        Assert.False(lvl9.win);
        Do("exit lvl9 weat");
        Assert.True(lvl9.win);
    }

    [Fact]
    public void SowingWinsAtExactly85()
    {
        Level(13);
        // 84 entries do not win; the next two cross 85, which wins and advances LevelNumber to 14.
        Repeat("enter seedin weat", 84);
        Assert.False(seedin.win);
        Assert.False(Get<GamePoint>().EndCanvas.enabled);
        Repeat("enter seedin weat", 2);
        Assert.True(seedin.win);
        Assert.Equal(14, PlayerPrefs.GetInt("LevelNumber"));
    }

    [Theory]
    [InlineData(1, 64, 0f)] [InlineData(1, 55, 0.1f)] [InlineData(1, 5, 0.9f)] [InlineData(1, 0, 1f)]
    [InlineData(2, 9, 0f)] [InlineData(2, 3, 0.6f)] [InlineData(2, 1, 0.8f)] [InlineData(2, 0, 1f)]
    [InlineData(4, 0, 0f)] [InlineData(4, 10, 0.1f)] [InlineData(4, 85, 0.9f)]
    [InlineData(6, 0, 0f)] [InlineData(6, 15, 0.1f)] [InlineData(6, 175, 0.9f)] [InlineData(6, 180, 1f)]
    [InlineData(7, 36, 0.1f)] [InlineData(7, 309, 0.9f)] [InlineData(7, 310, 1f)]
    [InlineData(11, 0, 1f)] [InlineData(13, 45, 0.4f)] [InlineData(15, 180, 1f)] [InlineData(16, 310, 1f)]
    [InlineData(18, 64, 0f)] [InlineData(18, 60, 0.1f)] [InlineData(18, 0, 1f)]
    public void SliderBands(int level, int count, float value)
    {
        Level(level);
        // Every counter gets the same value, so whichever one the level's slider reads sees it;
        // the short wait lets an Update pick it up.
        Get<lvl9>().count = Get<wheatcutter>().count = Get<seedin>().count = Get<waterfall>().count = count;
        Do("wait 0.02");
        Assert.Equal(value, Get<sliderscript>().mainSlider.value);
    }

    [Theory]
    [InlineData(6, 0f)] [InlineData(7, 0.324f)] [InlineData(12, 0.324f)]
    [InlineData(13, 0.66f)] [InlineData(18, 0.66f)] [InlineData(19, 1f)]
    public void ScrollbarBands(int lockNumb, float value)
    {
        PlayerPrefs.SetInt("lockNumb", lockNumb);
        Load(1);
        Assert.Equal(value, Get<scrollbarvalue>().GetComponent<Scrollbar>().value);
    }

    [Theory]
    [InlineData("Level3", 3, "clasmode", "laps", "1", "map3")]
    [InlineData("Level4", 1, "knockmode", "knocks", "5", "map1")]
    [InlineData("Level9", 3, "timemode", "time", "01:30", "map3")]
    [InlineData("Level11", 2, "onemode", "laps", "1", "map2")]
    public void RaceLevelTrackAndMode(string button, int track, string mode, string lap, string count, string map)
    {
        Load(1);
        var race = Get<LevelSetting>();
        Do("click LevelSetting." + button);
        Assert.Equal(track, PlayerPrefs.GetInt("TrackNumber"));
        // Comparing tuples reports all four displayed values in a single failure.
        Assert.Equal((mode, lap, count, map), (race.mode.sprite.name, race.lap.sprite.name, race.lapknocktime.text, race.maps.sprite.name));
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void AdFallback(bool admobReady)
    {
        Load(1);
        // Loading an interstitial first selects the AdMob path; without one, the click must fall
        // back to the StartApp ad, and exactly one of the two is printed.
        if (admobReady) admob.Admob.Instance().loadInterstitial();
        var printed = Do("click Levels.Level1");
        Assert.Equal(admobReady, printed.Contains("AdMob: show interstitial"));
        Assert.Equal(!admobReady, printed.Contains("StartApp: show ad"));

        Do("wait 0.02");
        // The ad is loaded again for the level end, and two win clicks must print exactly one ad
        // line, from AdMob when one is ready.
        if (admobReady) admob.Admob.Instance().loadInterstitial();
        printed = Do("click GamePoint.EndCanWin", "click GamePoint.EndCanWin");
        Assert.Equal(1, printed.Split('\n').Count(l => l.Contains("AdMob: show") || l.Contains("StartApp: show")));
        Assert.Equal(admobReady, printed.Contains("AdMob: show interstitial"));
    }
}
