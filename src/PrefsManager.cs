/*
 * Stores booleans in PlayerPrefs as the integers 1 and 0, and flushes prefs to disk whenever the
 * app loses focus.
 */
using UnityEngine;

public class PrefsManager : MonoBehaviour, IGameManager
{
    public ManagerStatus status { get; private set; }

    private const int StorageFalse = 0;
    private const int StorageTrue = 1;
    private int _canQuit;

    public void Startup()
    {
        status = ManagerStatus.Started;
    }

    public void Update()
    {
      
    }

    public void OnApplicationFocus(bool focus)
    {
        if (!focus)
        {
            PlayerPrefs.Save();
        }
    }

    public static void SetBool(string key, bool value)
    {
        // True is written as 1 and false as 0.
        int storageValue = (value) ? StorageTrue : StorageFalse;
        PlayerPrefs.SetInt(key, storageValue);
    }

    public static bool GetBool(string key)
    {
        int storageValue = PlayerPrefs.GetInt(key);
        // Only a stored 1 reads as true, so a missing key, which GetInt reads as 0, and any other
        // integer both read as false.
        return (storageValue == StorageTrue);
    }

    public static bool GetBool(string key, bool defaultValue)
    {
        int defValue = (defaultValue) ? StorageTrue : StorageFalse;
        // The default is converted to 1 or 0, so a missing key returns defaultValue itself.
        defValue = PlayerPrefs.GetInt(key, defValue);
        return (defValue == StorageTrue);
    }

    public void SavePrefs()
    {
        PlayerPrefs.Save();
    }
}
