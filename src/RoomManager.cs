using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class RoomManager : MonoBehaviour,IGameManager {

	public GameObject playPercentage;
	public GameObject eatPercentage;
	public GameObject wcPercentage;
	public GameObject sleepPercentage;
	public GameObject playPercentButton;
	public GameObject eatPercentButton;
	public GameObject wcPercentButton;
	public GameObject sleepPercentButton;
	public GameObject ZvukKolajder;
	public bool KliknuDnevnu;
	public bool KliknuKujnu;
	public bool KliknuWc;
	public bool KliknuSpavaca;
	public bool KliknuoGarderoba;
	public GameObject FloatNotifBar;
	string FloatIma;
	public GameObject KujnaBiraj;
	public AudioClip Boing;
	public Animator Vrata;
	public GameObject SkipButton;
	private int _canQuit;
	public GameObject HudCanvas;
	public int Age1;
	public GameObject Baner1;
	public GameObject Baner2;
	public GameObject Baner3;
	public Animator Baner;
	public AudioClip Klik1;
	public GameObject OdgledaoVideoPanel;
	private bool uwc = false;


	public Toggle PrekidacSpavaca;
	public AudioSource TutorijalMuzika;
	public GameObject PlusPrst;
	public GameObject PrstMaziSe;
	public GameObject PrstSpavacaDugme;
	public GameObject PrstPlay;
	public GameObject PrstEat;
	public GameObject PrstWc;
	public GameObject PrstSleep;
	public GameObject MiniGameIconica;
	public GameObject CetkaIkonica;
	public GameObject GarderobaIkonica;
	public GameObject ReklamaIkonicaDnevna;
	public GameObject SettingsIkonicaDnevna;
	public GameObject ReklamaIkonicaKujna;
	public GameObject CetkaIkonicaKujna;
	public GameObject FriziderIkonicaKujna;
	public GameObject ReklamaIkonicaWc;
	public GameObject Sundjer;
	public GameObject Kanta;
	public GameObject Tus;
	public GameObject CetkaSpavaca;
	public GameObject ReklamaSpavaca;
	public GameObject levelIcon;
    public GameObject PlayIcon;
    public GameObject EatIcon;
    public GameObject WcIcon;
    public GameObject SleepIcon;
    public int TutorijalKorak;
	public int GotovTutorijal;
	public GameObject ShowLoading;
	public GameObject Splash;
	public GameObject IkonicaReklamaSpavaca;
	public GameObject PozicijadesnoKujna;
	public GameObject PozicijalevoKujna;
	public GameObject PozicijacentarKujna;
	public GameObject Hrana1;
	public GameObject Hrana2;
	public GameObject Hrana3;
	public UnityEngine.Audio.AudioMixer mixer;



     #region Manager code
     public ManagerStatus status { get; private set; }

    GameObject[] Sapunica1;
    public GameObject InterStitial;
    public GameObject Age;
    public GameObject odgledaoNapitakSpavanje;
    public GameObject PresvlacenjeIkonica;
    public GameObject Presvlacenje1;
    public GameObject NapitakReklama;
    public GameObject NapitakPare;
    public GameObject ButonsMain;
    public bool OpenPause;
    public GameObject SleepPotion;
    public GameObject SoapClones;
    public GameObject QuitPanel;
    public GameObject Gift;
    public GameObject Gift2;
    int WcBrojac;
    public GameObject Character;
    public GameObject MicObject;
    public GameObject Volume;
    public GameObject CoinsIcon;

    public void Awake()
    {
        if (PlayerPrefs.GetInt("rated") == 0 && PlayerPrefs.GetInt("dontRate") == 0)
        {
            int totalStarts = PlayerPrefs.GetInt("totalStarts");
            totalStarts++;
            if (totalStarts >= 3)
            {
                rateMenu.SetActive(true);
                StartCoroutine(PomeriCharacter());
                NextItem_func();
                totalStarts = 0;
            }
            PlayerPrefs.SetInt("totalStarts", totalStarts);
            PlayerPrefs.Save();
        }
    }

    IEnumerator PomeriCharacter()
    {
        yield return new WaitForSeconds(0.15f);
        Managers.Room.Character.transform.position = Managers.Room.PausePosition;
    }

    public void VratiPoz()
    {
        if (Managers.Room.livingRoom.activeInHierarchy)
        {
            Managers.Room.Character.transform.position = Managers.Room.CharacterLivingRoomPostion;
        }
        else if (Managers.Room.Kitchen.activeInHierarchy)
        {
            Managers.Room.Character.transform.position = Managers.Room.CharacterKitchenPostion;
        }
        else if (Managers.Room.WC.activeInHierarchy)
        {
            Managers.Room.Character.transform.position = Managers.Room.CharacterWCPostion;
        }
        else if (Managers.Room.BedRoom.activeInHierarchy)
        {
            Managers.Room.Character.transform.position = Managers.Room.CharacterBedRoomPostion;
        }
        else if (Managers.Room.LivingRoom2.activeInHierarchy)
        {
            Managers.Room.Character.transform.position = Managers.Room.CharacterLiv2Pos;
        }
        else if (Managers.Room.Presvlacenje1.activeInHierarchy)
        {
            Managers.Room.Character.transform.position = Managers.Room.CharacterPresvlacenjePos;
        }
    }

    public adsUnity ads { get; private set; }

    public MalaVelikaPolozaj PolozajKujna { get; private set; }

    public Xylophone Xili { get; private set; }

    public InstantiateItems Ins { get; private set; }

    public bool isInBedRoom { get; private set; }

    public GameObject rateMenu;
    public GameObject zlatniciLike;
    public GameObject zlatniciShare;
    public GameObject PareLikeShare;
    public Renderer rend;
    public void Update () {

        ButtonFunctions();

    }

    public void Rate()
    {

#if UNITY_ANDROID
        if (!Application.isEditor)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("Rate", string.Empty);
            }
        }
#endif
        VratiPoz();
        rateMenu.SetActive(false);


        PlayerPrefs.SetInt("rated", 1);
        PlayerPrefs.Save();

    }

    public void RateLater()
    {
        rateMenu.SetActive(false);
        PlayerPrefs.SetInt("totalStarts", -2);
        VratiPoz();
    }

    public void DontRate()
    {
        rateMenu.SetActive(false);
        PlayerPrefs.SetInt("dontRate", 1);
        VratiPoz();
    }


    public void share_Adroid()
    {

        if (PlayerPrefs.GetInt("shared") == 0)
        {

            StartCoroutine(DajCoins());
            zlatniciShare.SetActive(false);
        }


        PlayerPrefs.SetInt("shared", 1);
        PlayerPrefs.Save();
#if UNITY_ANDROID
        if (!Application.isEditor)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("Share", string.Empty);
            }
        }
#endif
#if UNITY_ANDROID
        if (!Application.isEditor)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("callFlurry_single", "Share");
            }
        }
#endif
    }

    public void Like()
    {
        Application.OpenURL("https://www.facebook.com/ExampleStudio/?ref=bookmarks");

        if (PlayerPrefs.GetInt("liked") == 0)
        {
            StartCoroutine(DajCoins());
            zlatniciLike.SetActive(false);
        }


        PlayerPrefs.SetInt("liked", 1);
        PlayerPrefs.Save();
#if UNITY_ANDROID
        if (!Application.isEditor)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("callFlurry_single", "Like");
            }
        }
