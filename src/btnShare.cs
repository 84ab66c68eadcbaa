/*
 * Share button that plays a sound on press. On Android, release calls shareAPP2 with an empty
 * string on the current Unity activity through JNI; on other platforms it does nothing.
 */
using UnityEngine;

public class btnShare : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	void OnMouseUpAsButton () {
		if (Application.platform == RuntimePlatform.Android) {
			using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
				
			{	
				using(AndroidJavaObject activity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					var nativeActivity = new AndroidJavaClass ("com.birds.funcasualgames.UnityPlayerNativeActivity");
					
					activity.Call("shareAPP2","");
					nativeActivity.Dispose();
					
				}
			}
		}
		
	}
	
	void OnMouseDown () {
		GetComponent<AudioSource>().Play ();
		
	}
}
