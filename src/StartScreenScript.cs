/*
 * Shows a start prompt and holds the Player body still by zeroing its gravity. On Space or a mouse
 * click it hides the prompt and sets gravity to 1.
 */
using UnityEngine;

public class StartScreenScript : MonoBehaviour {

	public Transform DialogObject;

	/// <summary>
	/// Static, so the prompt only appears on the first load of this scene in a session.
	/// </summary>
	private static bool sawOnce = false;

	// Use this for initialization
	void Start () {
		if (!sawOnce) {
			GetComponent<SpriteRenderer>().enabled=true;
			GameObject spaceship = GameObject.FindGameObjectWithTag("Player");
			spaceship.GetComponent<Rigidbody2D>().gravityScale = 0;
		}
	}
	
	// Update is called once per frame
	void Update () {
		GameObject spaceship = GameObject.FindGameObjectWithTag("Player");

       
		bool showingGameOverScreen = false;
		
		if(!showingGameOverScreen && spaceship != null && spaceship.GetComponent<Rigidbody2D>().gravityScale == 0) {
			showingGameOverScreen = true;
		}
		if(showingGameOverScreen) {
			if (Input.GetKeyDown (KeyCode.Space)||Input.GetMouseButtonDown(0)) {
				GetComponent<SpriteRenderer>().enabled=false;
				sawOnce = true;
				spaceship.GetComponent<Rigidbody2D>().gravityScale =1;
			}
		}
		
	}
}