#endif
    }

    public void ClosePareDaje()
    {
        Managers.Room.PareLikeShare.SetActive(false);
        Managers.Player.anim.Play("Idle");
        if (Managers.Room.livingRoom.activeInHierarchy)
        {
            Character.transform.position = CharacterLivingRoomPostion;
        }
        else if (Managers.Room.LivingRoom2.activeInHierarchy)
        {
            GoToLivingRoom2();
        }
        else if (Managers.Room.Kitchen.activeInHierarchy)
        {
            goToKitchen();
        }
        else if (Managers.Room.WC.activeInHierarchy)
        {
            goToWC();
        }
        else if (Managers.Room.BedRoom.activeInHierarchy)
        {
            goToBedRoom();
        }
    }

    public void TestDajCoins()
    {
        StartCoroutine("DajCoins");
    }
    IEnumerator DajCoins()
    {
        StartCoroutine("Stop");

        goToLivingRoom();
        StartCoroutine("Stop");
        yield return new WaitForSeconds(1.5f);
        StartCoroutine("Stop");
        Managers.Player.anim.Play("Arrangment");
        Character.transform.position = PausePosition;
        Managers.Player.anim.Play("Arrangment");
        PareLikeShare.SetActive(true);
        StartCoroutine("Stop");
        yield return new WaitForSeconds(1.5f);

        Managers.Player.anim.Play("Arrangment");
        Managers.Coin.AddCoins(200);
        StartCoroutine("Stop");
        Managers.Player.anim.Play("Arrangment");
    }

    public void Startup()
	{
		PlayerPrefs.SetInt("pareBreak",0);

        if (!Loading.ShowSplash)
        {
            Splash.SetActive(false);

        }
        if (!Loading1.ShowLoading)
        {
            ShowLoading.SetActive(false);

        }
        StartCoroutine(LoadLastRoom1(0.1f));

        UpaliProcente();
        QuitPanel.SetActive(false);

        currentArrangementCanvas = livingRoomArrangementCanvas;
        _anim = Managers.Player.anim;
        status = ManagerStatus.Started;

       
        PushNotif = PlayerPrefs.GetString("PushNotif", "true");


        FloatNotif = PlayerPrefs.GetString("FloatNotif", "true");
        StartCoroutine("Sacekaj");





    }


    IEnumerator Sacekaj()
    {
        yield return new WaitForSeconds(0.2f);

        if (PushNotif.Equals("true"))
        {
            _PushNotif.isOn = false;
        }
        else
        {
            _PushNotif.isOn = true;
        }
        if (FloatNotif.Equals("true"))
        {
            _FloatNotif.isOn = false;
        }
        else
        {
            _FloatNotif.isOn = true;
        }

    }

    void OnEnable()
    {
        if (adsUnity.IMA_rewardVideo)
        {
            Gift.SetActive(true);
            Gift2.SetActive(true);
        }
        else
        {
            Gift.SetActive(false);
            Gift2.SetActive(false);
        }
    }

    public void OnApplicationFocus(bool focus)
    {
        if (focus)
        {
            if(Application.internetReachability == NetworkReachability.NotReachable)
            {
                adsUnity.Banneri = 0;
                adsUnity.TestBanner = true;
            }
            else
            {
                adsUnity.HideBanner();
            }
            if (!Managers.Player.isAwake)
            {
                Crno.SetActive(true);
            }
            else if (Managers.Player.isAwake)
            {
                Crno.SetActive(false);
            }
            StartCoroutine(Waith(0.0001f));
            LoadLastRoom();
            if( Managers.Arrangement.isActiveArrangment|| Managers.Wardrobe.isActiveWarderobe)
            {
                WarderobeIcon.SetActive(false);
                ArrangeIcon.SetActive(false);
                Guitar.SetActive(false);
                Play.SetActive(false);
            }
           
        }
        if (!focus)
        {
            if (Managers.Arrangement.isActiveArrangment)
            {
                ArrangeIcon.SetActive(false);
                WarderobeIcon.SetActive(false);
                Guitar.SetActive(false);
                Play.SetActive(false);
                
            }
            Cancel();
            DestroyZEf();
            SaveLastRoom();
            PlayerPrefs.Save();
            if (Ui.OpenPanel)
            {
                ButonsMain.SetActive(false);
            }
            else
            {
                ButonsMain.SetActive(true);
            }
        }
    }
    void OnDisable()
    {
        Cancel();
        DestroyZEf();
        SaveLastRoom();
        PlayerPrefs.Save();
    }


    #endregion

    private enum Rooms { LivingRoom, LivingRoom2, Kitchen, WC, BedRoom, Supermarket, Presvlacenje, Settings, MiniGames, AgeGenerator, WcShower}

    public void LoadLastRoom()
    {

        if (!PlayerPrefs.HasKey("firstLaunch"))
            {
                Managers.Player.anim.runtimeAnimatorController = Resources.Load("Tutorial") as RuntimeAnimatorController;
                SkipButton.SetActive(true);
                TutorijalMainFunc();
            }
            else
            {
                Managers.Player.anim.runtimeAnimatorController = Resources.Load("Character 2") as RuntimeAnimatorController;
                SkipButton.SetActive(false);

          
            if (Loading.ShowSplash)
            {
                Splash.SetActive(false);
                Loading.ShowSplash = false;

            }
            if (Loading1.ShowLoading)
            {
                ShowLoading.SetActive(false);
                Loading1.ShowLoading = false;
            }

                Age1 = PlayerPrefs.GetInt("ChildMode");
                if (!Managers.Player.isAwake)
                {
                    Crno.SetActive(true);
                }
                else if (Managers.Player.isAwake)
                {
                    Crno.SetActive(false);
                }
          
                    lastLoadedRoom = (Rooms)PlayerPrefs.GetInt("lastLoadedRoom");
                    switch (lastLoadedRoom)
                    {
                        case Rooms.LivingRoom:

                            if (Loading.Interstitial)
                            {
                                InterStitial.SetActive(true);
                            }
                            goToLivingRoom();
                            break;

                        case Rooms.LivingRoom2:

                            if (Loading.Interstitial)
                            {
                                InterStitial.SetActive(true);
                            }
                            GoToLivingRoom2();
                            break;


                        case Rooms.Kitchen:

                            if (Loading.Interstitial)
                            {
                                InterStitial.SetActive(true);
                            }
                            goToKitchen();
                            break;

                        case Rooms.WC:

                            if (Loading.Interstitial)
                            {
                                InterStitial.SetActive(true);
                            }
                            goToWC();
                            break;

                        case Rooms.BedRoom:

                            if (Loading.Interstitial)
                            {
                                InterStitial.SetActive(true);
                            }
                            goToBedRoom();
                            break;
                        case Rooms.Settings:

                            gotoSettings();
                            InterStitial.SetActive(false);

                            break;
                        case Rooms.MiniGames:

                            InterStitial.SetActive(false);
                            gotoMiniGames();
                            break;


                        case Rooms.Presvlacenje:

                            InterStitial.SetActive(false);

                            goToPresvlacenje();
                            break;



                        case Rooms.Supermarket:
                            InterStitial.SetActive(false);

                            goToSupermarket();
                            break;

                        default:
                            if (Loading.Interstitial)
                            {
                                InterStitial.SetActive(true);
                            }
                            goToLivingRoom();
                            break;
                    }
            }

    }
    public void SaveLastRoom()
    {
        Age1 = PlayerPrefs.GetInt("ChildMode");

        PlayerPrefs.SetInt("lastLoadedRoom", (int)lastLoadedRoom);
        PlayerPrefs.Save();
    }
    public void CloseInterStitial()
    {

        mixer.SetFloat("MasterVolume", -3.9f);
        InterStitial.SetActive(false);
        Loading.Interstitial = false;
        mixer.SetFloat("MasterVolume", -3.2f);
    }

    public void TutorijalMainFunc()
    {
        status = ManagerStatus.Started;
        switch (TutorijalKorak)
        {
            case 0:

                Korak0();
                break;

            case 1:

                Korak1();
                break;

            case 2:
                Korak2();
                break;

            case 3:
                Korak3();

                break;

            case 4:

                Korak4();
                break;

            case 5:

                Korak5();
                break;
            default:

                Korak0();
                break;
        }
    }
   
    public void Korak0()
    {

        if (Loading.ShowSplash)
        {
            Splash.SetActive(false);
            Loading.ShowSplash = false;

        }

        if (!Managers.Player.isAwake)
        {
            Crno.SetActive(true);
        }
        else if (Managers.Player.isAwake)
        {
            Crno.SetActive(false);
        }

        Managers.Coin.value = PlayerPrefs.GetInt("coins", 50) + Moneyyy.Money;
        Managers.Coin.coinDisplay.text = Managers.Coin.value.ToString();
       Managers.Coin.coinDisplaySupermarket.text = Managers.Coin.value.ToString();


        
		PrstPlay.SetActive (false);
		PrstEat.SetActive (false);
		PrstWc.SetActive (false);
		PrstSleep.SetActive (false);

		WcBrojac = -1;
        Crno.SetActive (false);

		Character.SetActive (true);
		Character.transform.position = CharacterLivingRoomPostion;
		Character.transform.rotation = Quaternion.Euler (CharacterLivingRoomRotation);
        AgeGeneratorSoba.SetActive(true);
        livingRoom.SetActive(false);
		Kitchen.SetActive(false);
		WC.SetActive(false);
		BedRoom.SetActive(false);
		SettingsSoba.SetActive(false);
		MiniGamesSoba.SetActive(false);

		InterStitial.SetActive(false);
		currentArrangementCanvas = livingRoomArrangementCanvas;
        Age1 = PlayerPrefs.GetInt("ChildMode");

        SaveLastRoom ();
        goToAge();
		TutorijalKorak = 0;
		PlayerPrefs.SetInt ("TutKorak", TutorijalKorak);
		Managers.Player.anim.Play ("PrvaPrazna");

		MiniGameIconica.SetActive (false);
		CetkaIkonica.SetActive (false);
		GarderobaIkonica.SetActive (false);
		ReklamaIkonicaDnevna.SetActive (false);
		SettingsIkonicaDnevna.SetActive (false);

		ReklamaIkonicaKujna.SetActive (false);
		CetkaIkonicaKujna.SetActive (false);
		FriziderIkonicaKujna.SetActive (false);


		ReklamaIkonicaWc.SetActive (false);
		Sundjer.SetActive (false);
		Kanta.SetActive (false);
		Tus.SetActive (false);

		CetkaSpavaca.SetActive (false);
		ReklamaSpavaca.SetActive (false);
		levelIcon.SetActive (false);
        PlayIcon.SetActive(false);
        EatIcon.SetActive(false);
        WcIcon.SetActive(false);
        SleepIcon.SetActive(false);


	}
	public void Korak1()
	{
		Debug.Log ("Korak1");
		goToLivingRoom ();
		levelIcon.SetActive (true);
		TutorijalKorak = 1;
		PlayerPrefs.SetInt ("TutKorak", TutorijalKorak);
		Managers.Player.anim.Play ("ulaz");
		PrstMaziSe.SetActive (false);
		TutorijalMuzika.Play ();
		Debug.Log("StoZovesKujnu");
	}
	public void Korak2()
	{
		Debug.Log ("WC");
		TutorijalKorak = 2;
		Managers.Player.wc.value =50;
		Managers.Player.wc.slid.value =50;
		Managers.Player.wc.StopCoroutine ("IncValue");
		Managers.Player.wc.incValueCoroutineIsRunning = false;
		Managers.Player.wc.numberTwo = false;
		PlayerPrefs.SetInt ("TutKorak", TutorijalKorak);
        levelIcon.SetActive(true);
        WcIcon.SetActive(true);
        EatIcon.SetActive(true);
        goToWC ();
		Character.transform.position = CharacterWCPostion;

	}

	public void Korak3()
	{
			 
		Managers.Player.wc.value = 50;
		Managers.Player.wc.slid.value = 50;

		Managers.Level.xpSlid.value = 50;
		if (EatFood.daljepojeo==1)
		{
			Managers.Player.eat.value = 100;
			Managers.Player.eat.slid.value = 100;
		} else
		{
			Managers.Player.eat.value = 0;
			Managers.Player.eat.slid.value = 0;
		}
		TutorijalKorak = 3;
		PlayerPrefs.SetInt ("TutKorak", TutorijalKorak);
		goToKitchen ();
		PlusPrst.SetActive (true);
		Managers.Player.anim.Play ("Gladan");
        levelIcon.SetActive(true);
        WcIcon.SetActive(true);
        EatIcon.SetActive(true);
    }
	public void Korak4()
	{
		Debug.Log(Managers.Player.isAwake +"DALSPAVA");
		Managers.Level.xpSlid.value = 100;
		Managers.Player.wc.value = 50;
		Managers.Player.wc.slid.value = 50;
		Managers.Player.eat.value = 50;
		Managers.Player.eat.slid.value = 50;
	
		TutorijalKorak = 4;
		PlayerPrefs.SetInt ("TutKorak", TutorijalKorak);
        if (LightToggle.daljekliknuto)
        {
            Managers.Player.sleep.value = 50;
            Managers.Player.sleep.slid.value = 50;

            
            PrekidacSpavaca.isOn = false;

            PlayIcon.SetActive(true);
            PrstPlay.SetActive(true);

            Managers.Room.PrstMaziSe.SetActive(true);
            Managers.Room.PrstPlay.SetActive(true);

            Managers.Room.TutorijalKorak = 5;

            PlayerPrefs.SetInt("TutKorak", Managers.Room.TutorijalKorak);
            Managers.Room.PlayIcon.SetActive(true);


            Managers.Player.anim.SetInteger("gladan", 0);
            Managers.Player.anim.SetInteger("Spava", 0);
        }
        else
        {

            Managers.Player.sleep.value = 0;
            Managers.Player.sleep.slid.value = 0;
            PrekidacSpavaca.isOn = false;
        }

		goToBedRoom ();
        levelIcon.SetActive(true);
        WcIcon.SetActive(true);
        EatIcon.SetActive(true);
        SleepIcon.SetActive(true);
        TutorijalKorak = PlayerPrefs.GetInt("TutKorak");
	}
	public void Korak5()
	{

		Managers.Level.xpSlid.value = 200;
		Managers.Player.wc.value = 50;
		Managers.Player.wc.slid.value = 50;
		Managers.Player.eat.value = 50;
		Managers.Player.eat.slid.value = 50;
		Managers.Player.sleep.value = 50;
		Managers.Player.sleep.slid.value = 50;

		TutorijalKorak = 5;
		PlayerPrefs.SetInt ("TutKorak", TutorijalKorak);
		PrstMaziSe.SetActive (true);
		goToLivingRoom ();
		Managers.Player.anim.Play ("Idle");

        levelIcon.SetActive(true);
        WcIcon.SetActive(true);
        EatIcon.SetActive(true);
        SleepIcon.SetActive(true);
        PlayIcon.SetActive(true);

    }
    public void Skip()
    {
        SkipButton.SetActive(false);
        Managers.Player.isAwake = true;
        PrekidacSpavaca.isOn = false;
        Managers.Room.PrstWc.SetActive(false);
        Managers.Room.PrstEat.SetActive(false);
        Managers.Room.PrstSleep.SetActive(false);
        Managers.Room.PrstPlay.SetActive(false);
        Managers.Room.MiniGameIconica.SetActive(true);
        Managers.Room.ReklamaIkonicaDnevna.SetActive(true);
        Managers.Room.GarderobaIkonica.SetActive(true);
        Managers.Room.CetkaIkonica.SetActive(true);
        Managers.Room.PrstMaziSe.SetActive(false);
		Managers.Room.GotovTutorijal = 1;
		PlayerPrefs.SetInt ("firstLaunch", 1);
        SettingsIkonicaDnevna.SetActive(true);
		Managers.Room.TutorijalMuzika.Stop ();
		Managers.Player.wc.incSpeed = 0.125f;
		Managers.Player.sleep.incSpeed = 15f;
		Managers.Player.wc.numberTwo = false;
		Managers.Player.wc.Stopiraj ();

		Managers.Player.play.value = 50;
		Managers.Player.play.slid.value = 50;
		playPercentage.transform.GetChild(0).gameObject.GetComponent<Text>().text = "50";
		Managers.Player.eat.value = 50;
		eatPercentage.transform.GetChild(0).gameObject.GetComponent<Text>().text = "50";
		Managers.Player.eat.slid.value = 50;
		Managers.Player.wc.value = 50;
		wcPercentage.transform.GetChild(0).gameObject.GetComponent<Text>().text = "50";
		Managers.Player.wc.slid.value = 50;
		Managers.Player.sleep.value = 50;
		sleepPercentage.transform.GetChild(0).gameObject.GetComponent<Text>().text = "50";
		Managers.Player.sleep.slid.value = 50;
        goToLivingRoom();
        Managers.Player.anim.runtimeAnimatorController = Resources.Load("Character 2") as RuntimeAnimatorController;
        Character.transform.rotation = Quaternion.Euler(CharacterLivingRoomRotation);
        PlayIcon.SetActive(true);
        EatIcon.SetActive(true);
        WcIcon.SetActive(true);
        SleepIcon.SetActive(true);
        Crno.SetActive(false);
   

		StartCoroutine("UgasiProcente");
#if UNITY_ANDROID
        if (!Application.isEditor)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("callFlurry_single", "SkipTutorial");
            }
        }
