using UnityEngine;

public class ResetPrefs : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		Reset ();
	}
	
	/// <summary>
	/// Overwrites the candy count with 100 every time this object starts.
	/// </summary>
	void Reset(){
		PlayerPrefs.SetInt( "scoreCandy", 100);
	
	}
}
