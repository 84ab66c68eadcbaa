using UnityEngine;

public class splash : MonoBehaviour {
	// Use this for initialization
	void Start () 
	{
		// Stores a value of 5 under "intCount" before the main menu scene loads.
		PlayerPrefs.SetInt("intCount", 5);
		Application.LoadLevel("MainMenu");

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