#endif

    }









    IEnumerator UgasiProcente()
    {
        yield return new WaitForSeconds(vremegasenja);
        playPercentage.SetActive(false);
        eatPercentage.SetActive(false);
        wcPercentage.SetActive(false);
        sleepPercentage.SetActive(false);
    }
    public void UpaliProcente()
    {
        playPercentage.SetActive(true);
        eatPercentage.SetActive(true);
        wcPercentage.SetActive(true);
        sleepPercentage.SetActive(true);
        vremegasenja = 2.0f;
        StartCoroutine("UgasiProcente");
    }

    public void UpaliPlayProcente()
    {
        playPercentage.SetActive(true);
        vremegasenja = 5f;
        StartCoroutine("UgasiPlayProcente");
    }
    IEnumerator UgasiPlayProcente()
    {
        yield return new WaitForSeconds(vremegasenja);
        playPercentage.SetActive(false);
    }


    public void UpaliEatProcente()
    {
        eatPercentage.SetActive(true);
        vremegasenja = 5f;
        StartCoroutine("UgasiEatProcente");
    }
    IEnumerator UgasiEatProcente()
    {
        yield return new WaitForSeconds(vremegasenja);
        eatPercentage.SetActive(false);
    }


    public void UpaliWCProcente()
    {
        wcPercentage.SetActive(true);
        vremegasenja = 5f;
        StartCoroutine("UgasiWCProcente");
    }
    IEnumerator UgasiWCProcente()
    {
        yield return new WaitForSeconds(vremegasenja);
        wcPercentage.SetActive(false);
    }




    public void UpaliSleepProcente()
    {
        sleepPercentage.SetActive(true);
        vremegasenja = 5f;
        StartCoroutine("UgasiSleepProcente");
    }
    IEnumerator UgasiSleepProcente()
    {
        yield return new WaitForSeconds(vremegasenja);
        sleepPercentage.SetActive(false);
    }




    public GameObject BedRoomArrangementCanvas;
	public GameObject WCArrangementCanvas;

	public Vector3 PausePosition;

	public Vector3 SminkanjePosition;
	public Vector3 SminkanjeRotation;

	public Vector3 CharacterPresvlacenjeScala;
	public Vector3 CharacterPresvlacenjePos;
	public Vector3 CharacterPresvlacenjeRot;

	public Vector3 CharacterLiv2Scala;
	public Vector3 CharacterLiv2Pos;
	public Vector3 CharacterLiv2Rot;

	public Vector3 Kada2Pozicija;
	public Vector3 Kada2Rotacija;

	public Vector3 CharacterLivingRoomPostion;
	public Vector3 CharacterLivingRoomRotation;
	public GameObject livingRoom;

	public Vector3 CharacterKitchenPostionMala;
	public Vector3 CharacterKitchenPostion;
	public Vector3 CharacterKitchenRotation;
	public GameObject Kitchen;


	public Vector3 CharacterWCPostion;
	public Vector3 CharacterWCRotation;

	public Vector3 CharacterWCPostionToilet;
	public Vector3 CharacterWCRotationToilet;
	public GameObject WC;



	public Vector3 CharacterBedRoomPostion;
	public Vector3 CharacterBedRoomRotation;
	public GameObject BedRoom;

	public Vector3 CharacterSuperMarketPosition;
	public GameObject AgeGeneratorSoba;
	public GameObject SettingsSoba;
	public GameObject MiniGamesSoba;
	public GameObject livingRoomArrangementCanvas;
	public GameObject KitchenArrangementCanvas;
	public GameObject Supermarket;
    public GameObject HUD;

    public Vector3 CharacterBathPosition;
	public Vector3 BathRotation;

	public Vector3 MalaLili;
    public Vector3 NormalScale;
	public Vector3 BadScale;
	public Vector3 KitchenScale;
	public Vector3 KadaScale;
	public Vector3 WcToiletScale;
	public Vector3 Kada2Scala;
	public AudioSource GlobalAudioSource;

	public AudioClip MaleUrinating;
	public AudioClip toiletFlush;
	public AudioClip ShowerCurtainClose;
	public AudioClip NexTRoom;
	public AudioClip NextItem;

    public GameObject currentArrangementCanvas;
    public GameObject playCollider;
    public GameObject eatCollider;
    public GameObject headCollider;
    public GameObject footCollider;
    public GameObject footCollider2;
    public GameObject soapCollider;


    public GameObject Crno;
    public GameObject LivingRoom2;

    private Rooms lastLoadedRoom;
    private Animator _anim;
    public GameObject ArrangeIcon;
    public GameObject WarderobeIcon;
    public GameObject Play;
    public GameObject Guitar;
    public Button PlayButton;
    public Button SleepButton;
    public Button EatButton;
    public Button WcButton;
    public bool InBedRoom;
    private int brojac;
    private float vremegasenja = 2f;
    private Vector2 position = Vector2.zero;
   
    public void MaseInterstitial()
    {
        if (Loading.mase && !Managers.Room.BedRoom.activeInHierarchy)
        {
            Managers.Player.anim.Play("ulaz");
            Loading.mase = false;
        }
    }
    public void goToAge()
    {
        LivingRoom2.SetActive(false);
        PresvlacenjeIkonica.SetActive(false);
        livingRoom.SetActive(false);
        Kitchen.SetActive(false);
        WC.SetActive(false);
        BedRoom.SetActive(false);
        Supermarket.gameObject.SetActive(false);
        SettingsSoba.SetActive(false);
        MiniGamesSoba.SetActive(false);


        lastLoadedRoom = Rooms.AgeGenerator;

        ButonsMain.SetActive(false);
        Presvlacenje1.SetActive(true);
        Character.transform.localScale = CharacterPresvlacenjeScala;
        Character.transform.localPosition = CharacterPresvlacenjePos;
        Character.transform.localRotation = Quaternion.Euler(CharacterPresvlacenjeRot);

        Managers.Player.anim.Play("Settings");


    }

    private IEnumerator MopsKrece()
    {
        while (true)
        {
            yield return new WaitForSeconds(35f);

            if (livingRoom.activeInHierarchy)
            {
                GameObject.FindGameObjectWithTag("MOPS").GetComponent<Animator>().Play("Mops");
            }
        }


    }
    public void goToLivingRoom()

    {
        playPercentButton.SetActive(true);
        eatPercentButton.SetActive(false);
        wcPercentButton.SetActive(false);
        sleepPercentButton.SetActive(false);

        StopCoroutine("MopsKrece");
        StartCoroutine("MopsKrece");
      
        StartCoroutine("Stop");
        ZvukKolajder.SetActive(false);
        if (!PlayerPrefs.HasKey("firstLaunch"))
        {
            if (TutorijalKorak == 5)
            {
                Managers.Player.anim.Play("Idle");
            }
        }

        else if (Managers.Player.isAwake)
        {
            Managers.Player.anim.Play("Idle");
        }
        else
        {
            Managers.Player.anim.Play("SpavaSoba");
        }
        LivingRoom2.SetActive(false);
        Presvlacenje1.SetActive(false);
        adsUnity.ShowInterstitial("DnevnasobaLok");
        if (InterStitial.activeInHierarchy)
        {
            adsUnity.HideBanner();
        }
        else
        {
            adsUnity.ShowBanner();

        }


        PresvlacenjeIkonica.SetActive(true);
        livingRoom.SetActive(true);
        Kitchen.SetActive(false);
		WC.SetActive(false);
		BedRoom.SetActive(false);
        Supermarket.gameObject.SetActive(false);
        AgeGeneratorSoba.SetActive(false);
        SettingsSoba.SetActive(false);
        MiniGamesSoba.SetActive(false);
        Managers.Arrangement.ArrangementMode(false);
        Managers.Wardrobe.WardrobeMode(false);
        Age1 = PlayerPrefs.GetInt("ChildMode");
        soapCollider.SetActive(false);
        Character.transform.localScale = NormalScale;
      
		DestroyZEf();
        Cancel ();
		SleepPotion.SetActive (false);
        if (!PlayGuitar.isOpen && OpenPause == false && !Managers.Arrangement.isActiveArrangment && !Managers.Wardrobe.isActiveWarderobe && !Xylophone.IsOpenXyl)
        {
            ButonsMain.SetActive(true);
            if (Ui.OpenPanel)
            {
                ButonsMain.SetActive(false);
            }
            else
            {
                ButonsMain.SetActive(true);
            }

            GlobalAudioSource.clip = NexTRoom;
            GlobalAudioSource.Play();
            if (!Managers.Player.wc.numberTwo)
            {
                
                    Play.SetActive(true);
                    Guitar.SetActive(true);
                ArrangeIcon.SetActive(true);
                WarderobeIcon.SetActive(true);

                playCollider.SetActive(true);
                headCollider.SetActive(true);
                footCollider.SetActive(true);
                footCollider2.SetActive(true);
                eatCollider.SetActive(false);
                HUD.SetActive(true);
                if (!Managers.Player.isAwake)
                {
                    Character.transform.position = CharacterLivingRoomPostion;
                    Character.transform.rotation = Quaternion.Euler(CharacterLivingRoomRotation);
                    Managers.Player.anim.Play("Idle");
                    Managers.Player.isAwake = true;
                   
                    GameObject.Find("lamp").SendMessage("Toggle");
                }
                else
                {
                    Character.transform.position = CharacterLivingRoomPostion;
                    Character.transform.rotation = Quaternion.Euler(CharacterLivingRoomRotation);
                }
             
                currentArrangementCanvas = livingRoomArrangementCanvas;
                lastLoadedRoom = Rooms.LivingRoom;
                isInBedRoom = false;
                SaveLastRoom();
                
                PlayButton.interactable = false;
                SleepButton.interactable = true;
                WcButton.interactable = true;
                EatButton.interactable = true;
            }
        }
        else if (Xylophone.IsOpenXyl)
        {
            Managers.Player.anim.Play("ksilofon ajdl");
            Managers.Room.Volume.SetActive(false);
            Managers.Room.ArrangeIcon.SetActive(false);
            Managers.Room.WarderobeIcon.SetActive(false);
            Managers.Room.MicObject.SetActive(false);
                Managers.Room.Play.SetActive(false);
            
               
                Managers.Room.Guitar.SetActive(false);
            
        }

        Loading.Interstitial = false;

        if (!PlayerPrefs.HasKey("firstLaunch"))
        {
            MiniGameIconica.SetActive(false);
            CetkaIkonica.SetActive(false);
            
            PrstWc.SetActive(false);
            PrstEat.SetActive(false);
            PrstSleep.SetActive(false);
            PrstPlay.SetActive(false);
            GarderobaIkonica.SetActive(false);
         
        }
		else
		{
            PrstWc.SetActive(false);
            PrstEat.SetActive(false);
            PrstSleep.SetActive(false);
            PrstPlay.SetActive(false);
            MiniGameIconica.SetActive(true);
			ReklamaIkonicaDnevna.SetActive (true);
			GarderobaIkonica.SetActive (true);
			CetkaIkonica.SetActive (true);
		}
    }
    public GameObject Pare2;
    public GameObject ShowerWc;
    public GameObject WcCamera;
    public GameObject WcShowerCamera;
    public GameObject CanvasWC;
    public void GoToLivingRoom2()
    {
        StopCoroutine("MopsKrece");
        StartCoroutine("Stop");
        ZvukKolajder.SetActive(false);
        if (!InterStitial.activeInHierarchy)
        {
            adsUnity.ShowBanner();
        }
        LivingRoom2.SetActive(true);
        adsUnity.ShowInterstitial("LivingRoom2");

		if (Managers.Player.isAwake)
		{
			Managers.Player.anim.Play("Idle");


			Character.transform.position = CharacterLiv2Pos;
			Character.transform.localScale = CharacterLiv2Scala;
			Character.transform.rotation = Quaternion.Euler(CharacterLiv2Rot);

        }
		else
		{
			Managers.Player.anim.Play("SpavaSoba");
		}

		livingRoom.SetActive(false);
		Kitchen.SetActive(false);
		WC.SetActive(false);
        lastLoadedRoom = Rooms.LivingRoom2;
        SaveLastRoom();
        BedRoom.SetActive(false);
        Supermarket.gameObject.SetActive(false);

        
        PlayButton.interactable = true;
        SleepButton.interactable = true;
        WcButton.interactable = true;
        EatButton.interactable = true;

    }
    public void goToKitchen()
    {
        playPercentButton.SetActive(false);
        eatPercentButton.SetActive(true);
        wcPercentButton.SetActive(false);
        sleepPercentButton.SetActive(false);

        StopCoroutine("MopsKrece");
        ZvukKolajder.SetActive(false);

        Hrana1.transform.position = PozicijalevoKujna.transform.position;
        Hrana2.transform.position = PozicijadesnoKujna.transform.position;
        Hrana3.transform.position = PozicijacentarKujna.transform.position;

        LivingRoom2.SetActive(false);

        adsUnity.ShowInterstitial("KujnaLok");
        if (!InterStitial.activeInHierarchy)
        {
            adsUnity.ShowBanner();
        }
        Managers.Arrangement.ArrangementMode(false);
        Age1 = PlayerPrefs.GetInt("ChildMode");

        Character.transform.localScale = KitchenScale;
        if (Managers.Player.isAwake)
        {
            Managers.Player.anim.Play("Idle");
        }
        else
        {
            Character.transform.position = CharacterLivingRoomPostion;
            Character.transform.rotation = Quaternion.Euler(CharacterLivingRoomRotation);
            Managers.Player.anim.Play("Idle");
            Managers.Player.isAwake = true;
          
           
            GameObject.Find("lamp").SendMessage("Toggle");
        }

        SleepPotion.SetActive(false);

      
        DestroyZEf();
        Cancel();
        soapCollider.SetActive(false);
        if (!PlayGuitar.isOpen && OpenPause==false && !Managers.Arrangement.isActiveArrangment && !Managers.Wardrobe.isActiveWarderobe)
        {

            if (Ui.OpenPanel)
            {
                ButonsMain.SetActive(false);
            }
            else
            {
                ButonsMain.SetActive(true);
            }

            if (!Managers.Player.isAwake)
            {
                Character.transform.position = PausePosition;
            }
            else
            {
                ArrangeIcon.SetActive(true);

                if (Managers.Level.level > 5)
                {
                    Character.transform.position = CharacterKitchenPostion;
                }
                else
                {
                    Character.transform.position = CharacterKitchenPostionMala;
                }
                Character.transform.rotation = Quaternion.Euler(CharacterKitchenRotation);
            }

            GlobalAudioSource.clip = NexTRoom;
            GlobalAudioSource.Play();
            if (!Managers.Player.wc.numberTwo)
            {
               
                
                    Play.SetActive(false);
                    Guitar.SetActive(false);
                WarderobeIcon.SetActive(false);

                playCollider.SetActive(true);
                footCollider.SetActive(true);
                footCollider2.SetActive(true);
                eatCollider.SetActive(false);
                HUD.SetActive(true);
                livingRoom.SetActive(false);
                Kitchen.SetActive(true);
                WC.SetActive(false);
                BedRoom.SetActive(false);
                Supermarket.gameObject.SetActive(false);
                currentArrangementCanvas = KitchenArrangementCanvas;

                if (lastLoadedRoom == Rooms.Supermarket)
                {
                    Managers.FoodShelf.DestroyFoodFromCart();
                }
                Managers.Inventory.HideFoodContainers();
                Managers.Inventory.DeleteItems();
                Managers.Inventory.InstantiateItem();

                lastLoadedRoom = Rooms.Kitchen;
                isInBedRoom = false;
                SaveLastRoom();

                PlayButton.interactable = true;
                SleepButton.interactable = true;
                WcButton.interactable = true;
                EatButton.interactable = false;
            }
        }
        if (!PlayerPrefs.HasKey("firstLaunch"))
        {
            MiniGameIconica.SetActive(false);
            CetkaIkonica.SetActive(false);
            
			PrstWc.SetActive (false);
			PrstEat.SetActive (false);
            TutorijalKorak = 3;

        }
		else
		{
			CetkaIkonicaKujna.SetActive (true);
			FriziderIkonicaKujna.SetActive (true);
			ReklamaIkonicaKujna.SetActive (true);
		}




        Loading.Interstitial = false;
    }

    public void goToWC()
    {
        playPercentButton.SetActive(false);
        eatPercentButton.SetActive(false);
        wcPercentButton.SetActive(true);
        sleepPercentButton.SetActive(false);
        StopCoroutine("MopsKrece");

        Managers.Room.Tus.SetActive(false);
        StartCoroutine("Stop");
        ZvukKolajder.SetActive(false);
        WcCamera.SetActive(true);
        ShowerWc.SetActive(false);
        WcShowerCamera.SetActive(false);
        LivingRoom2.SetActive(false);

        if (!InterStitial.activeInHierarchy)
        {
            adsUnity.ShowBanner();
        }
        Managers.Arrangement.ArrangementMode(false);

        WarderobeIcon.SetActive(false);

        Character.transform.localScale = KadaScale;
        if (Ui.OpenPanel)
        {
            ButonsMain.SetActive(false);
        }
        else
        {
            ButonsMain.SetActive(true);
        }
        SleepPotion.SetActive(false);
        DestroyZEf();
        soapCollider.SetActive(false);
        Cancel();
        if (!PlayGuitar.isOpen && OpenPause == false)
        {
            if (!Managers.Player.wc.numberTwo)
            {

                Play.SetActive(false);
                Guitar.SetActive(false);
                WarderobeIcon.SetActive(false);
                GlobalAudioSource.clip = NexTRoom;
                GlobalAudioSource.Play();
            }
            playCollider.SetActive(true);
                headCollider.SetActive(true);
                footCollider.SetActive(true);
                footCollider2.SetActive(true);
                eatCollider.SetActive(false);

            if (!Managers.Player.isAwake)
            {
                Character.transform.position = PausePosition;

                PlayButton.interactable = true;
                SleepButton.interactable = true;
                WcButton.interactable = false;
                EatButton.interactable = true;
            
                Character.transform.position = CharacterLivingRoomPostion;
                        

                        
                Character.transform.rotation = Quaternion.Euler(CharacterLivingRoomRotation);
                Managers.Player.anim.Play("Idle");
                Managers.Player.isAwake = true;
                
                GameObject.Find("lamp").SendMessage("Toggle");


            }
            HUD.SetActive(true);
            if (Managers.Player.wc.value <= 30 && Managers.Player.isAwake&& uwc==false)
            {
                brojac++;
                if (brojac > 1)
                {
                    brojac = 0;
                }
                Managers.Player.anim.SetInteger("ukojwc", brojac);

                Managers.Player.anim.Play("WcAnimSkace");
                uwc = true;
                PlayerPrefs.SetInt("WcBrojac", WcBrojac);

                ArrangeIcon.SetActive(false);

                Managers.Player.wc.numberTwo = true;
                if (!PlayerPrefs.HasKey("firstLaunch"))
                {
                    Managers.Player.wc.IncWCValue(50);
                }
                else
                {
                    Managers.Player.wc.IncWCValue(60);
                }
                GlobalAudioSource.clip = MaleUrinating;
                GlobalAudioSource.Play();
                Debug.Log("NormalanWC");
                Character.transform.position = CharacterWCPostionToilet;
                Character.transform.rotation = Quaternion.Euler(CharacterWCRotationToilet);
                Character.transform.localScale = WcToiletScale;
                PlayButton.interactable = false;
                SleepButton.interactable = false;
                WcButton.interactable = false;
                EatButton.interactable = false;
                headCollider.SetActive(false);
                playCollider.SetActive(false);
                footCollider.SetActive(false);
                footCollider2.SetActive(false);

					Managers.Arrangement.CetkaWc .SetActive (false);



            }


            else if (Managers.Player.wc.value >= 30 && Managers.Player.isAwake && uwc)
            {
                Debug.Log("IzlaziIZWc");
                uwc = false;

                Character.transform.position = CharacterWCPostionToilet;
                Character.transform.rotation = Quaternion.Euler(CharacterWCRotation);
                Character.transform.localScale = KadaScale;
                PlayButton.interactable = true;
                SleepButton.interactable = true;
                WcButton.interactable = false;
                EatButton.interactable = true;

                Managers.Player.anim.Play("WcIzlazi");

              
               
            }
            else if (Managers.Player.wc.value >= 30 && Managers.Player.isAwake && uwc==false)
            {
                Debug.Log("NormalanWC");
                Managers.Arrangement.CetkaWc.SetActive(true);
                Character.transform.position = CharacterWCPostion;
                Character.transform.rotation = Quaternion.Euler(CharacterWCRotation);
                Character.transform.localScale = KadaScale;
                PlayButton.interactable = true;
                SleepButton.interactable = true;
                WcButton.interactable = false;
                EatButton.interactable = true;
                Managers.Player.anim.Play("Idle");
            }

            livingRoom.SetActive(false);
            Kitchen.SetActive(false);
            WC.SetActive(true);
            BedRoom.SetActive(false);
            Supermarket.gameObject.SetActive(false);
            currentArrangementCanvas = WCArrangementCanvas;

            lastLoadedRoom = Rooms.WC;
            isInBedRoom = false;
            SaveLastRoom();

            DestroyZEf();
            Cancel();
            Loading.Interstitial = false;
   
                CanvasWC.SetActive(true);
            HudCanvas.SetActive(true);
        }

        if (!PlayerPrefs.HasKey("firstLaunch"))
        {
           
            MiniGameIconica.SetActive(false);
            CetkaIkonica.SetActive(false);
            
            PrstWc.SetActive(false);
            Kanta.SetActive(false);
            Tus.SetActive(false);
            Sundjer.SetActive(false);
        }
		else
		{
			ReklamaIkonicaWc.SetActive (true);
			Kanta.SetActive (true);
			Sundjer.SetActive (true);
		}


		Tus.SetActive (false);
    }
    public void goToBedRoom()
    {
        playPercentButton.SetActive(false);
        eatPercentButton.SetActive(false);
        wcPercentButton.SetActive(false);
        sleepPercentButton.SetActive(true);

        StopCoroutine("MopsKrece");
       
        StartCoroutine("Stop");
        AnimacijaSpavaca();

        ZvukKolajder.SetActive(false);
        PrstEat.SetActive(false);
        LivingRoom2.SetActive(false);
        adsUnity.ShowInterstitial("SpavacaLok");
        if (!InterStitial.activeInHierarchy)
        {
            adsUnity.ShowBanner();
        }
        Managers.Arrangement.ArrangementMode(false);

        soapCollider.SetActive(false);
        Character.transform.localScale = BadScale;
        if (Ui.OpenPanel)
        {
            ButonsMain.SetActive(false);
        }
        else
        {
            ButonsMain.SetActive(true);
        }
       
		SleepPotion.SetActive (false);
        DestroyZEf();
        Cancel();
        if (!PlayGuitar.isOpen && OpenPause == false)
        {
    
            DestroyZEf();
            Cancel();

            GlobalAudioSource.clip = NexTRoom;
            GlobalAudioSource.Play();
            WarderobeIcon.SetActive(false);
            if (!Managers.Player.wc.numberTwo)
            {

                Play.SetActive(false);
                Guitar.SetActive(false);
                if (Managers.Player.isAwake)
                {
                    if (!Managers.Arrangement.isActiveArrangment)
                    {
                        Character.SetActive(true);
                        ArrangeIcon.SetActive(true);
                    }
                    else
                    {

                        Character.SetActive(false);
                        ArrangeIcon.SetActive(false);
                    }
                  
                    DestroyZEf();
                    Cancel();



                }
                else if (!Managers.Player.isAwake)
                {

                    if (!Managers.Arrangement.isActiveArrangment)
                    {
                        Character.SetActive(true);
                        StartCoroutine(Waith(1));
                    }
                    else
                    {

                        Character.SetActive(false);
                        DestroyZEf();
                        Cancel();
                    }
                    ArrangeIcon.SetActive(false);

                }

                    HUD.SetActive(true);
                    playCollider.SetActive(true);
                    headCollider.SetActive(true);
                    eatCollider.SetActive(false);
                    Character.transform.position = CharacterBedRoomPostion;
                    Character.transform.rotation = Quaternion.Euler(CharacterBedRoomRotation);
                    livingRoom.SetActive(false);
                    Kitchen.SetActive(false);
                    WC.SetActive(false);
                    BedRoom.SetActive(true);
                    Supermarket.gameObject.SetActive(false);
                    currentArrangementCanvas = BedRoomArrangementCanvas;
                    lastLoadedRoom = Rooms.BedRoom;
                    isInBedRoom = true;
                    SaveLastRoom();

                    PlayButton.interactable = true;
                    SleepButton.interactable = false;
                    WcButton.interactable = true;
                    EatButton.interactable = true;

            }
            Loading.Interstitial = false;
        }

        if (!PlayerPrefs.HasKey("firstLaunch"))
        {
            Managers.Player.anim.Play("SpavacaIdleBudan");
            if (Managers.Player.sleep.value < 30 && Managers.Player.isAwake)
            {
                PrstSpavacaDugme.SetActive(true);
            }
            
			PrstWc.SetActive (false);
			PrstEat.SetActive (false);
            PrstSleep.SetActive(false);
            IkonicaReklamaSpavaca.SetActive(false);
            Managers.Player.anim.Play("SpavacaIdleBudan");
        }
		else
		{

            Managers.Player.anim.Play("SpavacaIdleBudan");
            IkonicaReklamaSpavaca.SetActive(true);

            CetkaSpavaca.SetActive(true);
            PrstSpavacaDugme.SetActive(false);
        }
    }




    public void AnimacijaSpavaca ()

	{


        if (!Managers.Player.isAwake && BedRoom.activeInHierarchy && Managers.Player.sleep.value < 95)
        {
            Managers.Player.anim.Play("SpavaSoba");
        }
        else if (!Managers.Player.isAwake && BedRoom.activeInHierarchy && Managers.Player.sleep.value > 95)
        {
            Managers.Player.anim.Play("sp lampa");
        }
        else if (Managers.Player.isAwake)
        {

            Managers.Player.anim.Play("SpavacaIdleBudan");
            StartCoroutine("PonovoPozovi");
        }

      

	}
    IEnumerator PonovoPozovi()
    {
        MikControl.udarac = true;
        yield return new WaitForSeconds(1f);
    }

	public void AnimacijaSpavacaSpava()
	{
		StartCoroutine ("Spava");
	}

	public void AnimacijaSpavacaBudanDugme()
	{
		StartCoroutine ("BudiSe");
	}


	IEnumerator Spava()
	{
		yield return new WaitForSeconds (0.2f);
		if (!Managers.Player.isAwake && BedRoom.activeInHierarchy && Managers.Player.sleep.value < 95) {
			Debug.Log ("Mrs");
			Managers.Player.anim.Play ("PocinjeDaSpava");
		} else if (!Managers.Player.isAwake && BedRoom.activeInHierarchy && Managers.Player.sleep.value >= 95) {
			Managers.Player.anim.Play ("sp lampa");
		} else if (Managers.Player.sleep.value > 15 && !Managers.Player.isAwake) {
			Managers.Player.anim.Play ("SpavaSoba");
		}
	}

	IEnumerator BudiSe()
	{
		yield return new WaitForSeconds (0.2f);
		if (Managers.Player.isAwake && BedRoom.activeInHierarchy&& Managers.Player.sleep.value <94)
		{
			if (Managers.Player.anim.GetCurrentAnimatorStateInfo (0).IsName ("SpavaSoba")) 
			{
				Managers.Player.anim.Play ("BudiSe");
			}
			else 
			{
				Debug.Log ("GdeSi1");
				Managers.Player.anim.Play ("SpavacaIdleBudan"); 
			}
		} else if (Managers.Player.sleep.value > 94 && !Managers.Player.isAwake)
		{
			Managers.Player.anim.Play ("sp lampa");
		}
	}

    public void goToSupermarket()
    {
        StartCoroutine("Stop");
        ZvukKolajder.SetActive(false);
        KujnaBiraj.SetActive(true);
        Managers.Player.anim.Play("Settings");
        adsUnity.HideBanner();
        LivingRoom2.SetActive(false);
        adsUnity.ShowInterstitial("SupermarketLok");
        Managers.Room.PlusPrst.SetActive(false);
        adsUnity.HideBanner();

        soapCollider.SetActive(false);
        GlobalAudioSource.clip = NexTRoom;
        GlobalAudioSource.Play();

		SleepPotion.SetActive (false);
        Character.transform.position = CharacterSuperMarketPosition;
        HUD.SetActive(false);
        livingRoom.SetActive(false);
        Kitchen.SetActive(false);
        WC.SetActive(false);
        BedRoom.SetActive(false);
        Supermarket.gameObject.SetActive(true);

        lastLoadedRoom = Rooms.Supermarket;
        isInBedRoom = false;
        SaveLastRoom();
     

        Loading.Interstitial = false;
		PlusPrst.SetActive (false);
        if (!PlayerPrefs.HasKey("firstLaunch"))
        {
            PlusPrst.SetActive(false);

        }
    
    }

	public void gotoSettings()
	{
        FloatIma = PlayerPrefs.GetString("imaFloatingIcon", "false");
        if (FloatIma.Equals("true"))
        {
            FloatNotifBar.SetActive(true);
        }
        else
        {
            FloatNotifBar.SetActive(false);
        }
        StartCoroutine("Stop");
        ZvukKolajder.SetActive(false);
        StartCoroutine("Sacekaj");
        Managers.Player.anim.Play("Arrangment");
        GlobalAudioSource.clip = NexTRoom;
        GlobalAudioSource.Play();
		Managers.Player.anim.Play("Settings");
		adsUnity.HideBanner();
        LivingRoom2.SetActive(false);
        Kitchen.SetActive(false);
        WC.SetActive(false);
        BedRoom.SetActive(false);
		Supermarket.gameObject.SetActive (false);
		SettingsSoba.SetActive (true);
		MiniGamesSoba.SetActive (false);
		ButonsMain.SetActive (false);
		Presvlacenje1.SetActive (false);
        lastLoadedRoom = Rooms.LivingRoom;
        Loading.Interstitial = false;
    }

	public void gotoMiniGames()
	{
        StartCoroutine("Stop");
        ZvukKolajder.SetActive(false);
        GlobalAudioSource.clip = NexTRoom;
        GlobalAudioSource.Play();
        adsUnity.HideBanner();
        LivingRoom2.SetActive(false);

        livingRoom.SetActive(false);
		Kitchen.SetActive(false);
		WC.SetActive(false);
		BedRoom.SetActive(false);
		Supermarket.gameObject.SetActive (false);
		SettingsSoba.SetActive (false);
		MiniGamesSoba.SetActive (true);
		RectTransform CR = GameObject.Find ("Content").GetComponent<RectTransform> ();
		CR.anchoredPosition = position;
		ButonsMain.SetActive (false);
		lastLoadedRoom = Rooms.MiniGames;
		Character.transform.localScale = CharacterPresvlacenjeScala;
		Character.transform.localPosition = CharacterPresvlacenjePos;
		Character.transform.localRotation = Quaternion.Euler (CharacterPresvlacenjeRot);
        Loading.Interstitial = false;
        Managers.Player.anim.Play("miniGame");
    }

	IEnumerator SobaGo()
	{
		yield return new WaitForSeconds (0.1f);
		goToPresvlacenje ();
	}

	public void IdiUSobuZaPresvlacenje()
	{
		StartCoroutine ("SobaGo");
	}
	public void goToPresvlacenje()
	{
        StartCoroutine("Stop");
        ZvukKolajder.SetActive(false);
        if (Managers.Player.isAwake) { 
		GlobalAudioSource.clip = NexTRoom;
		GlobalAudioSource.Play();
        adsUnity.HideBanner();
        LivingRoom2.SetActive(false);

        PresvlacenjeIkonica.SetActive(false);
        ButonsMain.SetActive(false);
        Presvlacenje1.SetActive(true);
        livingRoom.SetActive(false);
        Kitchen.SetActive(false);
        WC.SetActive(false);
        BedRoom.SetActive(false);
        Supermarket.gameObject.SetActive(false);
        Character.transform.localScale = CharacterPresvlacenjeScala;
        Character.transform.localPosition = CharacterPresvlacenjePos;
        Character.transform.localRotation = Quaternion.Euler(CharacterPresvlacenjeRot);
        Loading.Interstitial = false;
        lastLoadedRoom = Rooms.Presvlacenje;
        Managers.Player.anim.Play("IdlePresvlacenje");
    }
	}
    public void DestroyFoam()
    {
        if (!WC.activeInHierarchy)
        {

            Soap.KolkoBalonceta = 0;
            Sapunica1 = GameObject.FindGameObjectsWithTag("sope-sphere");
            foreach (GameObject balon in Sapunica1)
            {
                balon.GetComponent<MeshRenderer>().enabled = false;
                balon.GetComponent<SphereCollider>().enabled = false;
            }
            
        }
    }
    public void DestroyNaUdarac()
    {

        Soap.KolkoBalonceta = 0;
        Sapunica1 = GameObject.FindGameObjectsWithTag("sope-sphere");
        foreach (GameObject balon in Sapunica1)
        {
            balon.GetComponent<MeshRenderer>().enabled = false;
            balon.GetComponent<SphereCollider>().enabled = false;
        }
        
    }
    public IEnumerator Waith(float time)
    {

        
        yield return new WaitForSeconds(time);
        StartZ();
    }
    public void StartZ()
    {
        if (Managers.Player.isAwake || !BedRoom.activeInHierarchy)
        {
            Cancel();
        }
    }
    public void DestroyZEf()
	{
		GameObject[] Zzzzz = GameObject.FindGameObjectsWithTag ("ZZZ");
		if (Zzzzz!=null)
		{
			foreach (GameObject z in Zzzzz) {
				Destroy (z);
			}

		}
	}
    public void Cancel()
    {
        CancelInvoke();
    }

    void FixedUpdate()
    {
        DestroyFoam();
    }
    public void NextItem_func()
    {
        GlobalAudioSource.clip = NextItem;
        GlobalAudioSource.volume = 1f;
        GlobalAudioSource.Play();
    }
    public void Klik()
    {
        GlobalAudioSource.clip = Boing;
        GlobalAudioSource.volume = 1f;
        GlobalAudioSource.Play();
    }


    public void ButtonFunctions()
    {
        if (Input.GetKeyDown(KeyCode.Escape) && !Managers.Arrangement.isActiveArrangment && !Presvlacenje1.activeInHierarchy && !InterStitial.activeInHierarchy && !Supermarket.gameObject.activeInHierarchy && !Ui.OpenPanel && !Xylophone.IsOpenXyl && !Managers.Arrangement.BuyNowPanel.activeInHierarchy && !OdgledaoVideoPanel.activeInHierarchy && !Managers.Level.levelUpCanvas.activeInHierarchy && !SettingsSoba.activeInHierarchy && !MiniGamesSoba.activeInHierarchy)
        {
            OpenPause = true;
            Play.SetActive(false);
            ArrangeIcon.SetActive(false);

            WarderobeIcon.SetActive(false);
            Guitar.SetActive(false);
            MicObject.SetActive(false);
            Volume.SetActive(false);
            CoinsIcon.SetActive(false);
            Character.transform.position = PausePosition;
            PlayerPrefs.Save();
            Managers.Inventory.Save();
            QuitPanel.SetActive(true);
            MikControl.settingsOpen = true;
        }
        else if (Input.GetKeyDown(KeyCode.Escape) && InterStitial.activeInHierarchy)
        {
          
            StartCoroutine("CloseInterstitial1");
        }
        else if (Input.GetKeyDown(KeyCode.Escape) && Managers.Arrangement.isActiveArrangment)
        {
            StartCoroutine("ClosePresvlacenje");
            Debug.Log("MRSSS1");
        }
       
        else if (Input.GetKeyDown(KeyCode.Escape) && Managers.Room.Presvlacenje1.activeInHierarchy)
        {
            StartCoroutine("GoToLivingRoom1");
            Debug.Log("MRSSS");
        }
        else if (Input.GetKeyDown(KeyCode.Escape) && MiniGamesSoba.activeInHierarchy)
        {
            StartCoroutine("WaithMiniGames");
        }
        else if (Input.GetKeyDown(KeyCode.Escape) && SettingsSoba.activeInHierarchy)
        {
            StartCoroutine("WaithSettings");
        }
      
        else if (Supermarket.gameObject.activeInHierarchy && Input.GetKeyDown(KeyCode.Escape))
        {
            StartCoroutine(WaithSupermarket(0.2f));
        }
        else if (Ui.OpenPanel && Input.GetKeyDown(KeyCode.Escape))
        {
            StartCoroutine(WaithNovcici(0.3f));
        }
        else if (Input.GetKeyDown(KeyCode.Escape) && Managers.Arrangement.BuyNowPanel.activeInHierarchy)
        {
            StartCoroutine(CloseBuy(0.2f));
        }
        else if (Input.GetKeyDown(KeyCode.Escape) && OdgledaoVideoPanel.activeInHierarchy)
        {
            StartCoroutine(CloseNovcici(0.2f));
        }
        else if (Input.GetKeyDown(KeyCode.Escape) && Managers.Level.levelUpCanvas.activeInHierarchy)
        {
            StartCoroutine(CloseNovcici1(0.2f));
        }
        else if (Input.GetKeyDown(KeyCode.Escape) && rateMenu.activeInHierarchy)
        {
            StartCoroutine(CloseNovcici1(0.2f));
        }
        else if (Input.GetKeyDown(KeyCode.Escape))
        {
            StartCoroutine(gotoWCS(0.1f));
        }
    }

    IEnumerator CloseInterstitial1()
    {
        

        yield return new WaitForSeconds(0.2f);
        CloseInterStitial();
        mixer.SetFloat("MasterVolume", -3.2f);
        StopCoroutine("Cekaj");
        StartCoroutine("RestoreVolume");
    }
    IEnumerator RestoreVolume()
    {

        yield return new WaitForSeconds(0.2f);
        mixer.SetFloat("MasterVolume", -3.9f);
    }
    IEnumerator GoToLivingRoom1()
    {
        Debug.Log("OvajzaPresvlacenje");
        yield return new WaitForSeconds(0.2f);
        Presvlacenje1.SetActive(false);
        Managers.Arrangement.BuyNowPanel.SetActive(false);
        goToLivingRoom();
    }
    IEnumerator ClosePresvlacenje()
    {
        Debug.Log("OvajZaStvari");

        yield return new WaitForSeconds(0.2f);
        Managers.Arrangement.ArrangementMode(false);
        Managers.Arrangement.BuyNowPanel.SetActive(false);

       

    }

    IEnumerator CloseNovcici1(float time)
    {
        yield return new WaitForSeconds(0.2f);
        Managers.Level.levelUpCanvas.SetActive(false);

        GameObject.Find("GameManagers").SendMessage("ExitLevelUpSplash");
    }

    IEnumerator CloseNovcici(float time)
    {
        yield return new WaitForSeconds(0.2f);
        CloseVideoKraj();
    }

    IEnumerator CloseBuy(float time)
    {
        yield return new WaitForSeconds(0.2f);
        Managers.Arrangement.Close();
    }
    public void Quit()
    {
        PlayerPrefs.Save();
        Managers.Inventory.Save();

        Application.Quit();
    }
    IEnumerator WaithSettings()
    {
        yield return new WaitForSeconds(0.2f);
        Character.transform.position = CharacterLivingRoomPostion;
        goToLivingRoom();
        MikControl.settingsOpen = false;
    }
    IEnumerator WaithMiniGames()
    {
        yield return new WaitForSeconds(0.2f);
        Character.transform.position = CharacterLivingRoomPostion;
        goToLivingRoom();
        MikControl.settingsOpen = false;
    }
    public void NoQuit()
    {
        OpenPause = false;

        MikControl.settingsOpen = false;
        Managers.Arrangement.ArrangementMode(false);
        Managers.Wardrobe.WardrobeMode(false);
        if (livingRoom.activeInHierarchy)
        {

            goToLivingRoom();
        }
        else if (Kitchen.activeInHierarchy)
        {
            goToKitchen();
        }
        else if (WC.activeInHierarchy)
        {
            goToWC();
        }
        else if (BedRoom.activeInHierarchy)
        {
            goToBedRoom();
            WarderobeIcon.SetActive(false);
            Guitar.SetActive(false);
            Play.SetActive(false);

        }
        else if (Presvlacenje1.activeInHierarchy)
        {
            goToPresvlacenje();
        }
        else if (LivingRoom2.activeInHierarchy)
        {
            GoToLivingRoom2();
        }




        MicObject.SetActive(true);
        Volume.SetActive(true);
        CoinsIcon.SetActive(true);

        PlayerPrefs.Save();
        Managers.Inventory.Save();
        QuitPanel.SetActive(false);

    }

    IEnumerator WaithSupermarket(float time)
    {
        yield return new WaitForSeconds(time);
        goToKitchen();
    }

    IEnumerator gotoWCS(float time)
    {
        yield return new WaitForSeconds(time);
        goToWC();
    }

    IEnumerator WaithNovcici(float time)
    {

       
        yield return new WaitForSeconds(time);

        Ui.OpenPanel = false;
    }

    IEnumerator LoadLastRoom1(float time)
    {
        yield return new WaitForSeconds(time);
        LoadLastRoom();
        if (adsUnity.TestBanner)
        {
            InvokeRepeating("Baners", 0f, 16f);
        }
    }
    /// <summary>
    /// Offline, the three house banners take the ad banner's place, one at a time in turn.
    /// </summary>
    void Baners()
    {
        GameObject[] baners = { Baner1, Baner2, Baner3 };
        for (int i = 0; i < baners.Length; i++)
        {
            baners[i].SetActive(i == adsUnity.Banneri);
        }
        adsUnity.Banneri = (adsUnity.Banneri + 1) % baners.Length;
    }
    IEnumerator SminkanjeGo(float Vremence)
    {

        yield return new WaitForSeconds(0.3f);
        Managers.Arrangement.ArrangementMode(false);
        goToWC();
    }

    public void OdgledaoVideo()
    {
        OdgledaoVideoPanel.SetActive(true);
        mixer.SetFloat("MasterVolume", -80f);
#if UNITY_ANDROID
        if (!Application.isEditor)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("callFlurry_single", "Kovceg_Reward");
            }
        }
