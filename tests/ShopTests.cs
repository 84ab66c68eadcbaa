/*
 * Drives the settings, language, shop and purchase flows in the running game and checks what they
 * change: which panels are shown, which URLs were opened, what was saved to PlayerPrefs, the coin
 * total, and the calls recorded in AndroidJavaObject.Calls. Each test starts with StartGame and
 * finds scene objects with GameObject.Find, so the names passed there must match the scene. The
 * purchase test fills UnityPurchasing.StandInPrices before StartGame and sets StandInPays before
 * each purchase it expects to be paid. It ends by putting the static adsUnity.No_ads back to 0.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

public class ShopTests : GameTest
{
    /// <summary>
    /// Shorthand for the room manager, which owns the panels and notification toggles checked
    /// below.
    /// </summary>
    RoomManager Room => Managers.Room;

    [Fact]
    public void SettingsOpenAndCloseTheRoomOpenTheStoreLinksAndSaveTheNotificationChoices()
    {
        StartGame();
        Settings settings = GameObject.Find("SettingsButtons").GetComponent<Settings>();
        settings.OpenSet();
        Assert.True(Room.SettingsSoba.activeSelf);
        settings.MoreGames();
        settings.Privacy();
        settings.OpenPanda();
        // Together, the three link buttons must open exactly three URLs with an https or market
        // scheme.
        Assert.Equal(3, Application.OpenedURLs.Count(u => u.StartsWith("https://") || u.StartsWith("market://")));
        // Each handler reads its toggle and saves the opposite as text: push with isOn true saves
        // "false", and float with isOn false saves "true".
        Room._PushNotif.isOn = true;
        Room.TogglePushNotif();
        Room._FloatNotif.isOn = false;
        Room.ToggleFloatNotif();
        Assert.Equal(("false", "true"), (PlayerPrefs.GetString("PushNotif"), PlayerPrefs.GetString("FloatNotif")));
        settings.QuitSettings();
        Assert.False(Room.SettingsSoba.activeSelf);
        Assert.True(Room.livingRoom.activeSelf);
        // After settings close, a ShowBanner call must be among the recorded Android calls.
        Assert.Contains(AndroidJavaObject.Calls, c => c.method == "ShowBanner");
    }

    [Fact]
    public void TheLanguageButtonTranslatesTheLabelsAndMissingTextsFallBack()
    {
        StartGame();
        Text play = GameObject.Find("PlayLabel").GetComponent<Text>();
        // Before any language is picked, the label holds the lowercase text "play".
        Assert.Equal("play", play.text);
        Room.gotoSettings();
        GameObject.Find("English").GetComponent<Button>().Click();
        Assert.Equal("Play", play.text);
        Assert.Equal("Shop", GameObject.Find("ShopLabel").GetComponent<TextMesh>().text);
        TextManager.Instance1.SetLanguage("local_xx");
        // A language with no text for a key still gives the English text, and a key that no
        // language has comes back unchanged.
        Assert.Equal("Settings", TextManager.GetText("settings"));
        Assert.Equal("no-such-key", TextManager.GetText("no-such-key"));

        // A file with a header comment, blank lines and comments between pairs and no newline after
        // the last pair.
        string file = Path.Combine(AppContext.BaseDirectory, "Resources", "Languages", "local_po.txt");
        File.WriteAllText(file, "# header\n\nmsgid \"play\"\nmsgstr \"Igraj\"\n\n\n# shop\nmsgid \"shop\"\nmsgstr \"Prodavnica\"");
        // The file is deleted even if SetLanguage throws, so the Resources folder is left as it
        // was found.
        try { TextManager.Instance1.SetLanguage("local_po"); }
        finally { File.Delete(file); }
        // Loading a language relabels the existing Text right away, with no extra frame.
        Assert.Equal("Igraj", play.text);
        Assert.Equal("Prodavnica", TextManager.GetText("shop"));
    }

    [Fact]
    public void TheShopPanelOpensOverTheRoomAndClosesBack()
    {
        StartGame();
        Ui ui = GameObject.Find("Shop").GetComponent<Ui>();
        ui.OpenShop();
        Engine.Step();
        // One frame after OpenShop, both the main shop panel and the coin panel are up.
        Assert.True(ui.ShopPanelMain.activeSelf && ui.BuyCoinsPanel.activeSelf);
        ui.OpenBuy();
        Engine.Step();
        Assert.True(ui.OpenBuyCoinsPanel.activeSelf);
        // While the buy panel is open, the pet colliders and the main buttons are hidden, so taps
        // cannot reach the room behind it.
        Assert.False(Room.playCollider.activeSelf || Room.headCollider.activeSelf || Room.ButonsMain.activeSelf);
        GameObject.Find("Shop").GetComponent<BuyCoins>().ShowMusic();
        Assert.True(GameObject.Find("Shop").GetComponent<BuyCoins>().BuyAudio.isPlaying);
        ui.CloseBUYfree();
        // Game time runs 0.3 seconds after CloseBUYfree before all three panels are expected off
        // and the room is back.
        Engine.Run(0.3f);
        Assert.False(ui.ShopPanelMain.activeSelf || ui.BuyCoinsPanel.activeSelf || ui.OpenBuyCoinsPanel.activeSelf);
        Assert.True(Room.playCollider.activeSelf && Room.ButonsMain.activeSelf);

        // With ImaProdaja saved as "Ne", OpenShop leaves the main panel closed.
        PlayerPrefs.SetString("ImaProdaja", "Ne");
        ui.OpenShop();
        Engine.Step();
        Assert.False(ui.ShopPanelMain.activeSelf);
    }

    [Fact]
    public void PurchasesReachTheStoreWhichAnswersUnpaidUnlessTheTestPays()
    {
        // Set before StartGame so that the Price1 label picks up this price at launch.
        UnityPurchasing.StandInPrices["talking_010_id_1"] = "0.99 €";
        StartGame();
        Assert.Equal("0.99 €", GameObject.Find("Price1").GetComponent<Text>().text);
        adsUnity ads = GameObject.Find("Ads").GetComponent<adsUnity>();
        int coins = Managers.Coin.value;
        ads.Buy1000();
        ads.No_Ads();
        GameObject.Find("Ads").SendMessage("BuyNonConsumable_3");
        // Each call sends one product request, in call order, including BuyNonConsumable_3 reached
        // through SendMessage. Unpaid, they leave the coins and the no_ads flag unchanged.
        Assert.Equal(new[] { "art_1", "art_5", "art_3" }, UnityPurchasing.Requests);
        Assert.Equal(coins, Managers.Coin.value);
        Assert.Equal(0, PlayerPrefs.GetInt("no_ads"));

        UnityPurchasing.StandInPays = true;
        ads.Buy2000();
        // A paid Buy2000 adds 12000 to the coin total read before any purchase.
        Assert.Equal(coins + 12000, Managers.Coin.value);
        // Set again before No_Ads, because the test sets it before every purchase that should be
        // paid.
        UnityPurchasing.StandInPays = true;
        ads.No_Ads();
        Assert.Equal(1, PlayerPrefs.GetInt("no_ads"));
        AndroidJavaObject.Calls.Clear();
        // Once no_ads is 1, ShowBanner makes no native ShowBanner call.
        adsUnity.ShowBanner();
        Assert.DoesNotContain(AndroidJavaObject.Calls, c => c.method == "ShowBanner");
        adsUnity.No_ads = 0;
    }
}
