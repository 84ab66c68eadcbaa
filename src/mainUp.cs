/*
 * Moves one upper spike like the side spikes, but in the plus MoveVector direction from its start,
 * with Retract snapping it back.
 */
using UnityEngine;

public class mainUp : MonoBehaviour {

	public bool Expand;
	public bool Retract;
	private bool work;
	
	private mainUp _mainUp;
	private float time;
	private Vector3 startPosition;
	public Vector3 MoveVector = Vector3.up;
	public float MoveRange = 2;
	public float MoveSpeed = 0.5f;
	
	// Use this for initialization
	void Start () {
		_mainUp = this;
		
		startPosition = _mainUp.transform.position;
		time = Time.timeSinceLevelLoad;
		
		
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Expand)
		{
			if(!work)
			{
				work = true;
				startPosition = _mainUp.transform.position;
				time = Time.timeSinceLevelLoad;
			}
			
			_mainUp.transform.position=startPosition + MoveVector*(MoveRange*Mathf.Sin((Time.timeSinceLevelLoad-time)*MoveSpeed));
		}
		
		// This test takes sin of the raw elapsed time, so it passes 0.98 at about 1.37 s; with the
		// defaults the spike is then near sin(0.685) × 2, about 1.27 units out.
		if(Mathf.Sin((Time.timeSinceLevelLoad-time))>0.98f)
		{
			Expand = false;
			work = false;		
		}
		
		
		// As on the side spikes, Retract also ends the expansion.
		if(Retract)
			{
				Expand = false;
				if(!work)
				{
					work = true;
					time = Time.timeSinceLevelLoad;
				}
				
				Retract = false;
				work = false;
				_mainUp.transform.position = startPosition;
			}
	}
}
