/*
 * Lays out 23 spikes along the top of the screen in the same centre-out pattern as the bottom row.
 * They are kept in static spikes_up under spikeParent, and this object's Animator speed follows
 * the score.
 */
using UnityEngine;

public class initU : MonoBehaviour {

    public Transform spike;
    public GameObject spikeParent;
 
    public static Transform[] spikes_up;


	// Use this for initialization
	void Start () {
        Vector2 topCorner = new Vector2(0, Screen.height);
        Vector2 worldTopCorner = Camera.main.ScreenToWorldPoint(topCorner);
        spikes_up = new Transform[25];




		// Each spike's y is the top edge minus 0.85 of its height; index 0 is centred and the loop
		// adds left-right pairs.
		spikes_up [0] = (Transform) Instantiate(spike,new Vector3(Camera.main.ScreenToWorldPoint( new Vector3(Screen.width/2f,0,0)).x,worldTopCorner.y-spike.GetComponent<Renderer>().bounds.size.y * 0.85f,0), Quaternion.identity);
			spikes_up [0].parent = spikeParent.transform;
            
			for (int i = 1; i < 12; i++)         
		{
				
			spikes_up[i*2] = (Transform) Instantiate(spike, new Vector3(Camera.main.ScreenToWorldPoint( new Vector3(Screen.width/2f,0,0)).x - i * 1.2f * spike.GetComponent<Renderer>().bounds.size.x,worldTopCorner.y - spike.GetComponent<Renderer>().bounds.size.y * 0.85f ,0), Quaternion.identity);
			spikes_up [i*2].parent = spikeParent.transform;
				
			spikes_up[i*2+1] = (Transform) Instantiate(spike, new Vector3(Camera.main.ScreenToWorldPoint( new Vector3(Screen.width/2f,0,0)).x+ i * 1.2f * spike.GetComponent<Renderer>().bounds.size.x,worldTopCorner.y - spike.GetComponent<Renderer>().bounds.size.y * 0.85f ,0), Quaternion.identity);
			spikes_up [i*2+1].parent = spikeParent.transform;
        }

        



	}
	
	// Update is called once per frame
	void Update () {
      // Speed is (score + 1) × 0.1: 0.1 at no points, normal speed at 9.
      GetComponent<Animator>().speed=(Score.score+1f)*0.1f;
	}
}
