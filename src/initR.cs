/*
 * Places 11 spikes in a column at the right screen edge, kept in static spikes_right under
 * spikeParent.
 */
using UnityEngine;

public class initR: MonoBehaviour {

    public Transform spike;
    public GameObject spikeParent;
   	public GameObject spiketest;


	public static Transform[] spikes_right;

	
	public mainRight pScript;      


	void Start () {
		spikes_right=new Transform[11];
		Vector2 topCorner = new Vector2(Screen.width, 0);
		Vector2 worldTopCorner = Camera.main.ScreenToWorldPoint(topCorner);
        
       

		for (int i = 0; i < 11; i++) {
		
			spikes_right [i] = (Transform) Instantiate (spike,new Vector3(2.21f,0.56f+i*spike.GetComponent<Renderer>().bounds.size.y,0), Quaternion.identity);
			spikes_right [i].parent = spikeParent.transform;
			// Replaces the spawn position: x sits a fifth of a width past the right edge, and y
			// uses the same -3.4 base and 1.3 height step as the left column, so the columns line
			// up.
			spikes_right [i].position = new Vector3(worldTopCorner.x + spike.GetComponent<Renderer>().bounds.size.x * 0.2f,
		                                       i* spike.GetComponent<Renderer>().bounds.size.y * 1.3f - 3.4f,0);
		}

		
		
	
		
	
       

	
	}
	



	// Update is called once per frame
    void Update () {
        
	}

}
