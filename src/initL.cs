/*
 * Places 11 spikes in a column at the left screen edge, kept in static spikes_left under
 * spikeParent.
 */
using UnityEngine;

public class initL: MonoBehaviour {
	
	public Transform spike;
	public GameObject spikeParent;
	public GameObject spiketest;
	
	
	public static Transform[] spikes_left;
	
	
	public mainLeft pScript;      
	
	
	// Use this for initialization
	void Start () {
		spikes_left=new Transform[11];
		
		Vector2 bottomCorner = new Vector2(0, 0);
		Vector2 worldBottomCorner = Camera.main.ScreenToWorldPoint(bottomCorner);
		
		
		for (int i = 0; i < 11; i++) {
			
			spikes_left [i] = (Transform) Instantiate (spike,new Vector3(-1.7f,2-i*spike.GetComponent<Renderer>().bounds.size.y,0), Quaternion.identity);
			spikes_left [i].parent = spikeParent.transform;
			// Replaces the spawn position: x sits a fifth of a width past the left edge and y
			// steps 1.3 heights from -3.4, so with height 0.5 spike 10 is at 3.1.
			spikes_left [i].position = new Vector3(worldBottomCorner.x - spike.GetComponent<Renderer>().bounds.size.x * 0.2f,
			                                       i* spike.GetComponent<Renderer>().bounds.size.y * 1.3f - 3.4f,0);
		}
		
	}
	
	
	
	
	// Update is called once per frame
	void Update () {
		
	}
	
}
