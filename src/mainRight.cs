/*
 * Moves one right-side spike. Setting Expand records the current position and time, and each frame
 * then places the spike at startPosition minus MoveVector times MoveRange times sin(elapsed ×
 * MoveSpeed). Setting Retract cancels the motion and snaps it back to the recorded start.
 */
using UnityEngine;

public class mainRight : MonoBehaviour {

	public bool Expand;
	public bool Retract;
	private bool work;
	
	private mainRight _mainRight;
	private float time;
	private Vector3 startPosition;
	public Vector3 MoveVector = Vector3.up;
	public float MoveRange = 2;
	public float MoveSpeed = 0.5f;
	
	// Use this for initialization
	void Start () {
		_mainRight = this;
		
		startPosition = _mainRight.transform.position;
		time = Time.timeSinceLevelLoad;
		
		
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Expand)
		{
			if(!work)
			{
				work = true;
				// The start is taken again at each expansion, so Retract returns the spike to
				// where the latest one began.
				startPosition = _mainRight.transform.position;
				time = Time.timeSinceLevelLoad;
			}
			
			// With MoveSpeed 0.5 and MoveRange 2, sin passes 0.97 after about 2.65 s, when the
			// spike is about 1.94 units out.
			_mainRight.transform.position=startPosition - MoveVector*(MoveRange*Mathf.Sin((Time.timeSinceLevelLoad-time)*MoveSpeed));
		}
		
		// Stops once the spike is out 97% of MoveRange.
		if(Mathf.Sin((Time.timeSinceLevelLoad-time)*MoveSpeed) > 0.97f)
		{
			Expand = false;
			work = false;		
		}
		
		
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
			_mainRight.transform.position = startPosition;
		}
	}
}
