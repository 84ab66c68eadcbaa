/*
 * Covers coins, levels, the daily reward and the wheel. Coins start from the saved count plus
 * pending winnings held in Moneyyy and Picker. Levels rise at XP thresholds. The daily reward
 * compares the quit time in sysString, a DateTime.ToBinary value stored as text, with the time at
 * start, and stores the gap in seconds as difference. The wheel pays whichever segment it last
 * touched. Tests seed PlayerPrefs before StartGame and read Managers.Coin and Managers.Level
 * afterwards.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class ProgressTests : GameTest
{
    [Fact]
    public void CoinsStartFromTheSaveAndThePendingWinningsWhichAreThenCleared()
    {
        PlayerPrefs.SetInt("coins", 70);
        Moneyyy.Money = 30;
        Picker.CoinsNumber = 4;
        StartGame();
        Assert.Equal(100, Managers.Coin.value);
        Assert.Equal(("100", "100"), (Managers.Coin.coinDisplay.text, Managers.Coin.coinDisplaySupermarket.text));
        // Within 1.1 s of the start, both pending counters are set back to 0.
        Engine.Run(1.1f);
        Assert.Equal((0, 0), (Moneyyy.Money, Picker.CoinsNumber));
        // Worked example: 100 + 25 - 5 = 120 is saved to coins at once and shown on the display.
        Managers.Coin.AddCoins(25);
        Managers.Coin.RemoveCoins(5);
        Assert.Equal(120, PlayerPrefs.GetInt("coins"));
        Assert.Equal("120", Managers.Coin.coinDisplay.text);
    }

    [Fact]
    public void ReachingEachThresholdRaisesTheLevelPaysItsCoinsAndListsItsItems()
    {
        StartGame();
        int coins = Managers.Coin.value;
        LevelManager levels = Managers.Level;
        levels.addXp(40);                                // level 2 needs 40 XP
        // The level-up is handled after a delay. Within 2.2 s, level 2 is saved, XP restarts at 0
        // and 50 coins are paid.
        Engine.Run(2.2f);
        Assert.Equal(2, levels.level);
        Assert.Equal(2, PlayerPrefs.GetInt("level"));
        Assert.Equal(0, PlayerPrefs.GetFloat("xp"));
        Assert.Equal(coins + 50, Managers.Coin.value);
        Assert.True(levels.levelUpCanvas.activeSelf);
        // The wait covers 1 s plus half a second for each database item whose LevelUnlock is 2.
        int unlocked = Managers.Database.allItemsList.Count(i => i.LevelUnlock == 2);
        Engine.Run(1 + unlocked * 0.5f);                 // listed one every half second
        string[] listed = levels.ItemsGroupe.GetComponentsInChildren<UnityEngine.UI.Text>(true).Select(t => t.text).ToArray();
        Assert.Contains("Flat TV", listed);
        Assert.Equal(unlocked, listed.Length);
        // Each item shows its list's sprite and counts on its room's badge.
        UnityEngine.UI.Image Icon(string title) => levels.ItemsGroupe.GetComponentsInChildren<UnityEngine.UI.Text>(true)
            .First(t => t.text == title).transform.parent.Find("Image").GetComponent<UnityEngine.UI.Image>();
        Assert.Equal((levels.Ograde, levels.Kape, levels.Tiles), (Icon("Flat TV").sprite, Icon("Top Hat").sprite, Icon("Blue Tiles").sprite));
        Assert.Equal(new[] { "5", "3", "5", "4", "5" }, new[] { levels.CdnevnaText.text, levels.KIcon.text, levels.WcIcon.text, levels.SpIcon.text, levels.WarIconText.text });

        levels.levelUpCanvas.SetActive(false);
        // ExitLevelUpSplash is called by message name. One frame later the listed items are gone,
        // since Where(t => t) drops destroyed Texts, and the living room shows.
        GameObject.Find("GameManagers").SendMessage("ExitLevelUpSplash");
        Engine.Step();
        Assert.Empty(levels.ItemsGroupe.GetComponentsInChildren<UnityEngine.UI.Text>(true).Where(t => t));
        Assert.True(Managers.Room.livingRoom.activeSelf);

        levels.addXp(59);                                // level 3 needs 60 XP, not level 2's 40
        Engine.Run(2.2f);
        Assert.Equal(2, levels.level);
        // The sixtieth point completes the threshold for level 3.
        levels.addXp(1);
        Engine.Run(2.2f);
        Assert.Equal(3, levels.level);
    }

    /// <summary>
    /// Writes a quit time hoursAgo in the past, in the same format the game keeps in sysString.
    /// </summary>
    static void SavedQuit(double hoursAgo) =>
        PlayerPrefs.SetString("sysString", DateTime.UtcNow.AddHours(-hoursAgo).ToBinary().ToString());

    [Fact]
    public void TheDailyRewardPaysOnTheNextDayAndNotBefore()
    {
        // A quit 25 hours ago counts as the next day. Day offer 2 pays 100 coins and moves
        // DayOffer to 3, and a second OpenDay pays nothing.
        SavedQuit(25);
        PlayerPrefs.SetInt("DayOffer", 2);
        StartGame();
        DailyManager daily = GameObject.Find("DailyReward").GetComponent<DailyManager>();
        int coins = Managers.Coin.value;
        daily.OpenDay();
        Assert.Equal(coins + 100, Managers.Coin.value);
        Assert.Equal(3, PlayerPrefs.GetInt("DayOffer"));
        Assert.True(daily.OpenReward.activeSelf);
        daily.Close();
        Assert.False(daily.OpenReward.activeSelf);
        daily.OpenDay();
        Assert.Equal(coins + 100, Managers.Coin.value);

        // Quitting writes the current time back to sysString, so the next start measures from this
        // moment.
        Engine.Quit();
        Assert.True(Math.Abs((DateTime.UtcNow - DateTime.FromBinary(long.Parse(PlayerPrefs.GetString("sysString")))).TotalSeconds) < 5);
        Assert.InRange(PlayerPrefs.GetInt("difference"), 0, 10);
    }

    [Fact]
    public void TheDayIconsShowTheStreakAndTooLongAWaitStartsItAgain()
    {
        SavedQuit(2);
        PlayerPrefs.SetInt("DayOffer", 2);
        StartGame();
        DailyManager daily = GameObject.Find("DailyReward").GetComponent<DailyManager>();
        // After only 2 hours, day 2 is tinted green, day 3 keeps its plain color, and OpenDay pays
        // nothing.
        Assert.Equal(new Color(0f, 1f, 55f / 255f, 1f), daily.Day2.color);      // green: 0, 255, 55 of 255
        Assert.Equal(new Color(255f, 255f, 255f, 255f), daily.Day3.color);
        int coins = Managers.Coin.value;
        daily.OpenDay();
        Assert.Equal(coins, Managers.Coin.value);

        Engine.Reset();
        Scenes.Register();
        // After a restart like the one in the constructor, a 50-hour gap is too long and the
        // streak starts over at 0.
        SavedQuit(50);
        StartGame();
        Assert.Equal(0, PlayerPrefs.GetInt("DayOffer"));
    }

    [Fact]
    public void TheTimeAwayCountsOnceAndAMissingQuitTimeCountsNone()
    {
        StartGame();
        // With no saved quit time, difference is 0.
        Assert.Equal(0, PlayerPrefs.GetInt("difference"));
        SavedQuit(12);
        Engine.LoadScene(1);                             // back from a mini-game, twice
        Engine.Run(1);
        Engine.LoadScene(1);
        Engine.Run(1);
        // 12 hours is 43200 s, counted once despite two loads, with 10 s of slack. It is not a new
        // day, so OpenDay pays nothing.
        Assert.InRange(PlayerPrefs.GetInt("difference"), 43200, 43210);
        int coins = Managers.Coin.value;
        GameObject.Find("DailyReward").GetComponent<DailyManager>().OpenDay();
        Assert.Equal(coins, Managers.Coin.value);
    }

    [Fact]
    public void TheWheelSpinsSlowsStopsAndPaysTheSegmentItStoppedOn()
    {
        StartGame();
        // GameObject.Find cannot find an inactive object, so the wheel falls back to the scene
        // list and is then activated.
        GameObject wheel = GameObject.Find("Wheel") ?? Engine.SceneObjects.First(g => g.name == "Wheel");
        wheel.SetActive(true);
        Rulet rulet = wheel.GetComponent<Rulet>();
        Engine.Step();
        int coins = Managers.Coin.value;
        rulet.Spin();
        Engine.Run(1);
        Assert.NotEqual(Quaternion.identity.eulerAngles, rulet.Circle.transform.rotation.eulerAngles);
        Assert.False(rulet.SpinButton.interactable);
        // A contact with the child named after a prize records that segment. After 6 s the wheel
        // has stopped, with DirectionZ at 0, and shows the prize panel; Dugme then pays 1000.
        Engine.Contact(wheel, rulet.Circle.transform.Find("1000").gameObject);
        Engine.Run(6);
        Assert.Equal(0, rulet.DirectionZ);
        Assert.True(rulet._Prefab8.activeSelf && rulet._Button1.activeSelf);
        rulet.Dugme();
        Assert.Equal(coins + 1000, Managers.Coin.value);
        // A later contact replaces the recorded segment, so the next Dugme pays 20.
        Engine.Contact(wheel, rulet.Circle.transform.Find("20").gameObject);
        rulet.Dugme();
        Assert.Equal(coins + 1000 + 20, Managers.Coin.value);

        // The Max segment fills all four needs to 100 instead of paying coins.
        Engine.Contact(wheel, rulet.Circle.transform.Find("Max").gameObject);
        Managers.Player.play.value = 10;
        rulet.Dugme();
        Assert.Equal(new float[] { 100, 100, 100, 100 }, new[] { Managers.Player.play.value, Managers.Player.eat.value, Managers.Player.wc.value, Managers.Player.sleep.value });
        // Within 1.1 s of closing, SpinButton is usable again and _Prefab8 is hidden.
        rulet.CloseRulet();
        Engine.Run(1.1f);
        Assert.True(rulet.SpinButton.interactable);
        Assert.False(rulet._Prefab8.activeSelf);
    }
}
