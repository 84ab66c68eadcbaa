using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game afresh, as a player would, on the engine stand-in: its own empty
/// save folder, the example's scenes, scene 0 first. A test fails if a game callback threw.
/// </summary>
public abstract class GameTest : IDisposable
{
    readonly string saves = Path.Combine(Path.GetTempPath(), "pet-test-" + Guid.NewGuid().ToString("N"));

    protected GameTest()
    {
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", saves);
        Engine.Reset();
        Scenes.Register();
    }

    /// <summary>
    /// Starts at scene 0 and runs until the pet scene has started. A played-before save skips the
    /// tutorial and holds a pet that is awake with every need at 80, saved just now.
    /// </summary>
    protected void StartGame(bool playedBefore = true)
    {
        if (playedBefore)
        {
            PlayerPrefs.SetInt("firstLaunch", 1);
            PlayerPrefs.SetInt("isAwake", 1);
            PlayerPrefs.SetInt("timeOnSave", (int)System.DateTimeOffset.UtcNow.ToUnixTimeSeconds());
            foreach (string need in new[] { "playValue", "eatValue", "wcValue", "sleepValue" }) PlayerPrefs.SetFloat(need, 80);
        }
        Engine.LoadScene(0);
        Engine.Run(2);
        Assert.Equal(1, Application.loadedLevel);
    }

    public void Dispose()
    {
        Exception[] thrown = Engine.Exceptions.ToArray();
        Engine.Reset();
        if (Directory.Exists(saves)) Directory.Delete(saves, true);
        Assert.Empty(thrown);
    }
}
