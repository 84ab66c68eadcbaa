/*
 * Buy button on a locked bird tile; the parent tile's name is the bird index and picks the price.
 */
using UnityEngine;

public class SelectGFX : MonoBehaviour {
	
	public AudioClip NoCandies;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnMouseUpAsButton () {

		int candies =PlayerPrefs.GetInt("scoreCandy",0);
		int price=0;
		
		// A name outside 1 to 5 keeps a price of 0, so that purchase always succeeds.
		switch(transform.parent.name+""){
		
		
		case "1":
			price = 5;
			break;
		case "2":
			price = 30;
			break;
		case "3":
			price = 100;
			break;
		case "4":
			price = 120;
			break;
		case "5":
			price = 150;
			break;
		}
		
		if(candies>=price)  {
			GameObject init = GameObject.FindGameObjectWithTag("init");
			init.GetComponent<AudioSource>().Play ();
			
			PlayerPrefs.SetInt ("scoreCandy",candies-price);
			PlayerPrefs.SetInt ("Unlocked"+transform.parent.name,1);
			Debug.Log ("Unlocked"+transform.parent.name+"="+ PlayerPrefs.GetInt ("Unlocked"+transform.parent.name,0));
			
			
			
			// All six tiles are destroyed before the flag is set, so InitBuyNewBird draws a fresh
			// list with this bird unlocked rather than stacking tiles on the old ones.
			for (int i = 0; i < 6; i++) {
				Destroy(InitBuyNewBird.birds[i]);
			}
			InitBuyNewBird.osvezi=true;
			
		} else {
			GetComponent<Renderer>().material.color = Color.red;
			GetComponent<AudioSource> ().PlayOneShot (NoCandies);
			
		}
		Debug.Log ("trn"+transform.parent.name);
		
		
		
		
		
		
		
		
		
		
	}
}
