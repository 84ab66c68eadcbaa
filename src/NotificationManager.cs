/*
 * Collects pending notification requests keyed by delay and, when SendQueuedNotification runs,
 * sends one of them to the Android activity. Only the shortest delay above timeThreshold is sent.
 * Its stored message is a key for candidate texts in the database, and one of them is picked at
 * random.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class NotificationManager : MonoBehaviour, IGameManager {

    private Dictionary<long, string> _notifications;

    [SerializeField]
    private long timeThreshold = 15;

    public ManagerStatus status{ get; private set ;}

    public void Startup()
    {
        _notifications = new Dictionary<long, string>();
        status = ManagerStatus.Started;
    }

    public void QueueNotification(long delay, string message)
    {
        // When a delay is queued twice, the first message is kept.
        if (!_notifications.ContainsKey(delay)){
            _notifications.Add(delay, message);
        }
    }

    public void SendQueuedNotification()
    {
        List<long> times = _notifications.Keys.ToList();

        times.Sort();

        foreach (long delay in times)
        {
            // Example with threshold 15 and queued delays 10, 30 and 60: 10 is skipped, 30 is
            // sent, and the whole queue, including 60, is cleared. If no delay exceeds the
            // threshold, nothing is sent and the queue stays.
            if (delay > timeThreshold)
            {
                List<string> candidates =
                    Managers.Database.GetStringValue("notification", _notifications[delay]);
                              
                string selectedMessage = candidates[UnityEngine.Random.Range(0, candidates.Count)];

                SandNotification(delay, selectedMessage);

                _notifications.Clear();

                return;
            }
        }
        
    }

    public void SandNotification(long delay, string message)
    {
        // Joins delay and message with a hyphen: 30 and "Hi" give "30-Hi".
        string payload = delay + "-" + message;


        if (!Application.isEditor)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("SandNotification", payload);
            }
        }
    }
}
