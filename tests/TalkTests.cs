/*
 * Drives the listening cycle of MikControl with scripted Microphone.Input samples and checks the
 * pet's animator state. Loud input moves the pet from Normalan2 to SLUSA and sets
 * MikControl.isSpeaking. After about six seconds it switches to Prica and plays back what was
 * recorded, then returns to Idle. The Mikrofon toggle and MikControl.udarac each keep the pet out
 * of this cycle or cut it short.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TalkTests : GameTest
{
    bool State(string name) => Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName(name);

    [Fact]
    public void ALoudVoiceIsRecordedForSixSecondsAndPlayedBackThenThePetListensAgain()
    {
        StartGame();
        Managers.Room.goToKitchen();
        Engine.Run(5);                                           // the tap lockout of the room change is over
        MikControl talk = GameObject.Find("Microphone").GetComponent<MikControl>();
        for (int voice = 1; voice <= 2; voice++)                 // the second voice comes after a whole reply
        {
            Managers.Player.anim.Play("Normalan2");
            Engine.Run(2);
            Assert.Equal("Normalan2", Managers.Player.anim.State);

            // Samples alternating between +0.3 and -0.3 count as a loud voice.
            Microphone.Input = i => i % 2 == 0 ? 0.3f : -0.3f;
            Engine.Run(1);
            Assert.True(State("SLUSA"));
            Assert.True(MikControl.isSpeaking);
            // 6.2 seconds after listening began, the recording is over and the pet talks back.
            Engine.Run(6.2f);
            Assert.True(State("Prica"));
            Microphone.Input = i => 0f;                          // the voice stops; the reply plays what was recorded
            float[] reply = new float[8];
            talk.aud.GetOutputData(reply, 0);
            Assert.True(talk.aud.isPlaying && reply.Any(s => s != 0));
            Engine.Run(6);
            Assert.True(State("Idle"));
            Engine.Run(8);                                       // the lockout after a reply
        }
    }

    [Fact]
    public void TheMicrophoneToggleAndAHitStopTheListening()
    {
        StartGame();
        Engine.Run(5);
        MikControl talk = GameObject.Find("Microphone").GetComponent<MikControl>();
        // With Mikrofon on, ToogleSound turns listening off, so loud input leaves the pet in
        // Normalan2.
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
        // A hit ends the listening: seven seconds later isSpeaking is false and no reply has
        // started.
        MikControl.udarac = true;
        Engine.Run(7);
        Assert.False(MikControl.isSpeaking);
        Assert.True(State("SLUSA"));
    }
}
