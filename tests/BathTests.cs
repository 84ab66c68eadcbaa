/*
 * Covers the bathroom. The tests drag the soap, sponge, shower, curtain and sliding door with
 * simulated mouse input, then check the bubbles, spray, coins and WC need that follow. Static
 * counters such as Soap.KolkoBalonceta and ParticleCollider._ParticleCollider are set directly to
 * skip earlier steps. Assertions read renderers, colliders, animator states and the WC value over
 * simulated time. Drag is the shared gesture: press on an object, move the pointer and let five
 * frames pass without releasing.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BathTests : GameTest
{
    RoomManager Room => Managers.Room;
    /// <summary>
    /// Queried again on every access, so counts include bubbles created or destroyed since the last
    /// call.
    /// </summary>
    GameObject[] Bubbles => GameObject.FindGameObjectsWithTag("sope-sphere");

    void Drag(GameObject g, Vector3 to)
    {
        Engine.MouseDown(g);
        Engine.Step();
        Engine.MouseMove(to);
        // The mouse stays down; callers release it with MouseUp when the test needs the drop.
        Engine.Step(5);
    }

    [Fact]
    public void SoapingThePetShowsBubblesAndTheSoapReturns()
    {
        StartGame();
        Room.goToWC();
        GameObject soap = GameObject.Find("Soap");
        Vector3 start = soap.transform.position;
        Drag(soap, new Vector3(0, 0, 0));
        // While the soap is held, the soap collider is on and the eat collider is off. After the
        // soap is released they swap back.
        Assert.True(Room.soapCollider.activeSelf);
        Assert.False(Room.eatCollider.activeSelf);
        // Touching four bubbles makes exactly four visible, puts 4 in the static counter and
        // starts the Raste state.
        foreach (GameObject bubble in Bubbles.Take(4)) Engine.Contact(soap, bubble);
        Assert.Equal(4, Soap.KolkoBalonceta);
        Assert.Equal(4, Bubbles.Count(b => b.GetComponent<MeshRenderer>().enabled));
        Assert.True(Bubbles[0].GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Raste"));
        Engine.MouseUp();
        Engine.Run(2);
        // Two seconds after release, the soap is back at its start position.
        Assert.Equal(start, soap.transform.position);
        Assert.True(Room.eatCollider.activeSelf);
    }

    [Fact]
    public void TheSpongeMakesBubblesOverThePet()
    {
        StartGame();
        Room.goToWC();
        // A seeded random source makes the sponge's bubble placement the same on every run.
        Random.Source = new System.Random(5);
        int before = Bubbles.Length;
        Drag(GameObject.Find("Sponge"), Room.soapCollider.transform.position);
        Engine.Step(20);
        Assert.True(Bubbles.Length > before);
        Assert.True(Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("SapunjaSe"));
        Engine.Step(200);                                       // at most ten spheres, however long it rubs
        Assert.InRange(GameObject.Find("Foam").transform.Cast<Transform>().Count(), 1, 10);
        Engine.MouseUp();
        Engine.Step();
        Assert.False(Room.soapCollider.activeSelf);
    }

    [Fact]
    public void TheShowerCleansThePetAndPaysOnceForALatheredPet()
    {
        StartGame();
        // WC starts at 40 so the shower's raise can be measured. Five bubbles and the particle
        // flag mark a lathered pet.
        Managers.Player.wc.value = 40;
        Room.goToWC();
        Soap.KolkoBalonceta = 5;
        ParticleCollider._ParticleCollider = true;
        int coins = Managers.Coin.value;
        GameObject shower = GameObject.Find("Shower");
        Drag(shower, new Vector3(-1, 6, 0));
        Assert.True(Managers.Player.wc.value > 40);
        GameObject[] spray = GameObject.FindGameObjectsWithTag("Unistivac");
        Assert.NotEmpty(spray);

        GameObject dirt = GameObject.Find("UnistyTrigger2");
        float wc = Managers.Player.wc.value;
        // Spray touching a dirt trigger hides that dirt within 0.3 s.
        Engine.Contact(dirt, spray[0]);
        Engine.Run(0.3f);
        Assert.False(dirt.GetComponent<MeshRenderer>().enabled);
        Assert.Null(GameObject.Find(spray[0].name) == spray[0] ? spray[0] : null);

        Engine.MouseUp();
        Engine.Step();
        // Releasing the shower pays three coins, sets the coin flag and the Moze integer, and
        // clears the particle flag.
        Assert.Equal(coins + 3, Managers.Coin.value);
        Assert.True(ShowerController.MozeNovcici);
        Assert.Equal(1, shower.GetComponent<ShowerController>().Novcici.GetInteger("Moze"));
        Assert.False(ParticleCollider._ParticleCollider);

        // A second lather and shower pays nothing more. Within 2.5 s the bubble count falls back
        // to zero.
        Soap.KolkoBalonceta = 5;
        Drag(shower, new Vector3(-1, 6, 0));
        Engine.MouseUp();
        Engine.Step();
        Assert.Equal(coins + 3, Managers.Coin.value);
        Engine.Run(2.5f);
        Assert.Equal(0, Soap.KolkoBalonceta);
    }

    [Fact]
    public void TheDrainAndTowelRemoveBubblesAndSpray()
    {
        StartGame();
        Room.goToWC();
        GameObject bubble = Bubbles[0];
        Engine.Contact(GameObject.Find("Towel"), bubble);
        // The towel only disables the bubble's collider; the drain then destroys the bubble on the
        // next step.
        Assert.False(bubble.GetComponent<SphereCollider>().enabled);
        Engine.Contact(GameObject.Find("Drain"), bubble);
        Engine.Step();
        // Unity's overloaded equality reports a destroyed object as null.
        Assert.True(bubble == null);
    }

    [Fact]
    public void ALowWcSendsThePetToTheToiletUntilItIsFullThenFlushes()
    {
        StartGame();
        // At a WC of 20, entering the room starts numberTwo, the WcAnimSkace state and the
        // urinating clip.
        Managers.Player.wc.value = 20;
        Room.goToWC();
        Assert.True(Managers.Player.wc.numberTwo);
        Assert.True(Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("WcAnimSkace"));
        Assert.Equal("MaleUrinating", Room.GlobalAudioSource.clip.name);
        Engine.Run(20);
        // Twenty seconds of refill bring the value to about 80, which ends numberTwo.
        Assert.InRange(Managers.Player.wc.value, 79, 81);
        Assert.False(Managers.Player.wc.numberTwo);
        Assert.Equal("NexTRoom", Room.GlobalAudioSource.clip.name);   // flushed, then back in the WC
        Assert.True(Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("WcIzlazi"));
    }

    [Fact]
    public void StopirajStopsARunningRefill()
    {
        StartGame();
        Managers.Player.wc.value = 10;
        // IncWCValue(50) starts a refill spread over time. After Stopiraj only the new 2-point
        // refill applies, so the value ends 2 to 3 above where it stopped.
        Managers.Player.wc.IncWCValue(50);
        Engine.Run(1);
        Managers.Player.wc.Stopiraj();
        float stopped = Managers.Player.wc.value;
        Managers.Player.wc.IncWCValue(2);
        Engine.Run(5);
        Assert.InRange(Managers.Player.wc.value, stopped + 2, stopped + 3);
    }

    [Fact]
    public void TheToiletStainFollowsTheWcNeed()
    {
        StartGame();
        Room.goToWC();
        Material stain = GameObject.Find("Toilet").GetComponent<StrokaTekstura>().Stroka;
        Managers.Player.wc.value = 5;
        Engine.Run(1);
        // The stain's alpha follows the need: a WC of 5 gives full opacity and a WC of 90 gives
        // none.
        Assert.Equal(1f, stain.color.a);
        Managers.Player.wc.value = 90;
        Engine.Run(1);
        Assert.Equal(0f, stain.color.a);
    }

    [Fact]
    public void TheCurtainSlidesWithinItsRangeAndTheDoorLatchesNearItsEnd()
    {
        StartGame();
        Room.goToWC();
        GameObject curtain = GameObject.Find("Curtain");
        Drag(curtain, new Vector3(-10, 0, 0));
        // Dragged far to the left, the curtain stops at x = -3.3.
        Assert.Equal(-3.3f, curtain.transform.position.x, 3);
        Engine.MouseUp();
        curtain.GetComponent<DragObject>().OpenCurtain();
        Assert.True(curtain.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("zavesaOtvori"));
        curtain.GetComponent<DragObject>().CloseCurtain();
        Assert.True(curtain.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("zavesaZatvori"));

        GameObject door = GameObject.Find("SlidingDoor");
        Drag(door, new Vector3(2, 0, 0));
        Engine.MouseUp();
        Engine.Run(2);
        Assert.InRange(door.transform.localPosition.x, 0, 0.1f);     // let go early: springs back
        Drag(door, new Vector3(5, 0, 0));
        // While held, the door stops at local x = 3; released there, it settles between 2.85 and
        // 2.95.
        Assert.Equal(3, door.transform.localPosition.x, 3);
        Engine.MouseUp();
        Engine.Run(2);
        Assert.InRange(door.transform.localPosition.x, 2.85f, 2.95f); // latched
    }
}
