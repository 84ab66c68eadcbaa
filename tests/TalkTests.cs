using UnityEngine;
using Xunit;

public class TalkTests : GameTest
{
    bool State(string name) => Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName(name);

    [Fact]
    public void ALoudVoiceIsRecordedForSixSecondsAndPlayedBackThenThePetIdles()
    {
        StartGame();
        Engine.Run(5);                       // the tap lockout of the start is over
        Managers.Player.anim.Play("Normalan2");
        Engine.Run(2);
        Assert.Equal("Normalan2", Managers.Player.anim.State);

        Microphone.Input = i => i % 2 == 0 ? 0.3f : -0.3f;
        Engine.Run(1);
        Assert.True(State("SLUSA"));
        Assert.True(MikControl.isSpeaking);
        Engine.Run(6.2f);
        Assert.True(State("Prica"));
        Assert.True(GameObject.Find("Microphone").GetComponent<AudioSource>().isPlaying);
        Engine.Run(6);
        Assert.True(State("Idle"));
    }

    [Fact]
    public void TheMicrophoneToggleAndAHitStopTheListening()
    {
        StartGame();
        Engine.Run(5);
        MikControl talk = GameObject.Find("Microphone").GetComponent<MikControl>();
        talk.Mikrofon.isOn = true;
        talk.ToogleSound();
        Managers.Player.anim.Play("Normalan2");
        Microphone.Input = i => i % 2 == 0 ? 0.3f : -0.3f;
        Engine.Run(2);
        Assert.True(State("Normalan2"));

        talk.Mikrofon.isOn = false;
        talk.ToogleSound();
        Engine.Run(1);
        Assert.True(State("SLUSA"));
        MikControl.udarac = true;
        Engine.Run(7);
        Assert.False(MikControl.isSpeaking);
        Assert.True(State("SLUSA"));
    }
}
