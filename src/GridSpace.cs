/*
 * Handles a click on one grid button. If the controller allows a move, it plays the click sound,
 * writes the current side on the button, disables the button and ends the turn.
 */
using UnityEngine;

using UnityEngine.UI;

public class GridSpace : MonoBehaviour {
	//glavni fajl za x i o
	public Button button;
	public Text buttonText;

	public AudioSource zvukKlik;
	public AudioClip Muzika;
	
	private GameCont Gamecontroller;
	
	public void SetSpace(){

		if(Gamecontroller.playerMove)
		{
			zvukKlik.clip = Muzika;
			zvukKlik.Play();

			buttonText.text = Gamecontroller.GetPlayerSide();
			button.interactable = false;
			Gamecontroller.EndTurn();
		}
	}
	
	/// <summary>
	/// Must be called before SetSpace, which reads the controller with no null check.
	/// </summary>
	public void SetGameControllerReference(GameCont controller)
	{
		Gamecontroller = controller;
	}
}
