/*
 * Checks the sound toggle and the click sounds against the mixer's MasterVolume. In PlayerPrefs,
 * Sound1 holds 2 for off and 1 for on, and the toggle's isOn is the reverse: isOn true means
 * muted, with MasterVolume at -80 and MicControlC.IsSound false. Turning sound on sets -3.9 and
 * plays the room's Boing clip.
 */
using UnityEngine;
using UnityEngine.Audio;
using Xunit;

public class SoundTests : GameTest
{
    [Fact]
    public void TheSoundToggleSavesItsChoiceAndSetsTheMixer()
    {
        // Sound is saved as off before launch, so the test can check that the off state is
        // restored.
        PlayerPrefs.SetFloat("Sound1", 2);
        StartGame();
        MicControlC sound = GameObject.Find("SoundToggle").GetComponent<MicControlC>();
        Assert.True(sound.isSoundOn.isOn);                         // sound off is restored at launch
        Assert.Equal((-80f, false), (sound.mixer.Values["MasterVolume"], MicControlC.IsSound));
        sound.isSoundOn.isOn = false;
        Assert.Equal((1f, -3.9f, true), (PlayerPrefs.GetFloat("Sound1"), sound.mixer.Values["MasterVolume"], MicControlC.IsSound));
        Assert.Same(Managers.Room.Boing, Managers.Room.GlobalAudioSource.clip);
        sound.isSoundOn.isOn = true;
        Assert.Equal((2f, -80f, false), (PlayerPrefs.GetFloat("Sound1"), sound.mixer.Values["MasterVolume"], MicControlC.IsSound));
    }

    [Fact]
    public void ClickSoundsPlayTheirClipsAndGasiZvukMutes()
    {
        StartGame();
        Managers.Room.gotoSettings();
        foreach (string click in new[] { "RSoundPlay", "SettingsSoundPlayer" })
        {
            // Both players are reached through SendMessage, so each object only needs a SoundClick
            // method.
            GameObject.Find(click).SendMessage("SoundClick");
            Assert.True(GameObject.Find(click).GetComponent<AudioSource>().isPlaying);
        }
        ZSound z = GameObject.Find("ZSound").GetComponent<ZSound>();
        z.SoundClick();
        Assert.Same(z.Anim_1, z._audioSrc.clip);
        GameObject ui = GameObject.Find("UISoundPlayer");
        ui.SendMessage("PlayCoinSound");
        Assert.Same(ui.GetComponent<UISoundPlayer>().CoinSound, ui.GetComponent<AudioSource>().clip);

        AudioMixer mixer = Managers.Room.mixer;
        // A newly added GasiZvuk mutes the mixer within its first frame.
        GameObject mute = new GameObject("Mute");
        mute.AddComponent<GasiZvuk>().mixer = mixer;
        Engine.Step();
        Assert.Equal(-80f, mixer.Values["MasterVolume"]);
    }
}
