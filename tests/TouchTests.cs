/*
 * Taps and strokes the pet's colliders through Engine.MouseDown, MouseUp and Tap, then checks the
 * animator state, the play need and animator parameters. Ready starts the game, closes the
 * interstitial and lets five seconds pass before any touch. Touches on a sleeping pet play sleep
 * reactions or none at all, and a head tap must not carry over as a swipe once the pet wakes.
 */
using UnityEngine;
using Xunit;

public class TouchTests : GameTest
{
    RoomManager Room => Managers.Room;
    Animator Anim => Managers.Player.anim;
    bool State(string name) => Anim.GetCurrentAnimatorStateInfo(0).IsName(name);

    void Ready()
    {
        StartGame();
        Room.CloseInterStitial();
        Engine.Run(5);
    }

    [Fact]
    public void StrokingTheBellyRaisesPlayAndAShortTapPokesIt()
    {
        Ready();
        GameObject belly = Room.playCollider;
        float play = Managers.Player.play.value;
        Engine.MouseDown(belly);
        Engine.Run(1);
        Assert.True(State("mazenje"));
        Assert.Equal(1, Anim.Starts["mazenje"]);        // started once, not again every frame
        Assert.True(Managers.Player.play.value > play);
        Engine.MouseUp();
        Engine.Step();
        // Releasing after a stroke moves to mazenje3 within one frame.
        Assert.True(State("mazenje3"));

        // Two taps play two different belly hits in turn, and the second also sets
        // MikControl.udarac.
        Engine.Tap(belly);
        Assert.True(State("udarac stomak 2"));
        Engine.Tap(belly);
        Assert.True(State("udarac stomak"));
        Assert.True(MikControl.udarac);
    }

    [Fact]
    public void StrokingIsBlockedWhileSoapBubblesAreOnThePet()
    {
        Ready();
        Room.goToWC();                       // only in the bath do bubbles stay on the pet
        // With two bubbles on the pet, a stroke gives no play and no stroking animation.
        Soap.KolkoBalonceta = 2;
        float play = Managers.Player.play.value;
        Engine.MouseDown(Room.playCollider);
        Engine.Run(1);
        Engine.MouseUp();
        Engine.Step();
        Assert.Equal(play, Managers.Player.play.value);
        Assert.False(State("mazenje"));
    }

    [Fact]
    public void HeadTapsCountAComboAndRaisePlay()
    {
        Ready();
        float play = Managers.Player.play.value;
        for (int i = 0; i < 3; i++)
        {
            Engine.Tap(Room.headCollider);
            // The glavaUdarac counter reads 0, 1 and 2 after the first, second and third tap.
            Assert.Equal(i, Anim.GetInteger("glavaUdarac"));
        }
        Assert.True(State("UdaracGlava"));
        Engine.Run(1);
        // The play gain is checked only after one second of game time.
        Assert.True(Managers.Player.play.value > play);
    }

    [Fact]
    public void FootHandAndCheekTapsPlayTheirReactions()
    {
        Ready();
        float play = Managers.Player.play.value;
        Engine.Tap(Room.footCollider);
        Assert.True(State("UdaracNogaDesna"));
        Engine.Run(1);
        Assert.True(Managers.Player.play.value > play);

        Engine.Tap(Room.footCollider2);
        Assert.True(State("2_2_brani_se"));
        GameObject scratch = Room.footCollider2.GetComponent<HandTouch>().Grebe;
        Assert.False(scratch.activeSelf);
        // The Grebe scratch stays hidden right after the tap and shows once 2.1 seconds have
        // passed.
        Engine.Run(2.1f);
        Assert.True(scratch.activeSelf);

        Engine.MouseDown(GameObject.Find("left-cheek"));
        // A press held for two frames on a cheek counts as a slap on that side.
        Engine.Step(2);
        Engine.MouseUp();
        Assert.True(State("5_21_kad_se_udari_na_levo_N"));
        Engine.MouseDown(GameObject.Find("right-cheek"));
        Engine.Step(2);
        Engine.MouseUp();
        Assert.True(State("5_12_kad_se_udari_na_desno"));
    }

    [Fact]
    public void AHeadTapOnTheSleepingPetIsNotTakenForAHeadSwipeOnceItWakes()
    {
        Ready();
        Room.goToBedRoom();
        GameObject lamp = GameObject.Find("lamp");
        // Sending Toggle puts the pet to sleep without a tap, so the next head tap is the first
        // touch.
        lamp.SendMessage("Toggle");
        Engine.Tap(Room.headCollider);
        Assert.True(State("sp udarac"));
        Engine.Tap(lamp);
        Engine.Step(5);
        Assert.True(Managers.Player.isAwake);
        // No sp glava start may be recorded after waking.
        Assert.False(Anim.Starts.ContainsKey("sp glava"));
    }

    [Fact]
    public void AKickIsIgnoredWhileThePetSleeps()
    {
        Ready();
        Room.goToBedRoom();
        GameObject.Find("lamp").SendMessage("Toggle");
        Room.goToLivingRoom();
        // The pet is put to sleep by hand in the living room, where the foot collider is tapped;
        // the SpavaSoba state must stay.
        Managers.Player.isAwake = false;
        Anim.Play("SpavaSoba");
        Engine.Tap(Room.footCollider);
        Assert.True(State("SpavaSoba"));
    }
}
