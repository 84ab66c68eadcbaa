/*
 * Bridges the game to native ad, reward-video and event-reporting code on Android by calling
 * methods on UnityPlayer.currentActivity, and skips every native call in the editor. One instance
 * survives scene loads and polls every 15 seconds for a reward video. The native side answers
 * through the IzAS_ methods, which set IMA_rewardVideo and deliver rewards by placement name.
 * Update turns that flag into which of NapitakReklama or NapitakPare is shown. Banner visibility
 * follows No_ads, which Purchaser also sets after the ad-removal purchase.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class adsUnity : MonoBehaviour
{
	bool Internet;
	/// <summary>
	/// Set true only by IzAS_statusRewardVideo and cleared before each availability query or video
	/// show, so it reflects the latest native answer.
	/// </summary>
	public static bool IMA_rewardVideo;
	public static bool Ima_Banner;

	public static bool TestBanner;
	public static int Banneri;
	public float Time;
	public float PressedTimeFloat;
	public float GeneralTime;
	/// <summary>
	/// A value of 0 allows banners; Purchaser sets it to 1 after the ad-removal purchase and saves
	/// it under no_ads.
	/// </summary>
	public static int No_ads;
	public static adsUnity Instance = null;
	// Use this for initialization
	void Awake()
	{
		// These statics are reset before the singleton check, so a duplicate's Awake rewrites them
		// too. The stored no_ads value wins, and the current value is only the fallback.
		Banneri = 0;
		TestBanner = false;
		No_ads = PlayerPrefs.GetInt("no_ads", No_ads);
		if (Instance == null)
		{
			Instance = this;
			DontDestroyOnLoad(gameObject);
		}

		else if (Instance != this)
		{
			Destroy(gameObject);
			return;
		}
		// Started by name so that TrebaDaUgasi can stop it by name, which StopCoroutine(string)
		// requires.
		StartCoroutine("ProveravajVideo");
	}
	public static void TrebaDaUgasi()
	{
		Instance.StopCoroutine("ProveravajVideo");
	}
	/// <summary>
	/// The first query comes 15 seconds after Awake and repeats every 15 seconds, but only while
	/// the wardrobe, the arrangement screen and the xylophone are all closed.
	/// </summary>
	IEnumerator ProveravajVideo()
	{
		while (true)
		{
			
			yield return new WaitForSeconds(15);
			
			if (!Managers.Wardrobe.isActiveWarderobe && !Managers.Arrangement.isActiveArrangment && !Xylophone.IsOpenXyl)
				
				{
					ImaLiVideoReward();
				}
		}

	}
	void TimeNow()
	{
		Time = DateTimeNowInMin();
		PlayerPrefs.SetFloat("TimeADS", Time);
	}
	#region Pritisnut
	void PressedTimeFunc()
	{

		PressedTimeFloat = PressedTime();
	}
	/// <summary>
	/// Both helpers return only the minute of the hour times 60, so minute 34 gives 2040 and the
	/// value restarts every hour.
	/// </summary>
	int DateTimeNowInMin()
	{
		return System.DateTime.Now.Minute * 60;
	}
	int PressedTime()
	{
		return System.DateTime.Now.Minute * 60;
	}
	#endregion
	#region zabrana
	/// <summary>
	/// Sends the purchase request to the object named Ads. The purchase completes later through
	/// ProcessPurchase, which sets No_ads itself.
	/// </summary>
	public void No_Ads()
	{
		GameObject.Find("Ads").SendMessage("BuyNonConsumable_5");
		No_ads = PlayerPrefs.GetInt("no_ads", No_ads);
	}


	public static void ShowInterstitial(string ReklamePozicija)
	{
		Debug.Log("Reklama");
		#region If trai
		// No interstitial is requested before the firstLaunch key exists.
		if (!PlayerPrefs.HasKey("firstLaunch"))
			return;
		#endregion
		if (!Application.isEditor)
		{
			
			using (AndroidJavaClass _class = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using (AndroidJavaObject ojc = _class.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				ojc.Call("Eclipse_Reklame", ReklamePozicija);
			}
		}
	}
	public static void ShowBanner()
	{

		// Any value other than 0 hides the banner instead of showing it.
		if (No_ads == 0)
			{
				
				


				if (!Application.isEditor)
				{
					using (AndroidJavaClass _class = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
					using (AndroidJavaObject ojc = _class.GetStatic<AndroidJavaObject>("currentActivity"))
					{
						ojc.Call("ShowBanner", string.Empty);
					}
				}
			}
			else
			{
				HideBanner();
			}
	}
	/// <summary>
	/// The string argument is ignored. This sets the Baner animator's parametar to 1, and
	/// BanerceGAsi plays nevidese and resets it to 0.
	/// </summary>
	public void Banerce(string BanerIma)
	{
		Managers.Room.Baner.SetInteger("parametar", 1);
	
		
	}
	
	public void BanerceGAsi(string GasiBaner)
	{
		Managers.Room.Baner.Play("nevidese");
		Managers.Room.Baner.SetInteger("parametar", 0);
	}


	public static void HideBanner()
	{
		
		if (!Application.isEditor)
		{
			
			using (AndroidJavaClass _class = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using (AndroidJavaObject ojc = _class.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				ojc.Call("HideBanner", string.Empty);
			}
		}
	}


	/// <summary>
	/// Runs only in scene 1 once firstLaunch exists. When sleep is at or below 40, the living room
	/// or bedroom is active and the xylophone is closed, NapitakReklama shows if a reward video is
	/// ready and NapitakPare shows otherwise. For example, sleep 40 with a video ready shows
	/// NapitakReklama, while sleep 41 hides both. Outside scene 1, or before firstLaunch exists,
	/// both objects are left as they are.
	/// </summary>
	void Update()
	{
		if (Application.loadedLevel == 1)

		{

			if (PlayerPrefs.HasKey("firstLaunch"))
			{
				if (Managers.Player.sleep.value <= 40)
				{
					if (Managers.Room.livingRoom.activeInHierarchy || Managers.Room.BedRoom.activeInHierarchy)
					{
						if (!Xylophone.IsOpenXyl)
						{
							if (IMA_rewardVideo)
							{
								Managers.Room.NapitakReklama.SetActive(true);
								Managers.Room.NapitakPare.SetActive(false);
							}
							else if (!IMA_rewardVideo)
							{
								Managers.Room.NapitakReklama.SetActive(false);
								Managers.Room.NapitakPare.SetActive(true);

							}
						}
						else if (Xylophone.IsOpenXyl)
						{
							Managers.Room.NapitakReklama.SetActive(false);
							Managers.Room.NapitakPare.SetActive(false);
						}
					}
					else
					{
						Managers.Room.NapitakReklama.SetActive(false);
						Managers.Room.NapitakPare.SetActive(false);
					}
				}
				else
				{
					Managers.Room.NapitakReklama.SetActive(false);
					Managers.Room.NapitakPare.SetActive(false);
				}
			}
		}
	}
	/// <summary>
	/// Clears the flag before asking, so without a native reply the video option stays hidden.
	/// </summary>
	public void ImaLiVideoReward()
	{
		IMA_rewardVideo = false;
		if (!Application.isEditor)
		{
			using (AndroidJavaClass _class = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using (AndroidJavaObject ojc = _class.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				ojc.Call("ImaLiVideoReward", string.Empty);
			}
		}

	}
	/// <summary>
	/// Clearing the flag here makes Update switch back to NapitakPare until the next positive
	/// availability reply.
	/// </summary>
	public static void ShowRewardVide0(string videoPozicija)
	{
		IMA_rewardVideo = false;
		Debug.Log("VideoShow");
		if (!Application.isEditor)
		{
			using (AndroidJavaClass _class = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using (AndroidJavaObject ojc = _class.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				ojc.Call("ShowRewardVide0", videoPozicija);
			}
		}
	}

	#endregion
	#region Flurry
	public void FlurryFunkcija(string str)
	{

		if (!Application.isEditor)
		{
			using (AndroidJavaClass _class = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using (AndroidJavaObject ojc = _class.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				ojc.Call("callFlurry", str);
			}
		}
	}

	


	/// <summary>
	/// These report only when GeneralTime exceeds 180, and this class never changes GeneralTime.
	/// The sent event is the label, then ***, then the scene index, e.g. EatButton***3 in scene 3.
	/// The printed text omits the *** in every method except ReklamaHapiness.
	/// </summary>
	public void ReklamaHapiness()
	{
		if (GeneralTime > 180)
		{
			FlurryFunkcija("HappynesButton***" + Application.loadedLevel.ToString());
			print("HappynesButton***" + Application.loadedLevel.ToString());
		}
	}
	public void ReklamaEat()
	{
		if (GeneralTime > 180)
		{
			FlurryFunkcija("EatButton***" + Application.loadedLevel.ToString());
			print("EatButton" + Application.loadedLevel.ToString());
		}
	}
	public void ReklamaWc()
	{
		if (GeneralTime > 180)
		{
			FlurryFunkcija("WCButton***" + Application.loadedLevel.ToString());
			print("WCButton" + Application.loadedLevel.ToString());
		}
	}
	public void ReklamaSleep()
	{
		if (GeneralTime > 180)
		{
			FlurryFunkcija("SleepButton***" + Application.loadedLevel.ToString());
			print("SleepButton" + Application.loadedLevel.ToString());
		}
	}
	public void ReklamaMiniGame1()
	{
		if (GeneralTime > 180)
		{
			FlurryFunkcija("MiniGame1n***" + Application.loadedLevel.ToString());
			print("MiniGame1" + Application.loadedLevel.ToString());
		}
	}
	public void ReklamaMiniGame2()
	{
		if (GeneralTime > 180)
		{
			FlurryFunkcija("MiniGame2***" + Application.loadedLevel.ToString());
			print("MiniGame2" + Application.loadedLevel.ToString());
		}
	}
	public void ReklamaMiniGame3()
	{
		if (GeneralTime > 180)
		{
			FlurryFunkcija("MiniGame3***" + Application.loadedLevel.ToString());
			print("Mini3" + Application.loadedLevel.ToString());
		}
	}
	public void ReklamaMiniGame4()
	{
		if (GeneralTime > 180)
		{
			FlurryFunkcija("MiniGame4***" + Application.loadedLevel.ToString());
			print("Mini4" + Application.loadedLevel.ToString());
		}
	}
	public void ReklamaMiniGame5()
	{
		if (GeneralTime > 180)
		{
			FlurryFunkcija("MiniGame5***" + Application.loadedLevel.ToString());
			print("Mini5" + Application.loadedLevel.ToString());
		}
	}

	#endregion
	#region KupovinaKeširaFree
	/// <summary>
	/// The names do not match the coins granted. These send BuyNonConsumable_1 to _4, which
	/// Purchaser credits with 1000, 12000, 35000 and 99000 coins.
	/// </summary>
	public void Buy1000()
	{
		GameObject.Find("Ads").SendMessage("BuyNonConsumable_1");
	}
	public void Buy2000()
	{
		GameObject.Find("Ads").SendMessage("BuyNonConsumable_2");
	}
	public void Buy4000()
	{
		GameObject.Find("Ads").SendMessage("BuyNonConsumable_3");
	}
	public void Buy5000()
	{
		GameObject.Find("Ads").SendMessage("BuyNonConsumable_4");
	}
	#endregion
	#region Zovi odavde
	/// <summary>
	/// The argument is ignored. The gift objects are shown only while the xylophone is closed and
	/// hidden otherwise.
	/// </summary>
	public void IzAS_statusRewardVideo(string test)
	{
		IMA_rewardVideo = true;
		
		if (!Xylophone.IsOpenXyl)
		{
			Managers.Room.Gift.SetActive(true);
			Managers.Room.Gift2.SetActive(true);
		}
		else if (Xylophone.IsOpenXyl)
		{
			Managers.Room.Gift.SetActive(false);
			Managers.Room.Gift2.SetActive(false);
		}
	}


	/// <summary>
	/// Dispatches the reward by placement name using case-sensitive matching. Most placements
	/// forward Odgledano to a scene object located with GameObject.Find. zaGameOver acts only in
	/// scene 8, and zaSpavanje refills sleep to 100 and syncs its slider and text. Any unmatched
	/// name falls through to the generic reward at the end.
	/// </summary>
	public void IzAS_OdgledaoVideo(string kojivideo)
	{
		if (kojivideo.Equals("zaGameOver"))
		{
			if (Application.loadedLevel == 8)
			{
				GameObject.Find("car").SendMessage("Odgledano");
				
			}
		}
		else if (kojivideo.Equals("zaSpavanje"))
		{
			Managers.Room.mixer.SetFloat("MasterVolume",-80f);
			Managers.Room.odgledaoNapitakSpavanje.SetActive(true);
			Managers.Player.sleep.value = 100;
			Managers.Player.sleep.slid.value = Managers.Player.sleep.value;
			Managers.Player.sleep.SetPercentageText();
			Managers.Room.Character.transform.position = Managers.Room.PausePosition;
			PlayerPrefs.Save();
		}
		else if (kojivideo.Equals("zaPles"))
		{
			GameObject.Find("Granica").SendMessage("Odgledano");
		}
		else if (kojivideo.Equals("DupliCoinsBirds"))
		{
			GameObject.Find("Dupli").SendMessage("Odgledano");
		}
		else if (kojivideo.Equals("NastaviBricks"))
		{
			GameObject.Find("MainCanvas").SendMessage("Odgledano");
		}
		else if (kojivideo.Equals("DupliCoins2048"))
		{
			GameObject.Find("GameManager").SendMessage("Odgledano");
		}
		else if (kojivideo.Equals("DupliCoinsDonut"))
		{
			GameObject.Find("PanelGlavni").SendMessage("Odgledano");
		}

		else if (kojivideo.Equals("DupliCoinsDrawLines"))
		{
			GameObject.Find("ManagerDriveLine").SendMessage("Odgledano");
		}
		
		else if (kojivideo.Equals("DupliCoinsBubbles"))
		{
			GameObject.Find("ShapesManager").SendMessage("Odgledano");
		}
		else if (kojivideo.Equals("DupliCoinsTapNJump"))
		{
			GameObject.Find("Canvas_ingameUI").SendMessage("Odgledano");
		}
		else if (kojivideo.Equals("DupliCoinsClocks"))
		{
			GameObject.Find("Canvas").SendMessage("Odgledano");
		}
		else if (kojivideo.Equals("DupliCoinsCircle"))
		{
			GameObject.Find("MainMenu").SendMessage("Odgledano");
		}
		


		else if (kojivideo.Equals("Kupljeno"))
		{
			
			
			Managers.Arrangement.IDEEEE();
			
		}
		else
		{
			// Generic reward: hides the gifts, parks the character, mutes the mixer, saves the
			// current coins and leaves the rest to Room.OdgledaoVideo.
			Managers.Room.Gift.SetActive(false);
			Managers.Room.Gift2.SetActive(false);
			
			Managers.Room.Character.transform.position = Managers.Room.PausePosition;
			Managers.Player.anim.Play("miniGame");
			Managers.Room.mixer.SetFloat("MasterVolume", -80f);
			PlayerPrefs.SetInt("coins",Managers.Coin.value);
			PlayerPrefs.Save();
			Managers.Room.OdgledaoVideo();
		}

	}
	#endregion
}
