/*
 * On wake it switches to portrait, hides the banner and sets the static flags, marking a splash
 * when the loaded scene index is 0 and a loading screen otherwise. Start then waits 1.5 s and
 * loads scene 1 asynchronously.
 */
using UnityEngine;
using System.Collections;

public class Loading : MonoBehaviour {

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
	if (Application.loadedLevel == 0) {
			ShowSplash = true;
			ShowLoading = false;
		} else {
			ShowSplash = false;
			ShowLoading = true;
			
		}
	}


	void Start()
	{


		StartCoroutine( Waith(0f));
	}
		


	private IEnumerator Waith(float time)
	{
		yield return new WaitForSeconds (1.5f);
		AsyncOperation async = Application.LoadLevelAsync (1);
		yield return async;
	}

}
