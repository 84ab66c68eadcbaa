/*
 * Exercises the arrangement and wardrobe editors through the shared Managers: entering arrangement
 * mode, cycling an InstantiateItems container, buying or unlocking items with coins, level or a
 * reward video, and saving each selection to PlayerPrefs on exit. Each test starts the game
 * through the GameTest base and reaches the state it needs with Engine steps and timed runs.
 * ShowTheSecondTv is the common setup for the buying tests.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ArrangementTests : GameTest
{
    ArrangementManager Arrangement => Managers.Arrangement;
    /// <summary>
    /// Evaluated on every access, so the same expression finds the TV both before and after the
    /// engine reset in the first test.
    /// </summary>
    InstantiateItems TV => GameObject.Find("TV").GetComponent<InstantiateItems>();

    [Fact]
    public void ArrangingOpensOnlyAfterTheTutorialAndLeavingSavesEveryContainer()
    {
        // A player who has not played before is still in the tutorial, so the request to enter is
        // refused and the mode stays off.
        StartGame(playedBefore: false);
        Arrangement.EnterArangment();
        Engine.Step();
        Assert.False(Arrangement.isActiveArrangment);

        // The engine is cleared and the scenes are registered again, so the second start behaves
        // as a returning player's.
        Engine.Reset();
        Scenes.Register();
        StartGame();
        Managers.Room.CloseInterStitial();
        Arrangement.EnterArangment();
        Engine.Step();
        Assert.True(Arrangement.isActiveArrangment);
        Assert.True(Arrangement.exitArrangementButton.activeSelf);
        // Entering moves the character to the room's pause position.
        Assert.Equal(Managers.Room.PausePosition, Managers.Room.Character.transform.position);
        // The selected index is set directly. Leaving with ArrangementMode(false) then saves it
        // under a key that combines room, container and a slot number.
        TV._selectedItem = 1;
        Arrangement.ArrangementMode(false);
        Assert.False(Arrangement.isActiveArrangment);
        Assert.Equal(1, PlayerPrefs.GetInt("living-room.tv.1._selectedItem"));
        Engine.Step();
        // One step later the TV holds a single child: the clone of the item at index 1, whose name
        // ends in -2.
        Assert.Equal("livingroom-tv-2(Clone)", Assert.Single(TV.transform.Cast<Transform>()).name);
    }

    // With 100 coins, the player arranges the living room and cycles the TV to its second item.
    void ShowTheSecondTv()
    {
        PlayerPrefs.SetInt("coins", 100);
        StartGame();
        Managers.Room.CloseInterStitial();
        Arrangement.EnterArangment();
        Engine.Step();
        TV.CicleItems();
    }

    [Fact]
    public void CyclingShowsTheNextItemAndBuyingTakesCoinsAndLevel()
    {
        ShowTheSecondTv();
        Engine.Step();
        Assert.Same(TV, Arrangement._lastInstanciateItemsUsed);
        // The second TV costs 40 coins and unlocks at level 2, so the lock image shows for a
        // level-1 player.
        Assert.Equal(("Flat TV", "40", "2"), (Arrangement.itemTitle.text, Arrangement.itemPriceText.text, Arrangement.itemUnlockLevelText.text));
        Assert.True(Arrangement.lockImage.activeSelf);
        Arrangement.BuyItem();                          // level 1 < 2: refused
        Assert.Equal(100, Managers.Coin.value);
        Assert.Same(Arrangement.NemaPare, Arrangement.Global.clip);

        Arrangement.OpenBuyNow();                       // early unlock: a quarter more per level missing
        // The price is 40 plus a quarter of 40 for the one missing level, which gives 50. BuyItem
        // then takes 50 of the 100 coins.
        Assert.Equal("50", Arrangement.PareText.text);
        Arrangement.BuyItem();
        Assert.Equal(50, Managers.Coin.value);
        // A bought item is flagged under its own name and becomes the selection.
        Assert.Equal(1, PlayerPrefs.GetInt("livingroom-tv-2"));
        Assert.Equal(1, TV._selectedItem);
        Assert.Same(Arrangement.Select, Arrangement.Global.clip);

        // From index 1, the next item is index 0, Old TV, and the previous item returns to Flat
        // TV.
        Arrangement.CallNextItem();
        Assert.Equal("Old TV", Arrangement.itemTitle.text);
        Arrangement.CallPreviousItem();
        Assert.Equal("Flat TV", Arrangement.itemTitle.text);
        Assert.True(Arrangement.selectButton.activeSelf);
    }

    [Fact]
    public void BuyingForCoinsAndUnlockingByVideo()
    {
        ShowTheSecondTv();
        // With no reward video available, watchtounlock falls back to the buy-for-coins panel.
        // Buying there takes 40 of the 100 coins, leaving 60.
        adsUnity.IMA_rewardVideo = false;
        Arrangement.watchtounlock();
        Assert.True(Arrangement.BuyforCoins.activeSelf);
        Arrangement.BuyItemCoins();
        Assert.Equal(60, Managers.Coin.value);
        Assert.False(Arrangement.BuyforCoins.activeSelf);

        // The first TV's purchase flag is removed so it is locked when cycled to. With a video
        // available, watchtounlock asks the Android plugin for one tagged Kupljeno, and the test
        // fires the matching completion callback.
        PlayerPrefs.DeleteKey("livingroom-tv-1");
        Arrangement.CallNextItem();
        adsUnity.IMA_rewardVideo = true;
        Arrangement.watchtounlock();
        Assert.Contains(AndroidJavaObject.Calls, c => c.method == "ShowRewardVide0" && (string)c.args[0] == "Kupljeno");
        GameObject.Find("Ads").GetComponent<adsUnity>().IzAS_OdgledaoVideo("Kupljeno");
        Assert.Equal(1, PlayerPrefs.GetInt("livingroom-tv-1"));
        Assert.True(Arrangement.watchedPanel.activeSelf);
        Arrangement.OkPanel();
        // OkPanel closes the panel after a short delay; by then the unlocked first TV is the
        // selection.
        Engine.Run(0.3f);
        Assert.False(Arrangement.watchedPanel.activeSelf);
        Assert.Equal(0, TV._selectedItem);
        // The static flag is cleared so that later tests see no video.
        adsUnity.IMA_rewardVideo = false;
    }

    [Fact]
    public void TheWardrobeOpensAfterASecondCyclesEyesAndSavesOnClose()
    {
        StartGame();
        Managers.Room.CloseInterStitial();
        Managers.Room.goToPresvlacenje();
        Managers.Wardrobe.JebiSe();
        // The wardrobe opens about a second after JebiSe: it is still shut at 0.5 s and open by
        // 1.1 s.
        Engine.Run(0.5f);
        Assert.False(Managers.Wardrobe.isActiveWarderobe);
        Engine.Run(0.6f);
        Assert.True(Managers.Wardrobe.isActiveWarderobe);
        Assert.True(Managers.Wardrobe.WardrobeCanvas.activeSelf);

        Managers.Wardrobe.CicleEyes();
        // One CicleEyes call puts the texture named right on the left eye.
        Assert.Equal("right", Managers.Wardrobe.leftEye.mainTexture.name);
        InstantiateItems hats = GameObject.Find("Hats").GetComponent<InstantiateItems>();
        hats.CicleItems();
        // SelectItem on the arrangement manager selects the hat that was just cycled to in the
        // wardrobe.
        Arrangement.SelectItem();
        Assert.Equal(1, hats._selectedItem);
        GameObject.Find("CloseButton").GetComponent<closewarderobeandarangmant>().Close();
        Assert.False(Managers.Wardrobe.isActiveWarderobe || Arrangement.isActiveArrangment);
        Assert.Equal(1, PlayerPrefs.GetInt("wardrobe.hats.1._selectedItem"));

        Managers.Room.goToBedRoom();                    // there the wardrobe does not open
        Managers.Wardrobe.JebiSe();
        Engine.Run(1.1f);
        Assert.False(Managers.Wardrobe.isActiveWarderobe);
        // Regaining focus brings the player UI back.
        Engine.Focus(true);
        Assert.True(Managers.Wardrobe.PlayerUI.activeSelf);
    }
}
