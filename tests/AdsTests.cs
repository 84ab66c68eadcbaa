/*
 * Drives the game from the first scene into scene 1 and checks that the three room banners show
 * one at a time. Sixteen more seconds later the second banner has replaced the first.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class AdsTests : GameTest
{
    [Fact]
    public void OfflineTheHouseBannersShowOneAtATimeInTurn()
    {
        PlayerPrefs.SetInt("firstLaunch", 1);
        Engine.LoadScene(0);
        while (Application.loadedLevel != 1) Engine.Step();
        Engine.Focus(true);                  // the player is back in the app, with no internet
        Engine.Run(0.5f);
        RoomManager room = Managers.Room;
        Assert.True(room.Baner1.activeSelf);
        Assert.False(room.Baner2.activeSelf || room.Baner3.activeSelf);
        Engine.Run(16);
        Assert.True(room.Baner2.activeSelf);
        Assert.False(room.Baner1.activeSelf || room.Baner3.activeSelf);
    }
}
