/*
 * Opens a store page in the browser when released.
 */
using UnityEngine;

public class btnMoreGames : MonoBehaviour {


	void Start () {
	
	}
	
	void OnMouseUpAsButton () {
		Application.OpenURL("https://play.google.com/store/apps/developer?id=DorviBex");
		
	}
}
