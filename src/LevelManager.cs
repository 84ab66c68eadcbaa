/*
 * Tracks the player's level and XP, keeps both in PlayerPrefs, and runs the level-up sequence.
 * Other code feeds XP through addXp. When XP reaches the current threshold, levelUP pays the
 * level's coins, resets XP and starts a timed chain of coroutines: OpenCanvas raises and saves the
 * level and shows the splash, then Sacekaj lists the unlocked items one by one and switches on the
 * matching room and wardrobe icons. ExitLevelUpSplash destroys those listed items and returns to
 * whichever room is active. Startup must run before anything else here, because every path indexes
 * the level list it loads.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class LevelManager : MonoBehaviour, IGameManager
{

    /// <summary>
    /// Set true on each level-up and never set back to false in this class.
    /// </summary>
    public bool IzasoLevel = false;
    /// <summary>
    /// Per-room counts of unlocked items, shown as text on each room's brush icon; Sacekaj raises
    /// them, and they are not saved here.
    /// </summary>
    public int StvariDnevna = 0;
    public int StvariKujna = 0;
    public int StvariWc = 0;
    public int StvariSpavaca = 0;
    public int Garderoba = 0;
    public GameObject CetkaDnevna;

    public GameObject WarderobeIcon;
    public GameObject KujnaCetka;
    public GameObject WcCetka;
    public GameObject SpavacaCetka;

    public Text CdnevnaText;
    public Text WarIconText;
    public Text KIcon;
    public Text WcIcon;
    public Text SpIcon;
    // Modovi za ikonice
    public GameObject PodDnevnaIkonica ;
    public GameObject ZidDnevnaIkonica ;
    public GameObject OgradaDnevnaIkonica ;
    public GameObject FoteljaDnevnaIkonica ;
    public GameObject TepihDnevnaIkonica ;
    public GameObject ProzorDnevnaIkonica ;

    public GameObject StoKujna ;
    public GameObject ZidKujna ;
    public GameObject FriziderKujna;
    public GameObject ProzoriKujna ;

    public GameObject kadaWc;
    public GameObject prozoriWc;
    public GameObject zidWc ;
    public GameObject VrataWc;
    public GameObject PlockeWc;
    public GameObject TepihWc; 

    public GameObject krevetBed;
    public GameObject ZidBed;
    public GameObject SlikeBed;
    public GameObject PosteljinaBed;
    public GameObject LampaBed;
    
    public GameObject OdecaPres;
    public GameObject FurPress;
    public GameObject OciPres;
    public GameObject naocarePres;
    public GameObject KapePres ;

    public GameObject BedRoom;

    public AudioSource LevelUpAudio;
    public AudioClip LevelUpSound;

    public Slider xpSlid;
    public Text percentageText;
    public Text levelText;
    public GameObject levelUpCanvas;
    public Text levelUpLevel;
    public Text levelUpCoins;

    // Item menager - show unlocked items
    public GameObject ItemsGroupe;
    public GameObject UIItem;

    // Sprites for item 
    public Sprite Plocke;
    // img 
    public Sprite eyes;
    public Sprite clothes;
    public Sprite fur;
    public Sprite Wall;
    public Sprite Carpet;
    public Sprite Ograde;
    public Sprite Stolovi ;
    public Sprite fotelje;
    public Sprite krevet;
    public Sprite Kape;
    public Sprite Pod;
    public Sprite Window;
    public Sprite Lamp;
    public Sprite Posteljina;
    public Sprite Sporet;
    public Sprite Glasses;
    public Sprite Fridge2;
    public Sprite Tiles;
    public Sprite Krevet;
    public Sprite Fridge1;
    public Sprite Curtain;
    public Sprite kada;
    public Sprite Toilet;
    public Sprite Lamp1;

    public Animator PreLevel;
    public Animator ItemChild;

    /// <summary>
    /// Progress within the current level, not total XP; it is reset to 0 at each level-up.
    /// </summary>
    private float _xp;
    private float _xpToLevelUp;
    // Level listing
    private List<Level> _levels;
    /// <summary>
    /// Set to the list count plus one, so the common check level &lt; _maxLevel - 1 means level
    /// &lt; _levels.Count. Example: with 10 entries, XP is gained and levels are reached only from
    /// levels 1 to 9.
    /// </summary>
    private int _maxLevel;

    /// <summary>
    /// Created by levelUP and filled by Sacekaj, so ExitLevelUpSplash needs levelUP to have run at
    /// least once.
    /// </summary>
    private List<GameObject> _destroyOnExit;

    private Text _UIItemText;
    private Image _UIItemImage;

    static Dictionary<string, int> ip;
	
    public ManagerStatus status{ get; private set ;}
    public int level{ get; private set ;}
									
    public void Startup()
    {
        // The database manager's Startup has to have run already, since the level list comes from
        // it.
        _levels = Managers.Database.GetLevelList();
        _maxLevel = _levels.Count + 1;
        level = PlayerPrefs.GetInt("level", 1);
        _xp = PlayerPrefs.GetFloat("xp", 0);
        // Level n's threshold is _levels[n].Xp. At the last level the threshold keeps its default
        // of 0.
        if (level < (_maxLevel - 1))
        {
            _xpToLevelUp = _levels[level].Xp;
        }
        levelText.text = level.ToString();
        xpSlid.maxValue = _xpToLevelUp;
        xpSlid.value = _xp;
        percentageText.text = _xp + "/" + _xpToLevelUp;
        status = ManagerStatus.Started;
    }

    public void DisplayLevels()
    {
        // Needs Startup to have loaded _levels.
        print("Max level: " + _levels.Count);
        for (int a = 0; a < _levels.Count; a++)
        {
            print("Level: " + _levels[a].Id + " | XP: " + _levels[a].Xp + " | Coins: " + _levels[a].Coins);
        }
    }

    /// <summary>
    /// Adds XP only below the last level. Example: threshold 50, _xp 48, addXp(2) gives 50, which
    /// is not below 50, so levelUP runs and the text shows 0 against the new threshold. While the
    /// first-launch key is missing or numberTwo is set, XP keeps growing past the threshold, and
    /// the next call that passes both checks levels up.
    /// </summary>
    public void addXp(float xp)
    {
        if (level < (_maxLevel - 1))
        {
            _xp += xp;
            PlayerPrefs.SetFloat("xp", _xp);
            xpSlid.value = _xp;

            if (_xp >= _xpToLevelUp)
            {
                if (PlayerPrefs.HasKey("firstLaunch"))
                {
                    if (Managers.Player.wc.numberTwo == false)
                        levelUP();
                }
            }

            percentageText.text = _xp + "/" + _xpToLevelUp;
        }
    }

    /// <summary>
    /// Runs the part of a level-up that happens at once. Here level is still the old value, so
    /// _levels[level] is the entry being completed and its Coins are paid now. Example: at level 3,
    /// the coins come from _levels[3] and the next threshold from _levels[4].
    /// </summary>
    private void levelUP()
    {
        IzasoLevel = true;
        // Each Stop holds MikControl.udarac true for five seconds; the several started here in one
        // frame all end at about the same time.
        StartCoroutine("Stop");
        adsUnity.HideBanner();
        // Clearovanje list od ikonica koje idu posle LEVEL UP-a
        StartCoroutine("Stop");
        // Replaces the list reference; ExitLevelUpSplash destroys only the objects held by the
        // current list.
        _destroyOnExit = new List<GameObject>();
        StartCoroutine("Stop");
        // "level" is raised only later, in OpenCanvas, so the new level's threshold is the entry
        // after _levels[level]; at the last level it stays 0, as in Startup.
        _xpToLevelUp = level + 1 < _levels.Count ? _levels[level + 1].Xp : 0;
        PlayerPrefs.SetFloat("xpToLevelUp", _xpToLevelUp);
        xpSlid.maxValue = _xpToLevelUp;
        StartCoroutine("Stop");
        // XP is saved as 0 at once, while the raised level is saved about two seconds later by
        // OpenCanvas.
        _xp = 0;
        PlayerPrefs.SetFloat("xp", _xp);
        xpSlid.value = 0;
        StartCoroutine("Stop");
        Managers.Coin.AddCoins(_levels[level].Coins);
        levelUpCoins.text = _levels[level].Coins.ToString();
        adsUnity.HideBanner();
        StartCoroutine(CekajOpet());
        StartCoroutine("Stop");
    }

    /// <summary>
    /// Timeline from levelUP: OpenCanvas starts at once and raises level at about 2 s. At 2.5 s the
    /// character moves to the pause position and Sacekaj begins, so Sacekaj sees the raised level.
    /// </summary>
    IEnumerator CekajOpet()
    {
        StartCoroutine("Stop");
        StartCoroutine("OpenCanvas");
        StartCoroutine("Stop");
        yield return new WaitForSeconds(2.5f);
        Managers.Room.Character.transform.position = Managers.Room.PausePosition;

        StartCoroutine("Sacekaj");
        StartCoroutine("Stop");
        Managers.Player.anim.Play("miniGame");
    }


    /// <summary>
    /// Runs after level has been raised, so _levels[level - 1] is the same entry whose coins
    /// levelUP paid. Example: leveling up from 3, level is 4 here and the items come from
    /// _levels[3]. One UI item is added every 0.5 s.
    /// </summary>
    IEnumerator Sacekaj()
    {
        Managers.Player.anim.Play("miniGame");
        // Checked against the raised level, so reaching level _levels.Count lists no items.
        if (level < (_maxLevel - 1))
        {
            for (int a = 0; a < _levels[level - 1].Items.Count; a++)
            {
                // make a copy UI
                GameObject t = Instantiate(UIItem);
                _UIItemText = t.transform.FindChild("Text").GetComponent<Text>();
                _UIItemImage = t.transform.FindChild("Image").GetComponent<Image>();
                _UIItemText.text = _levels[level - 1].Items[a].Title.ToString();
                
                // The part of the ID after the first hyphen picks the case: an ID "x-carpet" gives
                // "carpet". An ID with no hyphen makes the index throw. Most cases add one to a
                // room counter, show that room's brush icon and one mode icon, and set the sprite.
                // Matching is case-sensitive, and both bedclothes spellings run the same code.
                switch (_levels[level - 1].Items[a].ID.Split('-')[1])
                {
                    case "plocke": _UIItemImage.sprite = Plocke; break;
                    
                         case "window1":
                        _UIItemImage.sprite = Wall;
                        break;
                                
                            
                    case "carpet":
                        StvariDnevna += 1;
                        CetkaDnevna.SetActive(true);
                        TepihDnevnaIkonica.SetActive(true);
                        CdnevnaText.text = StvariDnevna.ToString();
                        _UIItemImage.sprite = Carpet;
                        break;
                    
                    case "carpetwc":
                        StvariWc += 1;
                        WcCetka.SetActive(true);
                        TepihWc.SetActive(true);
                        WcIcon.text = StvariWc.ToString();
                        _UIItemImage.sprite = Carpet;
                        break;
                    
                    case "room" :
                        _UIItemImage.sprite = Wall;
                        StvariSpavaca += 1;
                        SpIcon.text = StvariSpavaca.ToString();
                        SpavacaCetka.SetActive(true);
                        ZidBed.SetActive(true);
                        
                        break;
                        
                    
                    case "wall1":
                        _UIItemImage.sprite = Wall;
                        StvariWc += 1;
                        WcIcon.text = StvariSpavaca.ToString();
                     WcCetka.SetActive(true);
                        zidWc.SetActive(true);
                        WcIcon.text = StvariWc.ToString();
                        break;
                    
                    case "hat" :
                        Garderoba += 1;
                        WarderobeIcon.SetActive(true);
                        KapePres.SetActive(true);
                        WarIconText.text = Garderoba.ToString();
                        _UIItemImage.sprite = Kape;
                        break;

                    
                    case "floor":
                        StvariDnevna += 1;
                        CetkaDnevna.SetActive(true);
                        PodDnevnaIkonica.SetActive(true);
                        CdnevnaText.text = StvariDnevna.ToString();
                        _UIItemImage.sprite = Pod;
                        break;
                    
                    case "picture":
                        StvariDnevna += 1;
                        CetkaDnevna.SetActive(true);
                        FoteljaDnevnaIkonica.SetActive(true);
                        CdnevnaText.text = StvariDnevna.ToString();
                        _UIItemImage.sprite= fotelje;
                        break;
                    
                    case "tv":
                        _UIItemImage.sprite = Ograde;
                        StvariDnevna += 1;
                        CetkaDnevna.SetActive(true);
                        OgradaDnevnaIkonica.SetActive(true);
                        CdnevnaText.text = StvariDnevna.ToString();
                        break;

                    case "wall":
                        _UIItemImage.sprite = Wall;
                        StvariDnevna += 1;
                        CetkaDnevna.SetActive(true);
                        ZidDnevnaIkonica.SetActive(true);
                        CdnevnaText.text = StvariDnevna.ToString();
                        break;
                    
                    case "table":
                        _UIItemImage.sprite = Stolovi;
                        StvariKujna += 1;
                        KujnaCetka.SetActive(true);
                        StoKujna.SetActive(true);
                        KIcon.text = StvariKujna.ToString();
                        break;

                    
                    case "bedclothes":
                        _UIItemImage.sprite = Krevet;
                        StvariSpavaca += 1;
                        SpavacaCetka.SetActive(true);
                        krevetBed.SetActive(true);
                        SpIcon.text = StvariSpavaca.ToString();
                        break;

                    case "Bedclothes":
                        _UIItemImage.sprite = Krevet;
                        StvariSpavaca += 1;
                        SpavacaCetka.SetActive(true);
                        krevetBed.SetActive(true);
                        SpIcon.text = StvariSpavaca.ToString();
                        break;

                    // Adds the row with the prefab's own image and changes no counter.
                    case "window":
                        break;
                    
                    case "posteljina":
                        _UIItemImage.sprite = Posteljina;
                        StvariSpavaca += 1;
                        SpavacaCetka.SetActive(true);
                        PosteljinaBed.SetActive(true);
                        SpIcon.text = StvariSpavaca.ToString();
                        break;

                    case "lamp":
                        _UIItemImage.sprite = Lamp;
                        StvariSpavaca += 1;
                        SpavacaCetka.SetActive(true);
                        LampaBed.SetActive(true);
                        SpIcon.text = StvariSpavaca.ToString();
                        break;
                    
                    case "glasses":
                        Garderoba += 1;
                        WarderobeIcon.SetActive(true);
                        naocarePres.SetActive(true);
                        WarIconText.text = Garderoba.ToString();
                        _UIItemImage.sprite = Glasses;
                        break;

                    case "fur":
                        Garderoba += 1;
                        WarderobeIcon.SetActive(true);
                        FurPress.SetActive(true);
                        WarIconText.text = Garderoba.ToString();
                        _UIItemImage.sprite = fur;
                        break;
                    
                    case "clothes":
                        Garderoba += 1;
                        WarderobeIcon.SetActive(true);
                        OdecaPres.SetActive(true);
                        WarIconText.text = Garderoba.ToString();
                        _UIItemImage.sprite = clothes;
                        break;

                    case "fridge2":
                        _UIItemImage.sprite = Window;
                        StvariKujna += 1;
                        KujnaCetka.SetActive(true);
                        ProzoriKujna.SetActive(true);
                        KIcon.text = StvariKujna.ToString();
                        break;

                    case "fridge1":
                        StvariKujna += 1;
                        FriziderKujna.SetActive(true);
                        KujnaCetka.SetActive(true);
                        KIcon.text = StvariKujna.ToString();
                        _UIItemImage.sprite = Fridge1;
                        break;

                    case "curtain":
                        StvariWc += 1;
                        WcCetka.SetActive(true);
                        VrataWc.SetActive(true);
                        WcIcon.text = StvariWc.ToString();
                        _UIItemImage.sprite = Curtain;
                        break;

                    case "tiles":
                        StvariWc += 1;
                        WcCetka.SetActive(true);
                        PlockeWc.SetActive(true);
                        WcIcon.text = StvariWc.ToString();
                        _UIItemImage.sprite = Tiles;
                        break;

                    case "eyes":
                        Garderoba += 1;
                        WarderobeIcon.SetActive(true);
                        OciPres.SetActive(true);
                        WarIconText.text = Garderoba.ToString();
                        _UIItemImage.sprite = eyes;
                        break;

                    case "toilet":
                        StvariWc += 1;
                        WcCetka.SetActive(true);
                        prozoriWc.SetActive(true);
                        WcIcon.text = StvariWc.ToString();
                        _UIItemImage.sprite = Toilet;
                        break;

                    case "kada":
                        StvariWc += 1;
                        WcCetka.SetActive(true);
                        kadaWc.SetActive(true);
                        WcIcon.text = StvariWc.ToString();
                        _UIItemImage.sprite = kada;
                        break;
                    
                    case "1":
                        _UIItemImage.sprite = Lamp;
                        StvariSpavaca += 1;
                        SpavacaCetka.SetActive(true);
                        LampaBed.SetActive(true);
                        SpIcon.text = StvariSpavaca.ToString();
                        break;
                    
                    // Unknown keys still get a row, with the prefab's own image.
                    default:
                        print("Missing image for: " + _levels[level - 1].Items[a].ID.Split('-')[1]);
                        break;
                }
                        
                // add it to the list for future cleanup
                t.transform.SetParent(ItemsGroupe.transform, false);
                // Tracked so ExitLevelUpSplash can destroy it.
                _destroyOnExit.Add(t);
                yield return new WaitForSeconds(.5f);
            }
        }
    }

    /// <summary>
    /// Destroys the listed items and re-enters the first active room, checked in this order: living
    /// room, bedroom, WC, kitchen, dressing room. If none is active, only the cleanup and the
    /// banner run.
    /// </summary>
    public void ExitLevelUpSplash()
    {
        // cleanup
        for (int a = 0; a < _destroyOnExit.Count; a++)
        {
            Destroy(_destroyOnExit[a]);
        }
        _destroyOnExit.Clear();
        adsUnity.ShowBanner();

        if (Managers.Room.livingRoom.activeInHierarchy)
        {
            Managers.Room.goToLivingRoom();

        }

        else if (Managers.Room.BedRoom.activeInHierarchy)
        {
            Managers.Room.goToBedRoom();

            // Re-entering the bedroom also restores the awake or the sleeping animation.
            if (Managers.Player.isAwake)
            {
                Managers.Player.anim.Play("SpavacaIdleBudan");
                Debug.Log("OVDE SE BUDI");
            }
            else
            {
                Managers.Player.anim.Play("SpavaSoba");
            }
        }
        else if (Managers.Room.WC.activeInHierarchy)
        {
            Managers.Room.goToWC();

        }
        else if (Managers.Room.Kitchen.activeInHierarchy)
        {
            Managers.Room.goToKitchen();
        }
        else if (Managers.Room.Presvlacenje1.activeInHierarchy)
        {
            Managers.Room.goToPresvlacenje();

        }
    }

    public void ExitFunkcija()
    {
      
    }

    public void Bla()
    {
        if (Managers.Room.livingRoom.activeInHierarchy)
        {

        }
    }

    /// <summary>
    /// At 0 s starts the player and splash animations. At 0.5 s plays the level-up sound. At 2 s
    /// raises and saves the level and shows the canvas.
    /// </summary>
    IEnumerator OpenCanvas()
    {
        Managers.Player.anim.Play("Arrangment");

        adsUnity.HideBanner();
        PreLevel.Play("start");
        PreLevel.SetInteger("animkreni", 1);
        yield return new WaitForSeconds(.5f);

        LevelUpAudio.clip = LevelUpSound;
        LevelUpAudio.Play();
        Managers.Player.anim.Play("Arrangment");
        
        yield return new WaitForSeconds(1.5f);
        
        
        // Read before the increment, so it shows the same entry levelUP paid.
        levelUpCoins.text = _levels[level].Coins.ToString();
        level++;
        levelText.text = level.ToString();
        levelUpLevel.text = level.ToString();
        // The level is saved only here, so for the first two seconds PlayerPrefs holds the old
        // level with XP 0.
        PlayerPrefs.SetInt("level", level);
     
        levelUpCanvas.SetActive(true);
        Managers.Player.anim.Play("Arrangment");
        adsUnity.HideBanner();
        adsUnity.HideBanner();
    }

    /// <summary>
    /// Sets the static MikControl.udarac for five seconds; each overlapping run clears it when its
    /// own five seconds end.
    /// </summary>
    IEnumerator Stop()
    {
        MikControl.udarac = true;
        yield return new WaitForSeconds(5);
        MikControl.udarac = false;
    }

    /// <summary>
    /// Hides the five wardrobe mode icons that Sacekaj can switch on; the counters and the wardrobe
    /// icon stay as they are.
    /// </summary>
    public void  GasiGarderobu()
    {
         OdecaPres.SetActive(false);
         FurPress.SetActive(false);
         OciPres.SetActive(false);
         KapePres.SetActive(false);
         naocarePres.SetActive(false);
    }
}
