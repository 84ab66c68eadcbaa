/*
 * Runs the same startup as Loading: portrait, banner hidden, and static flags set with splash for
 * scene index 0 and loading otherwise. It then loads scene 1 asynchronously after 1.5 s, with
 * LoadBar filling in the meantime.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Loading1 : MonoBehaviour {

    public Image LoadBar;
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

    private void Update()
    {
        // fillAmount is clamped to 1, so the bar is full after about one second, before the load
        // starts.
        LoadBar.fillAmount += Time.deltaTime;
    }



    private IEnumerator Waith(float time)
	{
		yield return new WaitForSeconds (1.5f);
		AsyncOperation async = Application.LoadLevelAsync (1);
		yield return async;
	}

}
