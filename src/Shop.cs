using UnityEngine;

public class Shop : MonoBehaviour {

	private GUISkin skin;
	public Texture2D back_button;
	
	// Use this for initialization
	void Start () {
		skin = Resources.Load("ShopSkin") as GUISkin;
		
	}
	
	void OnGUI () {
		
		
		GUI.skin = skin;
		
		// A 900x140 button centred at a quarter of the screen height. Its size is in pixels and
		// does not scale.
		Rect Bsmes = new Rect (Screen.width * 0.5f - 450,
		                       Screen.height * 0.25f - 70,900, 140);
		if (GUI.Button (Bsmes, "Candies")) {
			
			
			Application.LoadLevel ("ShopMenu");
		}
		
		Rect Back = new Rect (Screen.width * 0.5f - 75,
		                      Screen.height * 0.7f - 70,150, 140);
		if (GUI.Button (Back,back_button)) {
			
			Application.LoadLevel ("MainMenu");
		}
		
		
	}
	
	void Update ()
	{
		
		
		// GetKeyDown fires once per press, so a key still held from the page before does not
		// leave this one too.
		if (Input.GetKeyDown("escape")) 
			Application.LoadLevel ("MainMenu");   
		
	}
}
