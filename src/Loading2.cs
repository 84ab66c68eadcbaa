/*
 * Switches to portrait, hides the banner and sets the static flags, leaving the splash and loading
 * flags untouched. After 1.5 s it loads scene 12 asynchronously, hiding the banner before the wait
 * and again once the load has started.
 */
using UnityEngine;
using System.Collections;

public class Loading2 : MonoBehaviour {

	private bool focus = false;
	public static bool Interstitial;
	public static bool isFocus1;
	public static bool ShowSplash;
	public static bool ShowLoading;
	public static bool mase;

	public adsUnity status {get; private set;}

	void Awake()
	{
		isFocus1 = true;
		
		
		Screen.orientation = ScreenOrientation.Portrait;
		adsUnity.HideBanner ();
		Interstitial = true;
		mase = true;
	}


	void Start()
	{
		
		
		StartCoroutine( Waith(0f));
	}


	
	private IEnumerator Waith(float time)
	{
		adsUnity.HideBanner ();
		yield return new WaitForSeconds (1.5f);
		AsyncOperation async = Application.LoadLevelAsync (12);
		adsUnity.HideBanner ();
		yield return async;
	}
	
}
