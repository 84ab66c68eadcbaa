/*
 * Spawns one CandyS at start, centred horizontally and one of its own heights below the top edge
 * of the view.
 */
using UnityEngine;


public class NofCandies : MonoBehaviour {

	public Transform CandyS;
	
	// Use this for initialization
	void Start () {
	
		Vector2 topCorner = new Vector2(0, Screen.height);
		Vector2 worldTopCorner = Camera.main.ScreenToWorldPoint(topCorner);
		
	
		Instantiate(CandyS,new Vector3(Camera.main.ScreenToWorldPoint( new Vector3(Screen.width/2,0,0)).x,worldTopCorner.y-CandyS.GetComponent<Renderer>().bounds.size.y * 1 ,0), Quaternion.identity);
	}
	

}