#endif
    }


    public void CloseVideoKraj()
    {
        StartCoroutine("Closer");
    }

    IEnumerator Closer()
    {
        yield return new WaitForSeconds(1.2f);

        mixer.SetFloat("MasterVolume", -3.2f);
        OdgledaoVideoPanel.SetActive(false);

        LoadLastRoom();

    }


    public void CloseSpavanje()
    {
        odgledaoNapitakSpavanje.SetActive(false);
        Managers.Room.mixer.SetFloat("MasterVolume", -3.9f);
        goToLivingRoom();
    }

    public Toggle _PushNotif;

    public string PushNotif;

    public Toggle _FloatNotif;

    public string FloatNotif;


    public void ToggleFloatNotif()
    {
        Managers.Room.GlobalAudioSource.clip = Managers.Room.Boing;
        Managers.Room.GlobalAudioSource.Play();
        if (!_FloatNotif.isOn)
        {
            FloatNotif = "true";
            PlayerPrefs.SetString("FloatNotif", "true");
        }



        else
        {
            FloatNotif = "false";
            PlayerPrefs.SetString("FloatNotif", "false");
        }




    }



    public void TogglePushNotif()
    {
        Managers.Room.GlobalAudioSource.clip = Managers.Room.Boing;
        Managers.Room.GlobalAudioSource.Play();
        if (!_PushNotif.isOn)
        {
            PushNotif = "true";
            PlayerPrefs.SetString("PushNotif", "true");
            FloatPermisison();
        }



        else
        {
            PushNotif = "false";
            PlayerPrefs.SetString("PushNotif", "false");
        }





    }
    public void FloatPermisison()
    {
#if UNITY_ANDROID
        if (!Application.isEditor)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("floatPermission", string.Empty);
            }
        }
