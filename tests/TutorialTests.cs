/*
 * Walks the first-launch path: the age gate, the tutorial steps counted in TutKorak, Skip, and the
 * age answer on later launches. StartGame(playedBefore: false) begins a fresh player with the
 * Tutorial animator controller. Skip saves firstLaunch, sets the four needs to 50 and switches to
 * Character 2. An age under 13 opens the child-mode question instead of moving the tutorial on.
 */
using UnityEngine;
using UnityEngine.Audio;
using Xunit;

public class TutorialTests : GameTest
{
    RoomManager Room => Managers.Room;
    AgeGenerator Age => Room.Age.GetComponent<AgeGenerator>();

    [Fact]
    public void AFirstLaunchStartsAtTheAgeGateAndSkipEndsTheTutorial()
    {
        StartGame(playedBefore: false);
        Assert.True(Room.AgeGeneratorSoba.activeInHierarchy);
        // TutKorak must exist and be 0; the -1 default would mean it was never saved.
        Assert.Equal(0, PlayerPrefs.GetInt("TutKorak", -1));
        Assert.Equal("Tutorial", Managers.Player.anim.runtimeAnimatorController.name);

        Age.OK();                                        // born 2000: 17 in the gate's year, an adult
        Assert.Equal(17, PlayerPrefs.GetInt("ageKolko"));
        Assert.Equal(1, PlayerPrefs.GetInt("TutKorak"));
        Assert.True(Room.livingRoom.activeInHierarchy);
        Room.Korak2();
        Assert.Equal(2, PlayerPrefs.GetInt("TutKorak"));
        Assert.True(Room.WC.activeInHierarchy);

        Room.Skip();
        Assert.Equal(1, PlayerPrefs.GetInt("firstLaunch"));
        Assert.Equal(new float[] { 50, 50, 50, 50 }, new[] { Managers.Player.play.value, Managers.Player.eat.value, Managers.Player.wc.value, Managers.Player.sleep.value });
        Assert.Equal("Character 2", Managers.Player.anim.runtimeAnimatorController.name);
        Assert.True(Room.livingRoom.activeInHierarchy);
    }

    [Fact]
    public void TheYearsMoveWithinTheirBoundsAndALateYearAsksAboutChildMode()
    {
        MicControlC.IsSound = false;                     // as in a new process
        StartGame(playedBefore: false);
        // 120 presses up stop Number1 at 1899, and 140 presses down stop Number3 at 2017 with
        // Text2 showing 2016, so both ends are clamped.
        for (int i = 0; i < 120; i++) Age.UpArrow();
        Assert.Equal(1899, Age.Number1);
        for (int i = 0; i < 140; i++) Age.DownArrow();
        Assert.Equal(2017, Age.Number3);
        Assert.Equal("2016", Age.Text2.text);

        Age.OK();                                        // under 13: asked about child mode
        Assert.True(Age.ChildModeObject.activeSelf);
        Assert.False(Age.AgeGenerator1.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("TutKorak"));

        // Yes saves ChildMode 1, sets Room.Age1 to 1, hides the gate and moves TutKorak to step 1.
        Age.YesPress();
        Assert.Equal(1, PlayerPrefs.GetInt("ChildMode"));
        Assert.Equal(1, Room.Age1);
        Assert.False(Room.Age.activeSelf);
        Assert.Equal(-3.9f, Age.mixer.Values["MasterVolume"]);      // sound is on until turned off
        Assert.Equal(1, PlayerPrefs.GetInt("TutKorak"));
    }

    [Fact]
    public void AfterTheFirstLaunchTheAgeAnswerShowsTheAdPanel()
    {
        StartGame();
        Room.CloseInterStitial();
        // On a later launch, NoPress saves ChildMode 0 and opens the interstitial panel. The -1
        // default shows that the key was written.
        Age.NoPress();
        Assert.Equal(0, PlayerPrefs.GetInt("ChildMode", -1));
        Assert.Equal(0, Room.Age1);
        Assert.True(Room.InterStitial.activeSelf);
        Assert.Equal(-3.9f, Age.mixer.Values["MasterVolume"]);
    }
}
