/*
 * Lays out 23 spikes along the bottom of the screen under spikeParent, kept in static spikes_down,
 * and speeds this object's Animator with the score.
 */
using UnityEngine;

public class initD: MonoBehaviour {

	public Transform spike;
	public GameObject spikeParent;
	
	public static Transform[] spikes_down;
	
	// Use this for initialization
	void Start () {
		Vector2 bottomCorner = new Vector2(0, 0);
		Vector2 worldBottomCorner = Camera.main.ScreenToWorldPoint(bottomCorner);
		spikes_down = new Transform[25];
		
		
		// Spike 0 is centred, 1.6 units above the bottom edge plus about half its height.
		spikes_down [0] = (Transform) Instantiate(spike,new Vector3(Camera.main.ScreenToWorldPoint( new Vector3(Screen.width/2f,0,0)).x,worldBottomCorner.y+1.6f+spike.GetComponent<Renderer>().bounds.size.y *0.52f,0), Quaternion.identity);
		spikes_down [0].parent = spikeParent.transform;
		
		for (int i = 1; i < 12; i++)         
		{
			// Even slots go left and odd slots right, i times 1.2 spike widths from centre,
			// filling indices 2 to 23, so slots 1 and 24 stay null.
			spikes_down[i*2] = (Transform) Instantiate(spike, new Vector3(Camera.main.ScreenToWorldPoint( new Vector3(Screen.width/2f,0,0)).x - i * 1.2f * spike.GetComponent<Renderer>().bounds.size.x,worldBottomCorner.y + 1.6f +spike.GetComponent<Renderer>().bounds.size.y * 0.52f ,0), Quaternion.identity);
			spikes_down [i*2].parent = spikeParent.transform;
			
			spikes_down[i*2+1] = (Transform) Instantiate(spike, new Vector3(Camera.main.ScreenToWorldPoint( new Vector3(Screen.width/2f,0,0)).x+ i * 1.2f * spike.GetComponent<Renderer>().bounds.size.x,worldBottomCorner.y + 1.6f +spike.GetComponent<Renderer>().bounds.size.y * 0.52f ,0), Quaternion.identity);
			spikes_down [i*2+1].parent = spikeParent.transform;
		}
		
		
		
		
		
		
	}
	
	// Update is called once per frame
	void Update () {
		// Speed is (score + 1) × 0.1: 0.1 at no points, 1 at 9.
		GetComponent<Animator>().speed=(Score.score+1f)*0.1f;
	}
}
