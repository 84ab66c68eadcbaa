/*
 * Otvori shows the Gift1 panel, disables the Kocka collider, moves the character to
 * Managers.Room.PausePosition and sets OpenPause. NoPress closes the panel, returns to whichever
 * room is active and turns the collider back on 0.1 s later. ShowVideo1 starts a reward video
 * through adsUnity, closes the panel the same way and turns the collider back on at once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Gift12 : MonoBehaviour
{

    public GameObject Gift1;
    public BoxCollider Kocka;
    void Start()
    {
        Kocka.enabled = true;
        Gift1.SetActive(false);
    }


    public void Otvori(string ime)
    {
        // The collider stays off until WaithCollider or ShowVideo1 enables it again.
        Kocka.enabled = false;

        Gift1.SetActive(true);

        Managers.Room.Character.transform.position = Managers.Room.PausePosition;
        Managers.Room.OpenPause = true;
    }

    public void NoPress()
    {
        // Rooms are checked in the order living room, bedroom, second living room, and only the
        // first active one is used. If none is active, nothing changes: Gift1 stays shown and the
        // collider stays off.
        if (Managers.Room.livingRoom.activeInHierarchy == true)
        {
            Gift1.SetActive(false);
            Managers.Room.OpenPause = false;
            Managers.Room.goToLivingRoom();
            // Started by name, so this string has to match the method name WaithCollider.
            StartCoroutine("WaithCollider");

        }

        else if (Managers.Room.BedRoom.activeInHierarchy == true)
        {
            Gift1.SetActive(false);
            Managers.Room.OpenPause = false;
            Managers.Room.goToBedRoom();
            StartCoroutine("WaithCollider");
        }
        else if (Managers.Room.LivingRoom2.activeInHierarchy == true)
        {
            Gift1.SetActive(false);
            Managers.Room.OpenPause = false;
            Managers.Room.GoToLivingRoom2();
            StartCoroutine("WaithCollider");
        }
    }
    public void ShowVideo1()
    {
        Kocka.enabled = true;
        adsUnity.ShowRewardVide0("MainScena");
        Gift1.SetActive(false);
        // These are separate if checks, not else-if, so each check sees the room state left by the
        // branch before it.
        if (Managers.Room.livingRoom.activeInHierarchy == true)
        {
            Kocka.enabled = true;
            Managers.Room.Character.SetActive(true);
            Managers.Room.OpenPause = false;
            Managers.Room.goToLivingRoom();
        }
        if (Managers.Room.LivingRoom2.activeInHierarchy == true)
        {
            Kocka.enabled = true;
            Managers.Room.Character.SetActive(true);
            Managers.Room.OpenPause = false;
            Managers.Room.GoToLivingRoom2();
        }
        if (Managers.Room.BedRoom.activeInHierarchy == true)
        {
            Kocka.enabled = true;
            Managers.Room.Character.SetActive(true);
            Managers.Room.OpenPause = false;
            // The bedroom case reloads the last room and then sets the character's local position,
            // instead of calling goToBedRoom.
            Managers.Room.LoadLastRoom();
            Managers.Room.Character.transform.localPosition = new Vector3(-0.103f, 0.138f, 0.592f);
        }
    }
    private IEnumerator WaithCollider()
    {
        yield return new WaitForSeconds(0.1f);
        Kocka.enabled = true;
    }
}
