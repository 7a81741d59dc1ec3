using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts fresh and loads its scene through the example's registered builders.
public abstract class GameTest
{
    static GameTest() { Scenes.Register(); }

    protected GameTest()
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        AudioListener.volume = 1;
        PauseSetting.levelbool = false;
        EngineHost.QuitRequested = false;
        if (admob.Admob.Instance().isInterstitialReady()) admob.Admob.Instance().showInterstitial();
    }

    // Loads the scene at the end of one frame; the next frame runs Start and the first Update.
    protected static void Load(int buildIndex)
    {
        SceneManager.LoadScene(buildIndex);
        EngineHost.Frame();
        EngineHost.Frame();
    }

    protected static void Level(int number)
    {
        PlayerPrefs.SetInt("LevelNumber", number);
        Load(2);
    }

    // Commands as the player types them into the example; returns what they printed.
    protected static string Do(params string[] commands)
    {
        var output = new StringWriter();
        var console = Console.Out;
        Console.SetOut(output);
        try { foreach (var c in commands) Commands.Run(c); }
        finally { Console.SetOut(console); }
        return output.ToString();
    }

    protected static string Repeat(string command, int times)
    {
        return Do(Enumerable.Repeat(command, times).ToArray());
    }

    protected static T Get<T>(int n = 1) where T : Component
    {
        return EngineHost.Objects.SelectMany(g => g.GetComponents<T>()).Skip(n - 1).FirstOrDefault();
    }

    protected static int Scene { get { return SceneManager.GetActiveScene().buildIndex; } }
}
