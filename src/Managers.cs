/*
 * Holds one static reference for each game manager, all taken from this same GameObject, and
 * starts them in a fixed order. Awake caches the components. Then StartupManagers calls every
 * Startup in list order within one frame and waits, frame by frame, until each manager reports
 * Started. The order matters where one Startup uses another manager: LevelManager's Startup reads
 * the level list from Database, which is added to the list before it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// RequireComponent makes Unity add any missing manager when this component is added, so each
/// GetComponent in Awake finds its manager.
/// </summary>
[RequireComponent(typeof(InventoryManager))]
[RequireComponent(typeof(LevelManager))]
[RequireComponent(typeof(CoinManager))]
[RequireComponent(typeof(PlayerManager))]
[RequireComponent(typeof(RoomManager))]
[RequireComponent(typeof(WardrobeMenager))]
[RequireComponent(typeof(ArrangementManager))]
[RequireComponent(typeof(FoodShelfManager))]

[RequireComponent(typeof(DatabaseManager))]
[RequireComponent(typeof(PrefsManager))]
[RequireComponent(typeof(NotificationManager))]
    
public class Managers : MonoBehaviour {

    public static DatabaseManager Database { get; private set; }
    public static PlayerManager Player { get; private set; }
    public static CoinManager Coin { get; private set; }
    public static LevelManager Level { get; private set; }
    public static InventoryManager Inventory { get; private set; }
    public static PrefsManager Prefs { get; private set; }

    public static RoomManager Room { get; private set; }
    public static FoodShelfManager FoodShelf { get; private set; }
    public static ArrangementManager Arrangement { get; private set; }
    public static WardrobeMenager Wardrobe { get; private set; }
    public static NotificationManager Notification { get; private set; }
    
    private List<IGameManager> _startSequence;


    /// <summary>
    /// The static properties are set in Awake, before the Start methods of scene objects run. The
    /// Startup methods themselves are called only from the coroutine below.
    /// </summary>
    void Awake()
    {
        Screen.orientation = ScreenOrientation.Portrait;
        Database = GetComponent<DatabaseManager>();
        Player = GetComponent<PlayerManager>();
        Coin = GetComponent<CoinManager>();
        Level = GetComponent<LevelManager>();
        Inventory = GetComponent<InventoryManager>();
        Prefs = GetComponent<PrefsManager>();
        
        Room = GetComponent<RoomManager>();
        FoodShelf = GetComponent<FoodShelfManager>();
        Arrangement = GetComponent<ArrangementManager>();
        Wardrobe = GetComponent<WardrobeMenager>();
        Notification = GetComponent<NotificationManager>();

        // Managers start in the order they are added to this list.
        _startSequence = new List<IGameManager>();
        _startSequence.Add(Prefs);
        _startSequence.Add(Player);

        _startSequence.Add(Database);
        _startSequence.Add(Coin);
        _startSequence.Add(Level);
        _startSequence.Add(Inventory);
        
        _startSequence.Add(Room);
        _startSequence.Add(FoodShelf);
        _startSequence.Add(Arrangement);
        _startSequence.Add(Wardrobe);
        _startSequence.Add(Notification);

        StartCoroutine(StartupManagers());
    }

    /// <summary>
    /// Every Startup is called in one frame, then the loop counts managers that report Started,
    /// once a frame, until all have.
    /// </summary>
    private IEnumerator StartupManagers()
    {
        foreach (IGameManager manager in _startSequence)
        {
            manager.Startup();
        }

        yield return null;

        int numModules = _startSequence.Count;
        int numReady = 0;

        // A manager that never reports Started keeps this loop polling every frame.
        while (numReady < numModules)
        {
            numReady = 0;

            foreach (IGameManager manager in _startSequence)
            {
                if (manager.status == ManagerStatus.Started)
                {
                    numReady++;
                }
            }

            // It yields after every pass, so a manager that needs more than one frame can finish.
            yield return null;
        }
    }
}
