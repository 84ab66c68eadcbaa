/*
 * Runs a tic-tac-toe board against a random opponent. Each of the nine tap handlers puts the X
 * sprite on its cell, marks the cell taken and gives up the turn. It then lists the free cells
 * with PickPlace and starts the Pick1 coroutine, which after short delays picks one free cell at
 * random, draws an O there through NacrtajOx and gives the turn back. Cell state lives in the nine
 * Pozicija fields, the turn flag blocks taps while the O is pending, and freeCells is shared
 * between these calls until Pick1 empties it.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using System.Linq;

[Serializable]
public class GamexPlayer{
	
	public Image panel;
	public Text text;
	public Button button;
}
[Serializable]
public class PlayerColor{
	
	public Color panelColor;
	public Color textColor;
}

public class Gamex : MonoBehaviour {

	/// <summary>
	/// Cell chosen for the O, 1 to 9; 0 means no cell, and NacrtajOx sets it back to 0 after
	/// drawing.
	/// </summary>
	private int Number;
	public Sprite x;
	public Sprite o;
	/// <summary>
	/// True while the player may tap; a tap sets it false, and only drawing an O sets it true
	/// again.
	/// </summary>
	public bool turn;

	public Image Image1;
	public Image Image2;
	public Image Image3;
	public Image Image4;
	public Image Image5;
	public Image Image6;
	public Image Image7;
	public Image Image8;
	public Image Image9;

	/// <summary>
	/// Cell occupancy for cells 1 to 9: 0 is free, 1 holds a mark, with no record of whether it is
	/// an X or an O.
	/// </summary>
	public int Pozicija1;
	public int Pozicija2;
	public int Pozicija3;
	public int Pozicija4;
	public int Pozicija5;
	public int Pozicija6;
	public int Pozicija7;
	public int Pozicija8;
	public int Pozicija9;

	public int Mesto;

	int[] Izaberi;

	/// <summary>
	/// PickPlace only appends to this list, so it lists the right cells only because Pick1 clears
	/// it after each O.
	/// </summary>
	List<int> freeCells = new List<int> ();

	void Start () {

		Pozicija1 = 0;
		Pozicija2 = 0;
		Pozicija3 = 0;
		Pozicija4 = 0;
		Pozicija5 = 0;
		Pozicija6 = 0;
		Pozicija7 = 0;
		Pozicija8 = 0;
		Pozicija9 = 0;

		turn = true;
				
	}
	
	void Update () {
	
	}


	public void TapX1 () {

		if (turn == true && Pozicija1 == 0) {
			Image1.sprite = x;
			turn = false;
			Pozicija1 = 1;

			// The cell is marked before PickPlace, so it is left out of the free list; the other
			// eight handlers do the same for their own cell.
			PickPlace();
			StartCoroutine ("Pick1");


		}

		
	}

	public void TapX2 (){
		
		if (turn == true && Pozicija2 == 0) {
			Image2.sprite = x;
			turn = false;
			Pozicija2 = 1;

			PickPlace();
			StartCoroutine ("Pick1");

		}
		
	}

	public void TapX3 (){
		
		if (turn == true && Pozicija3 == 0) {
			Image3.sprite = x;
			turn = false;
			Pozicija3 = 1;

			PickPlace();
			StartCoroutine ("Pick1");



		}
		
	}


	public void TapX4 (){
		
		if (turn == true && Pozicija4 == 0) {
			Image4.sprite = x;
			turn = false;
			Pozicija4 = 1;

			PickPlace();
			StartCoroutine ("Pick1");



		}
		
	}

	public void TapX5 (){
		
		if (turn == true && Pozicija5 == 0) {
			Image5.sprite = x;
			turn = false;
			Pozicija5 = 1;

			PickPlace();
			StartCoroutine ("Pick1");



		}
		
	}

	public void TapX6 (){
		
		if (turn == true && Pozicija6 == 0) {
			Image6.sprite = x;
			turn = false;
			Pozicija6 = 1;

			PickPlace();
			StartCoroutine ("Pick1");




		}
		
	}
	public void TapX7 (){
		
		if (turn == true && Pozicija7 == 0) {
			Image7.sprite = x;
			turn = false;
			Pozicija7 = 1;

			PickPlace();
			StartCoroutine ("Pick1");

		}
		
	}
	public void TapX8 (){
		
		if (turn == true && Pozicija8 == 0) {
			Image8.sprite = x;
			turn = false;
			Pozicija8 = 1;

			PickPlace();
			StartCoroutine ("Pick1");




		}
		
	}
	public void TapX9 (){
		
		if (turn == true && Pozicija9 == 0) {
			Image9.sprite = x;
			turn = false;
			Pozicija9 = 1;

			PickPlace();
			StartCoroutine ("Pick1");




		}
		
	}




	


	public void StvoriO(){

		if (turn == true) {




		}

	}
	


	public void PickPlace(){

		// The numbers (1-9) of the empty cells are collected.
		Izaberi = new int[] {Pozicija1, Pozicija2, Pozicija3, Pozicija4, Pozicija5, Pozicija6, Pozicija7, Pozicija8, Pozicija9};

		for (int i = 0; i < Izaberi.Length; i++) {


			if (Izaberi.ElementAt(i) <= 0){

				// Index i stands for cell i + 1; with X on 5 and O on 1 the list becomes 2, 3, 4,
				// 6, 7, 8, 9.
				freeCells.Add (i + 1);
			}

		}

		
	}
	void IzaberiIzNiz(){ 

		// One of the empty cells at random; with none left Number is 0 and no O is placed.
		Number = freeCells.ElementAtOrDefault (UnityEngine.Random.Range (0, freeCells.Count));
	
	}

	IEnumerator BirajPoziciju(){

		PickPlace ();

		yield return new WaitForSeconds (0.1f);
		

		yield return new WaitForSeconds (0.1f);	

	
	}

	/// <summary>
	/// Loads the scene at build index 8.
	/// </summary>
	public void Nazad () {

		Application.LoadLevel (8);

	}




	IEnumerator Pick1(){

		// About half a second passes in all before the O appears; turn stays false meanwhile, so
		// taps are ignored.
		yield return new WaitForSeconds (0.3f);

		IzaberiIzNiz();

		yield return new WaitForSeconds (0.2f);
		NacrtajOx();

		// Clearing after the draw keeps the cells from this round out of the next PickPlace
		// result.
		freeCells.Clear();
	

	}
	public void NacrtajOx(){
		

		// Each branch draws the O on one cell, marks it taken and returns the turn; when Number is
		// 0 no branch runs, so turn stays false and later taps do nothing.
		if (Number == 1) {
			Image1.sprite = o;
			turn = true;
			Number = 0;
			Pozicija1 = 1;

			
			
		}
		if (Number == 2) {
			Image2.sprite = o;
			turn = true;
			Number = 0;
			Pozicija2 = 1;

			
		}
		if (Number == 3) {
			Image3.sprite = o;
			turn = true;
			Number = 0;
			Pozicija3 = 1;

			

		}
		if (Number == 4) {
			Image4.sprite = o;
			turn = true;
			Number = 0;
			Pozicija4 = 1;


		}
		if (Number == 5) {
			Image5.sprite = o;
			turn = true;
			Number = 0;
			Pozicija5 = 1;

			
		}
		if (Number == 6) {
			Image6.sprite = o;
			turn = true;
			Number = 0;
			Pozicija6 = 1;


		}
		if (Number == 7) {
			Image7.sprite = o;
			turn = true;
			Number = 0;
			Pozicija7 = 1;


		}
		if (Number == 8) {
			Image8.sprite = o;
			turn = true;
			Number = 0;
			Pozicija8 = 1;
			

		}
		if (Number == 9) {
			Image9.sprite = o;
			turn = true;
			Number = 0;
			Pozicija9 = 1;


		}

		
	}

}
