/*
 * Covers the bedroom lights that put the pet to sleep and wake it, and the sleep potion offer. A
 * tap on the lamp or the BedLamp flips the pet's isAwake, the light, the black screen and the
 * switch together, and saves isAwake through PrefsManager. Setting the switch's isOn directly goes
 * through its handler to the same result. The potion test starts with 100 saved coins, so one
 * 70-coin purchase succeeds and a second fails. Paying by video works by answering the
 * ShowRewardVide0 request through adsUnity.IzAS_OdgledaoVideo with the same tag.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SleepTests : GameTest
{
    RoomManager Room => Managers.Room;
    PlayerManager Pet => Managers.Player;

    [Fact]
    public void TappingTheLampPutsThePetToSleepAndTappingAgainWakesIt()
    {
        StartGame();
        Room.goToBedRoom();
        GameObject lamp = GameObject.Find("lamp");
        LightToggle toggle = lamp.GetComponent<LightToggle>();
        Engine.Tap(lamp);
        Assert.False(Pet.isAwake);
        Assert.False(lamp.GetComponent<Light>().enabled);
        Assert.True(toggle.BlackScreen.activeSelf);
        Assert.True(toggle.Prekidac.isOn);
        Assert.DoesNotContain(AndroidJavaObject.Calls, c => c.args.Contains("PrekidacZaLampuLok"));   // the tap moves the switch without its handler
        Assert.False(PrefsManager.GetBool("isAwake"));
        Pet.sleep.value = 97;
        // Sleep starts at 97 here, so the value must stop at 100 rather than pass it.
        Engine.Run(Pet.sleep.incSpeed * 4 + 1);                   // a sleep refills to 100
        Assert.Equal(100, Pet.sleep.value);
        // While the pet sleeps, the scene's ambient light stays at
        // LightToggle.ambientIntensityOFF.
        Assert.Equal(LightToggle.ambientIntensityOFF, RenderSettings.ambientIntensity);

        Engine.Tap(lamp);
        Assert.True(Pet.isAwake);
        Assert.True(lamp.GetComponent<Light>().enabled);
        Assert.False(toggle.BlackScreen.activeSelf);
        Assert.True(PrefsManager.GetBool("isAwake"));
        // The light and the black screen change on the tap itself, but the ambient level returns
        // to ON only after one more frame.
        Engine.Step();
        Assert.Equal(LightToggle.ambientIntensityON, RenderSettings.ambientIntensity);
    }

    [Fact]
    public void TheSwitchAndTheBedLampFollowTheSameRules()
    {
        StartGame();
        Room.goToBedRoom();
        LightToggle toggle = GameObject.Find("lamp").GetComponent<LightToggle>();
        toggle.Prekidac.isOn = true;                        // the switch calls Toggle1
        Assert.False(Pet.isAwake);
        toggle.Prekidac.isOn = false;
        Assert.True(Pet.isAwake);
        // Cleared so the check below sees only calls made by the BedLamp tap.
        AndroidJavaObject.Calls.Clear();

        GameObject bedLamp = GameObject.Find("BedLamp");
        Engine.Tap(bedLamp);
        Assert.False(Pet.isAwake);
        Assert.False(bedLamp.GetComponent<Light>().enabled);
        Assert.True(bedLamp.GetComponent<LightTogglelampa>().Prekidac.isOn);
        Assert.DoesNotContain(AndroidJavaObject.Calls, c => c.args.Contains("PrekidacZaLampuLok"));   // the tap moves the switch without its handler
        // With the pause flag set, a second tap leaves the pet asleep instead of waking it.
        Room.OpenPause = true;
        Engine.Tap(bedLamp);
        Assert.False(Pet.isAwake);
    }

    [Fact]
    public void TheSleepPotionIsBoughtForSeventyCoinsOrByWatchingAVideo()
    {
        // 100 coins pay for one 70-coin potion and leave 30, which is too few for a second.
        PlayerPrefs.SetInt("coins", 100);
        StartGame();
        NapitakSpavanje offer = GameObject.Find("SleepPotionOffer").GetComponent<NapitakSpavanje>();
        Pet.sleep.value = 20;
        // KupljenNapitak only opens the Napitak1 offer panel; paying is a separate call.
        offer.KupljenNapitak();
        Assert.True(offer.Napitak1.activeSelf);
        offer.KupljenNapitakPare();
        Assert.Equal((100f, 30), (Pet.sleep.value, Managers.Coin.value));
        Pet.sleep.value = 20;
        // With only 30 coins this purchase fails, so sleep stays at 20 and no coins are taken.
        offer.KupljenNapitakPare();
        Assert.Equal((20f, 30), (Pet.sleep.value, Managers.Coin.value));

        // Yes asks for a rewarded video tagged zaSpavanje and closes the panel. Sleep rises only
        // when the ads object reports a watched video with that same tag.
        offer.Yes();
        Assert.Contains(AndroidJavaObject.Calls, c => c.method == "ShowRewardVide0" && (string)c.args[0] == "zaSpavanje");
        Assert.False(offer.Napitak1.activeSelf);
        Assert.Equal(20, Pet.sleep.value);
        GameObject.Find("Ads").GetComponent<adsUnity>().IzAS_OdgledaoVideo("zaSpavanje");
        Assert.Equal(100, Pet.sleep.value);

        offer.KupljenNapitak();
        // No closes the offer, and the living room stays shown.
        offer.No();
        Assert.False(offer.Napitak1.activeSelf);
        Assert.True(Room.livingRoom.activeSelf);
    }
}
