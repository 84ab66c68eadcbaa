/*
 * Candy shop page drawn with IMGUI each frame. It shows a MENU box, a button with the stored candy
 * count, six candy image buttons stacked down the screen and a back button to the main menu.
 * Escape returns to the Shop scene instead.
 */
using UnityEngine;
using UnityEngine.Purchasing;

public class ShopMenu : MonoBehaviour {
	
	
	private GUISkin skin;
	public Texture2D Candy;
	public Texture2D back;
	public Texture2D back_button;
	
	private bool kupljen1;
	private bool kupljen2;
	private bool kupljen3;
	private bool kupljen4;
	private bool kupljen5;





	// Use this for initialization
	void Start () {
		// Only a stored 1 counts as bought; a missing key reads as 0 and gives false.
		kupljen1 = PlayerPrefs.GetInt ("kupljen1", 0) == 1;
		kupljen2 = PlayerPrefs.GetInt ("kupljen2", 0) == 1;




		skin = Resources.Load("GameOverSkin") as GUISkin;
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown("escape")) 
			Application.LoadLevel ("Shop");   
		
	}
	
	
	public static void LoadAllInformation ()
	{
		
	
		
	}
	void OnGUI () {
		
		GUI.skin = skin;
		
		// The box is a fixed 390 by 770 pixels, centred, from 7 percent of the height, whatever
		// the resolution.
		GUI.Box (new Rect (Screen.width * 0.5f - 195,
		                   Screen.height * 0.07f ,390, 770), "MENU");
		
		
		// Starting at 60 percent of the width minus 150, this button overlaps the right part of
		// the candy button in the same row.
		Rect Cndsmes = new Rect(Screen.width*0.6f-150,
		                              Screen.height*0.2f-70,
		                              300,70);
		if (GUI.Button(Cndsmes, ""+PlayerPrefs.GetInt("scoreCandy", 0))) {
			
		}
		
		
		
		Rect ImaBuyboard = new Rect(Screen.width*0.5f-150,
		                            Screen.height*0.2f-70,
		                            300,70);
		
		if (GUI.Button(ImaBuyboard, Candy)) {
			
		}
		
		// Rows are 300 by 70, centred, with tops at 20 to 70 percent of the height minus 70, so on
		// a 1920 high screen they are 192 pixels apart.
		Rect Newbirmes = new Rect(Screen.width*0.5f-150,
		                              Screen.height*0.3f-70,
		                              300,70);
		
		if (GUI.Button(Newbirmes, Candy)) {
			
		}
		
		Rect Bucksmes = new Rect(Screen.width*0.5f-150,
		                              Screen.height*0.4f-70,
		                              300,70);
		
		if (GUI.Button (Bucksmes, Candy)) {
			
			
		}
		
		
		Rect CoolieMes = new Rect(Screen.width*0.5f-150,
		                              Screen.height*0.5f-70,
		                              300,70);
		
		if (GUI.Button (CoolieMes, Candy)) {
			
			
		}
		
		Rect KupiMes = new Rect(Screen.width*0.5f-150,
		                              Screen.height*0.6f-70,
		                              300,70);
		
		if (GUI.Button (KupiMes, Candy)) {
			
			
		}
		
		Rect SaMesecom = new Rect(Screen.width*0.5f-150,
		                               Screen.height*0.7f-70,
		                               300,70);
		
		if (GUI.Button (SaMesecom, Candy)) {
			
			
		}
		
		Rect Back = new Rect (Screen.width * 0.5f - 75,
		                      Screen.height * 0.85f - 70,150, 70);
		if (GUI.Button (Back,back_button)) {
			
			Application.LoadLevel ("MainMenu");
		}






	}
}
