using System;
using System.IO;
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a fresh engine, a fresh Game.current and its own save folder, with the
/// example's scenes registered.
/// </summary>
public abstract class Harness : IDisposable
{
    readonly string folder = Path.Combine(Path.GetTempPath(), "scripts-test-" + Guid.NewGuid().ToString("N"));

    protected Harness()
    {
        EngineHost.Reset();
        Game.current = new Game();
        Directory.CreateDirectory(folder);
        Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", folder);
        Advertisement.NextResult = ShowResult.Finished;
        StoreStandIn.Pays = false;
        PlayGamesPlatform.RefuseSignIn = false;
        Scenes.Register();
    }

    public void Dispose()
    {
        EngineHost.Reset();
        Directory.Delete(folder, true);
    }

    protected static void Frames(int n) { EngineHost.Frames(n); }

    protected static void TitleScene()
    {
        EngineHost.LoadScene("Title");
        Frames(1);
    }

    /// <summary>Title, then play: Main with every Start run.</summary>
    protected static void MainScene()
    {
        TitleScene();
        Assert.True(Commands.Click("playButton"));
        Frames(1);
        Assert.Equal("Main", EngineHost.SceneName);
    }

    /// <summary>Main with the first character chosen and ready.</summary>
    protected static PlayerController Chosen()
    {
        MainScene();
        Assert.True(Commands.Click("regButton"));
        Frames(20);
        return GameObject.FindGameObjectWithTag("Player1").GetComponent<PlayerController>();
    }

    protected static GameObject Get(string name) { return EngineHost.Find(name) ?? EngineHost.Objects.First(o => o.name == name); }

    protected static T Get<T>(string name) { return Get(name).GetComponent<T>(); }

    protected static bool Shown(string name) { GameObject o = EngineHost.Find(name); return o != null; }

    /// <summary>Frames of growth that take the stick from where it stands to the middle of a stand.</summary>
    protected static int FramesTo(GameObject stand)
    {
        Stickcontroller stick = Get<Stickcontroller>("stick");
        float length = stand.transform.position.z - stick.transform.position.z;
        return (int)Math.Round((length * 10f - stick.transform.localScale.y) / (stick.speed / 60f));
    }

    /// <summary>The stand after the one the player stands on.</summary>
    protected static GameObject Next(PlayerController player)
    {
        GameObject[] chain = { player._one, player._two, player._three, player._four, player._five };
        return chain[(Array.IndexOf(chain, player._currentStand) + 1) % 5];
    }

    /// <summary>Grows the stick to the next stand by mouse and waits until the walk is over.</summary>
    protected static void Land(PlayerController player)
    {
        GameObject next = Next(player);
        Commands.Hold(FramesTo(next));
        for (int i = 0; i < 900 && player._currentStand != next; i++) Frames(1);
        Frames(2);
    }

    protected static string Output(Action act)
    {
        TextWriter before = Console.Out;
        var captured = new StringWriter();
        Console.SetOut(captured);
        try { act(); }
        finally { Console.SetOut(before); }
        return captured.ToString();
    }
}
