/*
 * Switches the room between normal play and wardrobe mode. Startup must run first: it takes the
 * eye list from the database and sets the eye index to -1, and WardrobeMode copies that list's
 * count for CicleEyes. Entering the mode shows the wardrobe canvas and exit button and hides the
 * player UI and other room controls. Leaving it makes each InstantiateItems on a
 * "wardrobe-container" object instantiate and save its selected item, and it plays the
 * clothes-change animation once after a purchase.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class WardrobeMenager : MonoBehaviour, IGameManager
{

    private List<Item> _eyesList;
    /// <summary>
    /// Index of the eyes currently shown; it is -1 after Startup so that the first CicleEyes call
    /// lands on 0.
    /// </summary>
    private int _eyesCNT;
    private int _eyesCNTMax;
    public ManagerStatus status { get; private set; }

    public GameObject WardrobeCanvas;
    public GameObject ExitWardrobeMode;
    public GameObject PlayerUI;
    public GameObject EnterArrangementMode;
    public GameObject EnterWardrobeMode;
    public GameObject MiniGames;
    public GameObject Guitar;
    public GameObject ArrangementPanel;
	public GameObject Napitci;
    public Animator WarderobeAnim;

    public Material leftEye;
    public Material rightEye;

    public bool isActiveWarderobe = false;

    // Use this for initialization
    public void Startup()
    {
        _eyesList = Managers.Database.eyesList;
        _eyesCNT = -1;
        
        status = ManagerStatus.Started;
    }

    /// <summary>
    /// On regaining focus while wardrobe mode is active, this hides four of the controls
    /// WardrobeMode hides again.
    /// </summary>
    public void OnApplicationFocus(bool focus)
    {
        if (focus)
        {
            if (isActiveWarderobe)
            {
                EnterWardrobeMode.SetActive(false);
                Guitar.SetActive(false);
                MiniGames.SetActive(false);
                PlayerUI.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Re-instantiates and saves the selected item of every wardrobe container, as leaving wardrobe
    /// mode does, but the only UI it changes is hiding the unlock watch.
    /// </summary>
    public void VracajNormalno()
    {
        Managers.Arrangement.watchToUnlock.SetActive(false);
        GameObject[] items = GameObject.FindGameObjectsWithTag("wardrobe-container");

        for (int i = 0; i < items.Length; i++)
        {
            InstantiateItems item = items[i].GetComponent<InstantiateItems>();
            if (item != null)
            {
				item.InstantiateSelectedItem();
				item.SaveItemsUsed();
            }
        }

	}

    public void WardrobeMode(bool isActive)
    {
        
        isActiveWarderobe = isActive;
        Managers.Room.Guitar.SetActive(false);
        // Refreshed on every call, so CicleEyes wraps at the list's current size.
        _eyesCNTMax = _eyesList.Count;
        if (isActive)
        {
            // In the bedroom the wardrobe does not open and no UI is toggled.
            if (Managers.Room.BedRoom.activeInHierarchy == true)
            {
                isActiveWarderobe = false;
                return;
            }
           
            GameObject[] items = GameObject.FindGameObjectsWithTag("wardrobe-container");


        }
        else
        {
            ArrangementPanel.SetActive(false);
            GameObject[] items = GameObject.FindGameObjectsWithTag("wardrobe-container");

            for (int i = 0; i < items.Length; i++)
            {
                InstantiateItems item = items[i].GetComponent<InstantiateItems>();
                if (item != null)
                {
					item.InstantiateSelectedItem();
					item.SaveItemsUsed();
                }
            }

            // Buyed == 1 marks a purchase; resetting it to 0 makes the change animation play once
            // per purchase.
            if (Managers.Arrangement.Buyed == 1)
            {
                
                Managers.Player.anim.Play("19_Odeca_prom");
                Managers.Arrangement.Buyed = 0;
            }
             
        }

        // Runs in both directions, so the wardrobe UI and the room UI end up in opposite states;
        // the bedroom branch returns before reaching this.
        WardrobeCanvas.SetActive(isActive);
        ExitWardrobeMode.SetActive(isActive);
        PlayerUI.SetActive(!isActive);
        EnterArrangementMode.SetActive(!isActive);
		Napitci.SetActive(!isActive);
        EnterWardrobeMode.SetActive(!isActive);
        MiniGames.SetActive(!isActive);
        Guitar.SetActive(!isActive);
        if (isActive == true)
        {
			Managers.Room.Gift.SetActive(false);
        }
    }

    public void CicleEyes()
    {
        // Advances with wrap-around: with 3 eyes the index runs -1, 0, 1, 2, 0.
        if (_eyesCNT < (_eyesCNTMax - 1))
        {
            _eyesCNT++;
        }
        else
        {
            _eyesCNT = 0;
        }

        // The left material gets the texture from the "right" folder and the right material gets
        // it from "left". Resources.Load returns null when the path does not exist.
        leftEye.mainTexture = Resources.Load("Textures/wardrobe/eyes/" + _eyesList[_eyesCNT].ID + "/right", typeof(Texture)) as Texture;
        rightEye.mainTexture = Resources.Load("Textures/wardrobe/eyes/" + _eyesList[_eyesCNT].ID + "/left", typeof(Texture)) as Texture;
    }
    public void JebiSe()
    {
        StartCoroutine(Waith1(1));
    }
    public IEnumerator Waith1(float Time)
    {
        // The click animation plays first, and wardrobe mode opens one second later.
        WarderobeAnim.Play("klikGarderoba");
        yield return new WaitForSeconds(1);
        WardrobeMode(true);
    }
}
