/*
 * Opens the mini-games room, from a click on this object or from a button, when the player's sleep
 * value is above 10, and moves the character to the room's pause position. Below 10 it shows the
 * sleep-potion object for two seconds instead. A sleep value of exactly 10 matches neither branch,
 * so nothing happens.
 */
using UnityEngine;
using System.Collections;

public class MiniGames : MonoBehaviour {
    public GameObject MiniGamesPanel;
    public Vector3 MaliPoklon;
    public GameObject SleepPotion;
    void Start () {
        SleepPotion.SetActive(false);
	}

	void Update () {
	}

    public void OnMouseDown()
    {
        if(Managers.Player.sleep.value> 10)
        {
            Managers.Room.gotoMiniGames(); 
            Managers.Room.Character.transform.position = Managers.Room.PausePosition;
        }else if(Managers.Player.sleep.value<10)
        {
            StartCoroutine(DestroySleep(2));
        }
               
    }

    public void OpenMiniButton()
    {
        // The button path also requires Managers.Player.isAwake; if the player is not awake, sleep
        // is above 10 and nothing happens.
        if (Managers.Player.sleep.value > 10 && Managers.Player.isAwake)
        {
            Managers.Room.gotoMiniGames();
            Managers.Room.Character.transform.position = Managers.Room.PausePosition;
        }
        else if (Managers.Player.sleep.value < 10)
        {
            StartCoroutine(DestroySleep(2));
        }
 
    }

    public void Close()
    {
        Managers.Room.goToLivingRoom();
    }

    IEnumerator DestroySleep(float Time)
    {
        SleepPotion.SetActive(true);
        yield return new WaitForSeconds(Time);
        SleepPotion.SetActive(false);
    }
}
