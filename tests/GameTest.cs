using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the game afresh at mainmenu and plays it with the example's commands.</summary>
public abstract class GameTest : IDisposable
{
    private readonly TextWriter console = Console.Out;
    private readonly StringWriter output = new StringWriter();

    protected GameTest()
    {
        PlayerPrefs.DeleteAll();
        Console.SetOut(output);
        Scenes.Start();
    }

    public void Dispose()
    {
        Console.SetOut(console);
    }

    /// <summary>Runs the commands; returns what they printed.</summary>
    protected string Play(params string[] commands)
    {
        output.GetStringBuilder().Clear();
        foreach (string command in commands)
        {
            Commands.Run(command);
        }
        return output.ToString();
    }

    /// <summary>Whether the last frame drew this, e.g. "Button pauseButton".</summary>
    protected static bool Drew(string what)
    {
        return EngineLoop.drawn.Exists(line => line == what || line.StartsWith(what + " "));
    }

    protected static bool Active(string name)
    {
        return GameObject.Find(name) != null;
    }

    /// <summary>Enters the chosen level straight from the main menu, as the selection screens do.</summary>
    protected void EnterGame(int mission, int level, string scene = "Game")
    {
        Play("frame", "pref SelectMission " + mission, "pref SelectLevel " + level, "load " + scene, "frame");
    }

    /// <summary>Fires at the bird ahead, then drags the view onto the bird aside and fires again.</summary>
    protected string ShootBothBirds()
    {
        return Play(Fire, "frame 20", "touch Began 100 300", "touch Moved 255 300", Fire, "frame");
    }

    /// <summary>A tap on the fire button, in Unity's touch coordinates.</summary>
    protected const string Fire = "touch Began 900 150";
}
