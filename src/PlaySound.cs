using UnityEngine;

public class PlaySound : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	void OnTriggerEnter2D(Collider2D collider) {
		
		if (collider.tag == "Player") {
			
			
			// A random pitch between 0.8 and 1.2 keeps repeated pickups from sounding identical.
			GetComponent<AudioSource>().pitch = Random.Range(0.8F,1.2F);
			GetComponent<AudioSource>().Play();
			
			
		}
		
		
		
		
	}
}
