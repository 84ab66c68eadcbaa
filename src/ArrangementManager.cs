/*
 * Runs the room-arrangement mode, in which the player browses, buys and selects furnishing items
 * for the current room. Items report their title, price and unlock level through SetDisplayText,
 * which stores the price and level that the buy methods later check. A purchase can be paid with
 * coins, paid early at a raised price, or granted after a reward video. Each grant writes the
 * current item's ID to PlayerPrefs with value 1 and tells the active InstantiateItems list that
 * the item is bought. EnterArangment leads to ArrangementMode(true), and ArrangementMode(false)
 * restores the room's normal UI and saves the chosen items of every item container.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class ArrangementManager : MonoBehaviour, IGameManager {

	public AudioClip Select;
	/// <summary>
	/// Single shared source: each sound assigns its clip and then plays, so a new sound cuts off
	/// the one before it.
	/// </summary>
	public AudioSource Global;

	public AudioClip ImaPare;
	public AudioClip NemaPare;

    public AudioClip Next;

 public GameObject SpavacaCanvas;
    public ParticleSystem KupioEffekt;

	public Text itemTitle;
	public Text itemUnlockLevelText;
	public Text itemPriceText;

    public GameObject buyButton;
	public GameObject selectButton;
    public GameObject watchToUnlock;
    public GameObject coinsToUnlock;
    public GameObject levelUnlockDisplay;
    public GameObject lockImage;

	public GameObject arrangementPanel;
	public GameObject enterArrangementButton;
    public GameObject exitArrangementButton;
    public GameObject playerUI;
    public GameObject shower;
	public GameObject foodCanvas;
	public GameObject EnterWardrobeMode;
	public GameObject character;

    public GameObject Sapun;
    public GameObject Hrana1;
    public GameObject Hrana2;
    public GameObject Hrana3;
    public GameObject NAPITCI;
    public GameObject Prekidac;
    private int CEnaNova ;
    /// <summary>
    /// Set to 1 after a successful coin purchase and to 0 after a failed one or by Startup.
    /// </summary>
    public int Buyed;
    bool IdeEfekt;
    public Animator ArangmentIcon;

    /// <summary>
    /// True between ArrangementMode(true) and ArrangementMode(false); OnApplicationFocus reads it.
    /// </summary>
    public bool isActiveArrangment = false;

	[HideInInspector]
	public InstantiateItems _lastInstanciateItemsUsed; // <-- This variable have to be EXACTLY as the room we are changing to (Bathroom or BedRoom, etc...)
	[HideInInspector]
	public GameObject _displayCanvas;
	GameObject _houseArrangementCanvas; // <-- THIS VARIABLE IS SET FROM THE CURRENT ROOM WHEN WE CLICK TO MODIFY THE ROOM

	private int _itemUnlockLevel;
	private int _itemPrice;
	/// <summary>
	/// Keeps the base price from SetDisplayText, so OpenBuyNow always works from the base even
	/// though it overwrites _itemPrice.
	/// </summary>
	private int MoneyZaGore;

	public GameObject Character;
	public GameObject Guitar;
	public GameObject MiniGames;

	public GameObject CetkaSpavaca;
	public GameObject CetkaWc;

	#region IGameManager implementation

	public ManagerStatus status { get; private set; }

	public void Startup () {
		Buyed = 0;
		status = ManagerStatus.Started;
	}

	#endregion

	/// <summary>
	/// When focus returns during arrangement, this puts the character back at the pause position
	/// and hides the room buttons again, as entering the mode does.
	/// </summary>
	public void OnApplicationFocus(bool focus)
	{
		if(focus == true && isActiveArrangment)
		{
			character.transform.position = Managers.Room.PausePosition;
			EnterWardrobeMode.SetActive(false);
			Guitar.SetActive(false);
			MiniGames.SetActive(false);
			playerUI.SetActive(false);
		}
	}

    public GameObject BuyforCoins;
    public GameObject BuyNowPanel;
    public GameObject BuyNowButton;
    public GameObject watchedPanel;
    /// <summary>
    /// Swaps the buy-now button for its panel. It overwrites _itemPrice, so a following BuyItem
    /// charges the raised price.
    /// </summary>
    public void OpenBuyNow()
    {
        BuyNowButton.SetActive(false);
        BuyNowPanel.SetActive(true);
        TekstLevel.text = _itemUnlockLevel.ToString();
        // Early-unlock price adds a quarter of the base price for every level still missing, and
        // integer division truncates. Example: base 100, unlock level 8, player level 5 gives
        // (3*100/4)+100 = 175. Player level at or above the unlock level leaves the base price
        // or less.
        _itemPrice = ((_itemUnlockLevel - Managers.Level.level) * MoneyZaGore / 4) + MoneyZaGore;
        PareText.text = _itemPrice.ToString();
    }
    public Text TekstLevel;
    public Text PareText;
    public Text PareText2;
    /// <summary>
    /// Shows _itemPrice as it stands: the base price from SetDisplayText, or the raised price if
    /// OpenBuyNow ran first for this item.
    /// </summary>
    public void OpenBuyforCoins()
    {

        coinsToUnlock.SetActive(false);
        BuyforCoins.SetActive(true);
        TekstLevel.text = _itemUnlockLevel.ToString();
        PareText2.text = _itemPrice.ToString();
    }
    public GameObject LivingRoomIkonice;
    public void Close()
    {
        BuyNowPanel.SetActive(false);

    }
    public void CloseCoinstoUnlock()
    {

        BuyforCoins.SetActive(false);
    }


    /// <summary>
    /// If adsUnity.IMA_rewardVideo is set, this shows the reward video; otherwise it falls back to
    /// the coin-purchase panel.
    /// </summary>
    public void watchtounlock()
    {
        if (adsUnity.IMA_rewardVideo)
        {
          adsUnity.ShowRewardVide0("Kupljeno");
          Debug.Log("Otvorio video");
        }
        else
        {
            OpenBuyforCoins();
            Debug.Log("Otvorio panel za coinse");
        }

    }



	#region Methods called by the Items
	/// <summary>
	/// The lock image shows only while the player's level is below the unlock level. For example,
	/// at player level 5 and unlock level 8 the lock is shown, and at level 8 it is hidden.
	/// </summary>
	public void SetDisplayText(string _title, int _price, int _unlockLevel)
	{
		_itemPrice = _price;
        MoneyZaGore = _price;
        itemPriceText.text = _price.ToString();
		_itemUnlockLevel = _unlockLevel;

		if(Managers.Level.level >= _itemUnlockLevel)
			lockImage.SetActive(false);
		else
			lockImage.SetActive(true);
        

		itemTitle.text = _title;
		itemUnlockLevelText.text = _unlockLevel.ToString();
	}

	/// <summary>
	/// Both directions play the same Next clip before moving through the item list.
	/// </summary>
	public void CallNextItem()
	{
		NextItem_func ();
		_lastInstanciateItemsUsed.NextItem();
	}

	public void CallPreviousItem()
	{
		NextItem_func ();
		_lastInstanciateItemsUsed.PreviousItem();
	}
    /// <summary>
    /// Grants the item before the video is shown: it persists the item, marks it bought, selects
    /// it, then calls the reward video.
    /// </summary>
    public void StringZaReklame()
    {
        PlayerPrefs.SetInt(_lastInstanciateItemsUsed.getCurrentItem().ID, 1);
        _lastInstanciateItemsUsed.isItemBought(true);
        SelectItem();
        adsUnity.ShowRewardVide0("Kupljeno");
    }
    public void IDEEEE()
    {
        ZoviPanel();

    }
    /// <summary>
    /// Grants the current item and swaps the watch button for the select button, then opens the
    /// watched panel, whose OK button leads to OkPanel.
    /// </summary>
    public void ZoviPanel()
    {
        PlayerPrefs.SetInt(_lastInstanciateItemsUsed.getCurrentItem().ID, 1);
        _lastInstanciateItemsUsed.isItemBought(true);
       watchedPanel.SetActive(true);
        watchToUnlock.SetActive(false);
        selectButton.SetActive(true);
    }
    /// <summary>
    /// Hides the panel at once, while the Cekaj coroutine does its work over the next frames.
    /// </summary>
    public void OkPanel()  //Dugme Ok na internet panelu
    {
        StartCoroutine("Cekaj");
        watchedPanel.SetActive(false);
      


    }
    /// <summary>
    /// BuyItem runs its normal checks, so coins are deducted only when they are enough. After 0.2
    /// seconds the item is selected.
    /// </summary>
    IEnumerator Cekaj()
    {
        BuyItem();
        yield return new WaitForSeconds(0.2f);
        SelectItem();
  
        if (!Application.isEditor)
        {
            // Outside the editor, this calls callFlurry_single on the current Android activity;
            // the using blocks dispose both Java references.
            using (var cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                //Get the current activity  
                using (var obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    //Call the activity method
                    obj_Activity.Call("callFlurry_single", "VideoZaKape etc");
                }
            }
        }
    }
    /// <summary>
    /// Turns the purchase particle emission on for two seconds.
    /// </summary>
    IEnumerator Upali()
    {
        KupioEffekt.enableEmission = true;
        yield return new WaitForSeconds(2f);
        KupioEffekt.enableEmission = false;
       
        
    }

    /// <summary>
    /// Three outcomes. A normal purchase needs enough coins and the unlock level reached. If that
    /// fails but the buy-now panel is open, only the coin check applies, at the raised price.
    /// Otherwise the failure sound plays. For example, with 150 coins and a price of 175, neither
    /// check passes and Buyed becomes 0.
    /// </summary>
    public void BuyItem()
    {
        if (_itemPrice <= Managers.Coin.value && Managers.Level.level >= _itemUnlockLevel)
        {
            Managers.Coin.RemoveCoins(_itemPrice);
            PlayerPrefs.SetInt(_lastInstanciateItemsUsed.getCurrentItem().ID, 1);
            _lastInstanciateItemsUsed.isItemBought(true);
            StartCoroutine("Upali");
            buyButton.SetActive(false);
            levelUnlockDisplay.SetActive(false);
            selectButton.SetActive(true);
           
            Global.clip = ImaPare;
            Global.Play();
            SelectItem();
            Buyed = 1;
           
        }

        else if (BuyNowPanel.activeInHierarchy && _itemPrice <= Managers.Coin.value)
        {
            Managers.Coin.RemoveCoins(_itemPrice);
            StartCoroutine("Upali");
            PlayerPrefs.SetInt(_lastInstanciateItemsUsed.getCurrentItem().ID, 1);
            _lastInstanciateItemsUsed.isItemBought(true);
            buyButton.SetActive(false);
            levelUnlockDisplay.SetActive(false);
            selectButton.SetActive(true);

            Global.clip = ImaPare;
            Global.Play();
            SelectItem();
            Buyed = 1;
            BuyNowPanel.SetActive(false);

        }

        else
        {
            Buyed = 0;
            Global.clip = NemaPare;
            Global.Play();
        }

	}


    /// <summary>
    /// Grants the item with no coin check and no deduction.
    /// </summary>
    public void kupiVideo()
    {
        PlayerPrefs.SetInt(_lastInstanciateItemsUsed.getCurrentItem().ID, 1);
        _lastInstanciateItemsUsed.isItemBought(true);
        watchToUnlock.SetActive(false);
        SelectItem();
    }
    /// <summary>
    /// Checks coins only, not the unlock level, so it can unlock an item early at _itemPrice.
    /// </summary>
    public void BuyItemCoins()
    {
        if (_itemPrice <= Managers.Coin.value)
        {
            Managers.Coin.RemoveCoins(_itemPrice);
            PlayerPrefs.SetInt(_lastInstanciateItemsUsed.getCurrentItem().ID, 1);
            _lastInstanciateItemsUsed.isItemBought(true);
            StartCoroutine("Upali");
            watchToUnlock.SetActive(false);
            BuyforCoins.SetActive(false);
            selectButton.SetActive(true);
            
            Global.clip = ImaPare;
            Global.Play();
            SelectItem();
            Buyed = 1;
            Debug.Log("  !    1");
           
        }

        else if (BuyforCoins.activeInHierarchy && _itemPrice <= Managers.Coin.value)
        {
            Managers.Coin.RemoveCoins(_itemPrice);
            StartCoroutine("Upali");
            PlayerPrefs.SetInt(_lastInstanciateItemsUsed.getCurrentItem().ID, 1);
            _lastInstanciateItemsUsed.isItemBought(true);
            buyButton.SetActive(false);
            levelUnlockDisplay.SetActive(false);
            selectButton.SetActive(true);

            Global.clip = ImaPare;
            Global.Play();
            SelectItem();
            Buyed = 1;
            BuyforCoins.SetActive(false);
            Debug.Log("  !    2");

        }

        else
        {
            Buyed = 0;
            Global.clip = NemaPare;
            Global.Play();
            Debug.Log("  !    3");
        }


    }

    /// <summary>
    /// Plays the select sound and tells the item list to select its current item. The
    /// PresvlacenjeSoba animation plays only while Presvlacenje1 is active in the hierarchy.
    /// </summary>
    public void SelectItem()
	{

        Global.clip = Select;
        Global.Play();
        _lastInstanciateItemsUsed.SelectItem();


        if (Managers.Room.Presvlacenje1.activeInHierarchy)
        {
            Managers.Player.anim.Play("PresvlacenjeSoba");
        }
        

	}

    public void NextItem_func()
    {
        Global.clip = Next;
        Global.Play();
    }

    /// <summary>
    /// For every active object tagged item-container that has an InstantiateItems component, this
    /// rebuilds the selected item and saves the choices. Objects without the component are skipped.
    /// </summary>
    public void VracajNormalno()
    {
        watchToUnlock.SetActive(false);
        GameObject[] itemContainers = GameObject.FindGameObjectsWithTag("item-container");
        for (int i = 0; i < itemContainers.Length; i++)
        {
            InstantiateItems _instantiateItems = itemContainers[i].GetComponent<InstantiateItems>();
            if (_instantiateItems != null)
            {
                _instantiateItems.InstantiateSelectedItem();
                _instantiateItems.SaveItemsUsed();
            }

        }
    }

    //Function handling enabling/disabling the display 
    public void ArrangementMode(bool isActive)
	{
        // Most of the objects below are simply shown on exit and hidden on entry, through
        // !isActive.
        CetkaWc.SetActive(!isActive);
        CetkaSpavaca.SetActive(!isActive);

        // Sets MikControl.udarac for three seconds, both on entering and on leaving.
        StartCoroutine("Stop");
        SpavacaCanvas.SetActive(!isActive);
        
        isActiveArrangment=isActive;
        LivingRoomIkonice.SetActive(!isActive);
        // --- HERE WE'RE GETTING THE 'HOUSE ARRANGEMENT CANVAS' VARIABLE OF THE CURRENT ROOM
		_houseArrangementCanvas = Managers.Room.currentArrangementCanvas;

		playerUI.SetActive (!isActive);
        Sapun.SetActive(!isActive);

		_houseArrangementCanvas.SetActive(isActive);
		arrangementPanel.SetActive(false);
		enterArrangementButton.SetActive(false);
        Managers.Room.ArrangeIcon.SetActive(!isActive);
        exitArrangementButton.SetActive(isActive);

		// Used on entry and exit alike; on exit, the room branch below moves the character again
		// to the room's own spot.
		character.transform.position = Managers.Room.PausePosition;
        shower.SetActive(!isActive);

        foodCanvas.SetActive(!isActive);
        Hrana1.SetActive(!isActive);
        Hrana2.SetActive(!isActive);
        Hrana3.SetActive(!isActive);
        NAPITCI.SetActive(!isActive);
        Prekidac.SetActive(!isActive);
        Managers.Room.IkonicaReklamaSpavaca.SetActive(!isActive);

        if (isActive)
        {
            Managers.Room.Gift.SetActive(false);
        }

        if (isActive)
        {

            Managers.Room.Gift.SetActive(false);
            Managers.Player.anim.Play("Arrangment");
            playerUI.SetActive (false);
			enterArrangementButton.SetActive(false);
			EnterWardrobeMode.SetActive(false);
			Guitar.SetActive(false);
			MiniGames.SetActive(false);
            
        }
        else
        {
            // Each Kliknu flag that is set hides that room's arrangement icons and clears itself,
            // so the next exit skips that room.
            if (isActiveArrangment == false)
            {
                if (Managers.Room.KliknuDnevnu)
                {
                    Managers.Level.FoteljaDnevnaIkonica.SetActive(false);
                    Managers.Level.ZidDnevnaIkonica.SetActive(false);
                    Managers.Level.PodDnevnaIkonica.SetActive(false);
                    Managers.Level.TepihDnevnaIkonica.SetActive(false);
                    Managers.Level.OgradaDnevnaIkonica.SetActive(false);
                    Managers.Room.KliknuDnevnu = false;
                }
                if (Managers.Room.KliknuWc)
                {
                    Managers.Level.kadaWc.SetActive(false);
                    Managers.Level.prozoriWc.SetActive(false);
                    Managers.Level.PlockeWc.SetActive(false);
                    Managers.Level.TepihWc.SetActive(false);
                    Managers.Level.VrataWc.SetActive(false);
                    Managers.Room.KliknuWc = false;
                }
                if (Managers.Room.KliknuKujnu)
                {
                    Managers.Level.StoKujna.SetActive(false);
                    Managers.Level.ZidKujna.SetActive(false);
                    Managers.Level.FriziderKujna.SetActive(false);
                    Managers.Room.KliknuKujnu = false;
                }

                if (Managers.Room.KliknuSpavaca)
                {
                    Managers.Level.krevetBed.SetActive(false);
                    Managers.Level.LampaBed.SetActive(false);
                    Managers.Level.PosteljinaBed.SetActive(false);
                    Managers.Level.SlikeBed.SetActive(false);
                    Managers.Level.ZidBed.SetActive(false);
                    Managers.Room.KliknuSpavaca = false;
                }




                playerUI.SetActive(true);
                enterArrangementButton.SetActive(true);
			    // Only the first active room in the order living room, kitchen, WC, bedroom is
			    // handled. Only the living room brings back the wardrobe, guitar and mini-game
			    // buttons.
			    if (Managers.Room.livingRoom.activeInHierarchy)
			    {
				    character.transform.position = Managers.Room.CharacterLivingRoomPostion;
                    Managers.Player.anim.Play("Idle");
                   
                    
                    EnterWardrobeMode.SetActive(true);
				    Guitar.SetActive(true);
				    MiniGames.SetActive(true);
                    
			    }
			    else if (Managers.Room.Kitchen.activeInHierarchy)
			    {
                    Managers.Player.anim.Play("Idle");
                  

                    character.transform.position = Managers.Room.CharacterKitchenPostion;
				    EnterWardrobeMode.SetActive(false);
				    Guitar.SetActive(false);
				    MiniGames.SetActive(false);
			    }
			    else if (Managers.Room.WC.activeInHierarchy)
			    {
				// The character is moved only when wc.numberTwo is false and layer 0 is not in the
				// WcIzlazi state.
				if (!Managers.Player.wc.numberTwo)
				{
                     if (!Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("WcIzlazi"))
                    { 
                    character.transform.position = Managers.Room.CharacterWCPostion;
                     }
                  
                }

                Managers.Player.anim.Play("Idle");
             
                EnterWardrobeMode.SetActive(false);
				    Guitar.SetActive(false);
				    MiniGames.SetActive(false);
			    }
			    else if (Managers.Room.BedRoom.activeInHierarchy)
			    {
				    // The awake case is set here; the sleeping case gets SpavaSoba in the save
				    // block further down.
				    if (Managers.Player.isAwake)
				    {
                        Managers.Player.anim.Play("SpavacaIdleBudan");
					    
				    }
                    
				    character.transform.position = Managers.Room.CharacterBedRoomPostion;
				    EnterWardrobeMode.SetActive(false);
				    Guitar.SetActive(false);
				    MiniGames.SetActive(false);
			    }
            }

		}



        // On exit, every item container rebuilds its selected item and saves it, as VracajNormalno
        // does. The bedroom animation is applied again after that.
        if (isActive == false)
        {
            GameObject[] itemContainers = GameObject.FindGameObjectsWithTag("item-container");

            for (int i = 0; i < itemContainers.Length; i++)
            {
                InstantiateItems _instantiateItems = itemContainers[i].GetComponent<InstantiateItems>();
                if (_instantiateItems != null)
                {
                    _instantiateItems.InstantiateSelectedItem();
                    _instantiateItems.SaveItemsUsed();
                }

            }
    
            if (Managers.Room.BedRoom.activeInHierarchy)
            {
                if (Managers.Player.isAwake)
                {
                    Managers.Player.anim.Play("SpavacaIdleBudan");

                }
                else
                {
                    Managers.Player.anim.Play("SpavaSoba");
                }
            }

        }
     



    }

    public void EnterArangment()
    {
        

        // Does nothing unless the firstLaunch key exists in PlayerPrefs.
        if (PlayerPrefs.HasKey("firstLaunch"))
        {
            StartCoroutine(IconClick(0f));

        }

        
        


    }

    /// <summary>
    /// Plays the icon animation and the room-change sound, then waits Time seconds before entering
    /// arrangement mode.
    /// </summary>
    IEnumerator IconClick(float Time)
    {
        ArangmentIcon.Play("klikCetka");
        Managers.Room.GlobalAudioSource.clip = Managers.Room.NexTRoom;
        Managers.Room.GlobalAudioSource.Play();


        yield return new WaitForSeconds(Time);
        ArrangementMode(true);


    }
    /// <summary>
    /// Holds MikControl.udarac true for three seconds, then clears it.
    /// </summary>
    IEnumerator Stop()
    {
       MikControl.udarac = true;
        yield return new WaitForSeconds(3);
       MikControl.udarac = false;
    }
    #endregion
}
