/*
 * Tracks how the pet's four needs change over time. Each need falls one point every decSpeed
 * seconds of engine time. The Inc methods raise a need and add XP, and a play bonus left in the
 * save is added once. The needs are written back when focus is lost, and on load they are lowered
 * by the time since the saved timestamp. Each test seeds PlayerPrefs, either through StartGame or
 * by hand before loading scene 0. It then drives the clock with Engine.Run and Engine.Step and
 * reads the needs from Managers.Player.
 */
using System;
using UnityEngine;
using Xunit;

public class NeedsTests : GameTest
{
    PlayerManager Pet => Managers.Player;

    [Fact]
    public void NeedsFallOnePointPerDecSpeedAndALowNeedSetsItsAnimatorFlag()
    {
        StartGame();
        float play = Pet.play.value, eat = Pet.eat.value;
        // One decSpeed period of play takes exactly one point off play and also off eat, so the
        // test expects both needs to fall at the same rate.
        Engine.Run(Pet.play.decSpeed);
        Assert.Equal(play - 1, Pet.play.value);
        Assert.Equal(eat - 1, Pet.eat.value);
        Assert.Equal(0, Pet.anim.GetInteger("Hungry"));
        // Eat at 20 and wc at 15 count as low while play stays near 80, so one frame should raise
        // the Hungry and WC flags to 1 and leave Play at 0.
        Pet.eat.value = 20;
        Pet.wc.value = 15;
        Engine.Step();
        Assert.Equal(1, Pet.anim.GetInteger("Hungry"));
        Assert.Equal(1, Pet.anim.GetInteger("WC"));
        Assert.Equal(0, Pet.anim.GetInteger("Play"));
    }

    [Fact]
    public void RaisingANeedAddsPointsAndXp()
    {
        StartGame();
        float xp = PlayerPrefs.GetFloat("xp"), play = Pet.play.value, eat = Pet.eat.value, wc = Pet.wc.value;
        Pet.play.IncPlayValue();
        Pet.eat.IncEatValue(10);
        Pet.wc.IncWCValue(5);
        Engine.Run(3);
        Assert.Equal(play + 1, Pet.play.value);
        // The third argument is a decimal precision of 0, so eat and wc are compared after
        // rounding to whole numbers rather than exactly.
        Assert.Equal(eat + 10, Pet.eat.value, 0);
        Assert.Equal(wc + 5, Pet.wc.value, 0);
        Assert.True(PlayerPrefs.GetFloat("xp") > xp + 10);
    }

    [Fact]
    public void APlayBonusSavedByAMiniGameIsAddedOnceAtStart()
    {
        PlayerPrefs.SetFloat("valuePlay", 15);
        StartGame();
        Engine.Run(1);
        // The 15-point bonus lands on the saved 80, and the range allows up to 0.1 of it to be
        // lost to the fall during the one-second run.
        Assert.InRange(Pet.play.value, 80 + 15 - 0.1f, 80 + 15);
        Assert.Equal(0, PlayerPrefs.GetFloat("valuePlay"));
    }

    [Fact]
    public void FocusLostSavesTheNeedsAndTimeOfSaving()
    {
        StartGame();
        Pet.play.value = 42;
        Engine.Focus(false);
        Assert.Equal(42, PlayerPrefs.GetFloat("playValue"));
        Assert.True(Math.Abs(DateTimeOffset.UtcNow.ToUnixTimeSeconds() - PlayerPrefs.GetInt("timeOnSave")) < 5);
    }

    [Theory]
    [InlineData(1, 20, 30, 0, 0)]       // awake an hour: each need falls 60 points, clamped at 0
    [InlineData(0, 20, 30, 0, 100)]     // asleep an hour: sleep rises instead, clamped at 100
    public void AnAbsenceLowersEachNeedByTheTimeAwayOverDecSpeed(int awake, float play, float eat, float wc, float sleep)
    {
        PlayerPrefs.SetInt("firstLaunch", 1);
        PlayerPrefs.SetInt("isAwake", awake);
        PlayerPrefs.SetInt("lastLoadedRoom", 4);
        // Worked example for a save 3600 s old: awake, each need drops 3600 / 60 = 60 points, so
        // play goes 80 to 20, eat 90 to 30, and wc and sleep clamp at 0. Asleep, play, eat and wc
        // fall the same way, but sleep rises from 50 and clamps at 100.
        PlayerPrefs.SetInt("timeOnSave", (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 3600);
        PlayerPrefs.SetFloat("playValue", 80);
        PlayerPrefs.SetFloat("eatValue", 90);
        PlayerPrefs.SetFloat("wcValue", 10);
        PlayerPrefs.SetFloat("sleepValue", 50);
        Engine.LoadScene(0);
        Engine.Run(1.6f);
        // The 1.6 s run reaches the pet scene, and the extra 0.15 s lets each restarted fall take
        // its first point.
        Engine.Run(0.15f);
        // A restarted fall takes its first point at once, and the clock may pass a whole second
        // between the save and the load (1/60 of a point).
        Assert.InRange(Pet.play.value, play - 1 - 1 / 60f, play);
        Assert.InRange(Pet.eat.value, eat - 1 - 1 / 60f, eat);
        // Wc sits on its 0 clamp, so its range is exact; sleep allows only that single first
        // point.
        Assert.InRange(Pet.wc.value, wc, wc);
        Assert.InRange(Pet.sleep.value, sleep - 1, sleep);
    }
}
