using System.Linq;
using UnityEngine;
using Xunit;

public class NotificationTests : GameTest
{
    [Fact]
    public void TheShortestDelayAboveTheThresholdIsSentWithOneOfItsMessages()
    {
        StartGame();
        Managers.Notification.QueueNotification(10, "eat");
        Managers.Notification.QueueNotification(3600, "sleep");
        Managers.Notification.QueueNotification(600, "play");
        Managers.Notification.SendQueuedNotification();

        var sent = AndroidJavaObject.Calls.Where(c => c.method == "SandNotification").ToList();
        Assert.Single(sent);
        Assert.Contains((string)sent[0].args[0], Managers.Database.GetStringValue("notification", "play").Select(m => "600-" + m));
    }
}
