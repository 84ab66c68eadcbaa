/*
 * Calls the animation-event methods of the character's CharacterSoundPlayer directly and checks
 * their effects. These are clips on the character's AudioSource, animator parameters and states,
 * locks on room buttons and colliders, tutorial steps saved in PlayerPrefs, and the WC door.
 * Events is looked up from the room's Character on every access.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CharacterEventTests : GameTest
{
    CharacterSoundPlayer Events => Managers.Room.Character.GetComponent<CharacterSoundPlayer>();

    [Fact]
    public void SoundEventsPlayTheirClipsAndCountersCycleKruzi()
    {
        StartGame();
        AudioSource voice = Managers.Room.Character.GetComponent<AudioSource>();
        Events.PlayAnim_2();
        Assert.Same(Events.Anim_2, voice.clip);
        Assert.True(voice.isPlaying);
        var hii = new PlayHii();
        hii.tmp = Managers.Room.Character;
        // A PlayHii behaviour entering its state plays Anim_1 on the character set in tmp.
        hii.OnStateEnter(Managers.Player.anim, default, 0);
        Assert.Same(Events.Anim_1, voice.clip);

        // Four calls give Kruzi 1, 2, 0, 1: the counter cycles through three values.
        int[] kruzi = Enumerable.Range(0, 4).Select(_ => { Events.BrojacZaAnimacijeTri(); return Managers.Player.anim.GetInteger("Kruzi"); }).ToArray();
        Assert.Equal(new[] { 1, 2, 0, 1 }, kruzi);

        Events.vibration();
        // Vibration goes through the Android plugin's Vibrate call.
        Assert.Contains(AndroidJavaObject.Calls, c => c.method == "Vibrate");
    }

    [Fact]
    public void TheTvEventsLockTheRoomUntilTheScreenIsOff()
    {
        StartGame();
        RoomManager room = Managers.Room;
        Events.ZoviAnimacijULed();
        Assert.True(Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("duva u ekran"));
        // While the pet is in the duva u ekran state, the play and foot colliders and the play and
        // eat buttons are disabled.
        Assert.False(room.playCollider.activeSelf || room.footCollider2.activeSelf || room.PlayButton.interactable || room.EatButton.interactable);
        Events.UkljuciLed();
        Assert.Equal(1, Events.Led.GetInteger("_led"));
        Events.IskljuciLed();
        // Turning the screen off sets _led back to 0 and re-enables the colliders and buttons.
        Assert.Equal(0, Events.Led.GetInteger("_led"));
        Assert.True(room.playCollider.activeSelf && room.footCollider2.activeSelf && room.PlayButton.interactable && room.SleepButton.interactable);
    }

    [Fact]
    public void TutorialEventsAdvanceTheStepsAndTheLastEndsTheTutorial()
    {
        StartGame(playedBefore: false);
        Events.ZoviIkonicuSpavanje();
        // Each event moves TutKorak to a fixed step: 2, then 4, then 5.
        Assert.Equal(2, PlayerPrefs.GetInt("TutKorak"));
        Events.ZoviSpavacuIkonicu();
        Assert.Equal(4, PlayerPrefs.GetInt("TutKorak"));
        Events.PaliPlayIkonicu();
        Assert.Equal(5, PlayerPrefs.GetInt("TutKorak"));
        Events.GasiMazenjeStrelicu();
        // The last event writes firstLaunch as 1 and switches the animator controller to Character
        // 2. The day settings icon appears within 0.3 s.
        Assert.Equal(1, PlayerPrefs.GetInt("firstLaunch"));
        Assert.Equal("Character 2", Managers.Player.anim.runtimeAnimatorController.name);
        Engine.Run(0.3f);
        Assert.True(Managers.Room.SettingsIkonicaDnevna.activeSelf);
    }

    [Fact]
    public void TheWcDoorEventsMoveThePetBackAfterTheDoorCloses()
    {
        StartGame();
        Events.OtvoriVrata();
        Assert.True(Events.Vrata.GetCurrentAnimatorStateInfo(0).IsName("wc vrata ide"));
        Managers.Room.Character.transform.position = Vector3.zero;
        Events.ZatvoriVrata();
        Engine.Run(0.5f);
        // Within half a second after the door closes, the character is moved to
        // CharacterWCPostion.
        Assert.Equal(Managers.Room.CharacterWCPostion, Managers.Room.Character.transform.position);
    }
}