#endif
    }


    IEnumerator Stop()
    {

        MikControl.udarac = true;
        yield return new WaitForSeconds(4);
        MikControl.udarac = false;
    }

    public void IdiNaNapitke()
    {
        StartCoroutine("SacekajNapitak");
    }

    IEnumerator SacekajNapitak()
    {
        StartCoroutine("Stop");

        KujnaBiraj.SetActive(true);
        Managers.Player.anim.Play("Settings");
        adsUnity.HideBanner();

        adsUnity.ShowInterstitial("SupermarketLok");

        adsUnity.HideBanner();

        soapCollider.SetActive(false);
		SleepPotion.SetActive (false);
        Character.transform.position = CharacterSuperMarketPosition;


        if (!PlayerPrefs.HasKey("firstLaunch"))
        {
            PlusPrst.SetActive(false);

        }

        Managers.FoodShelf.PrvoDirketno();

        Managers.Room.KujnaBiraj.SetActive(false);
        yield return new WaitForSeconds(0.2f);
        Managers.FoodShelf.Direktno();
        livingRoom.SetActive(false);
        Kitchen.SetActive(false);
        WC.SetActive(false);
        BedRoom.SetActive(false);
        LivingRoom2.SetActive(false);
        Supermarket.gameObject.SetActive(true);

        lastLoadedRoom = Rooms.Supermarket;
        HUD.SetActive(false);

        isInBedRoom = false;
        SaveLastRoom();
        Loading.Interstitial = false;
        PlusPrst.SetActive(false);
    }
}
