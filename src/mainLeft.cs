using UnityEngine;

/// <summary>
/// Moves one left spike along MoveVector on a sine curve when Expand is set, and snaps it back to
/// its start when Retract is set.
/// </summary>
public class mainLeft : MonoBehaviour {

	//bool koji odredjuje promenu stanja igle
	public bool Expand;
	public bool Retract;
	private bool work;
	
	//razni parametri za kretanje igle
	private mainLeft _mainLeft;
	private float time;
	private Vector3 startPosition;
	public Vector3 MoveVector = Vector3.up;
	public float MoveRange = 2;
	public float MoveSpeed = 0.9f;
	


	// Use this for initialization
	void Start () {
		_mainLeft = this;
		
		startPosition = _mainLeft.transform.position;
		time = Time.timeSinceLevelLoad;
		

	}
	



	// Update is called once per frame
    void Update()
    {
        if (Expand)
        {
            if (!work)
            {
                work = true;
                // Start position and time are captured once per expansion, so the sine offset is
                // measured from where the spike stood.
                startPosition = _mainLeft.transform.position;
                time = Time.timeSinceLevelLoad;
            }

		    //matematika kretanja
            _mainLeft.transform.position=startPosition+MoveVector*(MoveRange*Mathf.Sin((Time.timeSinceLevelLoad-time)*MoveSpeed));
        }
		


		//rezim zaustavljanja
		if(Mathf.Sin((Time.timeSinceLevelLoad-time)*MoveSpeed) > 0.97f)
		{
			Expand = false;
			work = false;		
		}
		

	    //rezim vracanja
		if(Retract)
		{
			Expand = false;
			if(!work)
			{
				work = true;
				time = Time.timeSinceLevelLoad;
			}
			
			// Retract is handled in a single frame: the flags are cleared and the spike jumps
			// straight back.
			Retract = false;
			work = false;
			_mainLeft.transform.position = startPosition;
		}
	}
}
