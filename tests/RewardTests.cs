/*
 * Checks chests, ads, likes, shares and the rating prompt. They talk to the Android side through
 * recorded AndroidJavaObject.Calls and opened Application.OpenedURLs. Asked looks up a recorded
 * call by method name and, when arg is given, by its first argument. Replies from the ad side are
 * made by calling adsUnity methods directly.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RewardTests : GameTest
{
    RoomManager Room => Managers.Room;
    adsUnity Ads => GameObject.Find("Ads").GetComponent<adsUnity>();
    /// <summary>
    /// A null arg matches any call to the method; otherwise the first argument must equal arg.
    /// </summary>
    static bool Asked(string method, string arg = null) =>
        AndroidJavaObject.Calls.Any(c => c.method == method && (arg == null || (string)c.args[0] == arg));

    [Fact]
    public void TheChestOpensByTapOrCameraTapAndItsVideoRewardShowsThePanel()
    {
        StartGame();
        Room.CloseInterStitial();
        GameObject chest = GameObject.Find("Chest");
        Gift gift = chest.GetComponent<Gift>();
        // Tapping the chest opens Gift1, sets OpenPause and disables Kocka. NoPress undoes the
        // panel and pause and shows the living room.
        Engine.Tap(chest);
        Assert.True(gift.Gift1.activeSelf);
        Assert.True(Room.OpenPause);
        Assert.False(gift.Kocka.enabled);
        gift.NoPress();
        Assert.False(gift.Gift1.activeSelf || Room.OpenPause);
        Assert.True(Room.livingRoom.activeSelf);

        Room.GoToLivingRoom2();
        Engine.Tap(GameObject.Find("LivingChest"));
        Gift12 gift12 = GameObject.Find("LivingChest").GetComponent<Gift12>();
        Assert.True(gift12.Gift1.activeSelf);
        gift12.NoPress();
        Assert.False(gift12.Gift1.activeSelf);

        Room.goToLivingRoom();
        gift.Otvori("Dnevna");
        gift.ShowVideo1();
        // ShowVideo1 requests a reward video tagged MainScena. The reply IzAS_OdgledaoVideo with
        // the same tag shows OdgledaoVideoPanel, which CloseVideoKraj hides within 1.5 s.
        Assert.True(Asked("ShowRewardVide0", "MainScena"));
        Ads.IzAS_OdgledaoVideo("MainScena");
        Assert.True(Room.OdgledaoVideoPanel.activeSelf);
        Room.CloseVideoKraj();
        Engine.Run(1.5f);
        Assert.False(Room.OdgledaoVideoPanel.activeSelf);
    }

    [Fact]
    public void AdsWaitForTheFirstLaunchAndNoAdsAndPollForRewardVideos()
    {
        // No interstitial is requested before firstLaunch is set; after that, the request carries
        // its tag.
        StartGame(playedBefore: false);
        adsUnity.ShowInterstitial("Test");
        Assert.False(Asked("Eclipse_Reklame"));
        PlayerPrefs.SetInt("firstLaunch", 1);
        adsUnity.ShowInterstitial("Test");
        Assert.True(Asked("Eclipse_Reklame", "Test"));
        adsUnity.ShowBanner();
        Assert.True(Asked("ShowBanner"));

        AndroidJavaObject.Calls.Clear();
        // With No_ads at 1 the banner is hidden instead of shown. The static field is set back to
        // 0 afterwards.
        adsUnity.No_ads = 1;
        adsUnity.ShowBanner();
        Assert.False(Asked("ShowBanner"));
        Assert.True(Asked("HideBanner"));
        adsUnity.No_ads = 0;

        AndroidJavaObject.Calls.Clear();
        // Within 15.5 s the game asks whether a reward video is available. The reply sets
        // IMA_rewardVideo and shows both gift objects.
        Engine.Run(15.5f);
        Assert.True(Asked("ImaLiVideoReward"));
        Ads.IzAS_statusRewardVideo("");
        Assert.True(adsUnity.IMA_rewardVideo && Room.Gift.activeSelf && Room.Gift2.activeSelf);
    }

    [Fact]
    public void ALowSleepOffersThePotionForAVideoOrForCoins()
    {
        StartGame();
        // Sleep at 30 offers the potion for coins when no reward video is ready and for a video
        // when one is; at 60 neither shows. IMA_rewardVideo is static, so it is reset at the end.
        Managers.Player.sleep.value = 30;
        adsUnity.IMA_rewardVideo = false;
        Engine.Step();
        Assert.True(Room.NapitakPare.activeSelf);
        Assert.False(Room.NapitakReklama.activeSelf);
        adsUnity.IMA_rewardVideo = true;
        Engine.Step();
        Assert.True(Room.NapitakReklama.activeSelf);
        Managers.Player.sleep.value = 60;
        Engine.Step();
        Assert.False(Room.NapitakReklama.activeSelf || Room.NapitakPare.activeSelf);
        adsUnity.IMA_rewardVideo = false;
    }

    [Fact]
    public void TheBannerButtonsShowAndHideTheHouseBanner()
    {
        StartGame();
        sakrijvidi buttons = GameObject.Find("BannerButtons").GetComponent<sakrijvidi>();
        // PrikaziBaner sets parametar to 1, and SakrijBaner sets it to 0 with the animator in
        // nevidese.
        buttons.PrikaziBaner();
        Assert.Equal(1, Room.Baner.GetInteger("parametar"));
        buttons.SakrijBaner();
        Assert.Equal(0, Room.Baner.GetInteger("parametar"));
        Assert.True(Room.Baner.GetCurrentAnimatorStateInfo(0).IsName("nevidese"));
    }

    [Fact]
    public void LikeAndSharePayOnceAndTheRatingAskAppearsOnTheThirdStart()
    {
        StartGame();
        int coins = Managers.Coin.value;
        // Like opens a facebook URL and pays 200 coins within 3.5 s. liked then stays 1, so a
        // second Like pays nothing, while the share pays another 200.
        Room.Like();
        Assert.Contains(Application.OpenedURLs, u => u.Contains("facebook"));
        Engine.Run(3.5f);
        Assert.Equal(coins + 200, Managers.Coin.value);
        Room.Like();
        Engine.Run(3.5f);
        Assert.Equal(coins + 200, Managers.Coin.value);
        Assert.Equal(1, PlayerPrefs.GetInt("liked"));
        Room.share_Adroid();
        Engine.Run(3.5f);
        Assert.Equal(coins + 400, Managers.Coin.value);
        Assert.True(Asked("Share"));
        Room.ClosePareDaje();
        Assert.False(Room.PareLikeShare.activeSelf);

        // In settings, the Share tap calls shareAPP2 and MoreGames opens a store developer page.
        Room.gotoSettings();
        Engine.Tap(GameObject.Find("Share"));
        Assert.True(Asked("shareAPP2"));
        Engine.Tap(GameObject.Find("MoreGames"));
        Assert.Contains(Application.OpenedURLs, u => u.Contains("store/apps/developer"));

        // totalStarts is 1 on the first start. Setting it to 2, saving by focus loss and
        // restarting gives the third start, which shows rateMenu; Rate sets rated and hides it.
        Assert.Equal(1, PlayerPrefs.GetInt("totalStarts"));
        PlayerPrefs.SetInt("totalStarts", 2);
        Engine.Focus(false);
        Engine.Reset();
        Scenes.Register();
        StartGame();
        Assert.True(Room.rateMenu.activeSelf);
        Room.Rate();
        Assert.True(Asked("Rate"));
        Assert.Equal(1, PlayerPrefs.GetInt("rated"));
        Assert.False(Room.rateMenu.activeSelf);
    }
}
