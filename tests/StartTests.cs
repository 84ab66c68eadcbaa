/*
 * Checks that launching through the loading scene starts every listed manager and shows the coin
 * count saved beforehand.
 */
using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
    [Fact]
    public void LoadingSceneReachesThePetSceneWithEveryManagerStartedAndTheSavedCoins()
    {
        PlayerPrefs.SetInt("coins", 120);
        // Saved so that the 120 coins are written before StartGame reads them.
        PlayerPrefs.Save();
        StartGame();

        IGameManager[] managers = { Managers.Prefs, Managers.Player, Managers.Database, Managers.Coin, Managers.Level,
            Managers.Inventory, Managers.Room, Managers.FoodShelf, Managers.Arrangement, Managers.Wardrobe, Managers.Notification };
        Assert.All(managers, m => Assert.Equal(ManagerStatus.Started, m.status));
        Assert.Equal(120, Managers.Coin.value);
        Assert.Equal("120", Managers.Coin.coinDisplay.text);
        Assert.True(Managers.Room.livingRoom.activeInHierarchy);
    }
}
