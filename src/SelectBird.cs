/*
 * Bird choice button: on release it stores its parent's name as the chosen bird, plays its sound
 * and loads the game scene after a 0.7 second wait.
 */
using UnityEngine;
using System.Collections;

public class SelectBird : MonoBehaviour {
	
	private SpriteRenderer render;
	public Sprite normal;
	public Sprite pressed;

	// Use this for initialization
	void Start () {
		render = GetComponent<SpriteRenderer>();
	}
	
	void OnMouseDown () {
		render.sprite = pressed;
		
		}


	void OnMouseUpAsButton () {


		PlayerPrefs.SetString("izabranaPtica",transform.parent.name);
		StartCoroutine (LoadLevel ());
		GetComponent<AudioSource>().Play ();
	}

	void OnMouseUp () {
		
		
		render.sprite = normal;
	}
	
	IEnumerator LoadLevel() {
		yield return new WaitForSeconds(0.7f);
		Application.LoadLevel ("Scene");
	}



}
