/*
 * Losing focus should schedule one notification, for the need that reaches its threshold first.
 * With play at 30, that is 10 points at 60 s each, so 600 s away. The text must be one of the
 * database's play messages prefixed by 600-.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class NotificationTests : GameTest
{
    [Fact]
    public void LosingFocusSendsTheNeedThatRunsLowFirst()
    {
        StartGame();
        Managers.Player.eat.value = 20.1f;               // 6 s away: under the threshold
        Managers.Player.play.value = 30;                 // 10 points at 60 s each
        Engine.Focus(false);

        var sent = AndroidJavaObject.Calls.Where(c => c.method == "SandNotification").ToList();
        Assert.Single(sent);
        Assert.Contains((string)sent[0].args[0], Managers.Database.GetStringValue("notification", "play").Select(m => "600-" + m));
    }
}
