/*
 * Turns a one-finger swipe into a launch and a curving push on this object's Rigidbody.
 * DetectSwipe must be called from elsewhere each frame. On touch begin it spawns a trail at the
 * world start point; on move it drags the trail and records the start-to-touch angle. On touch end
 * it measures the swipe, sets swipeDirection and, if the swipe reaches minSwipeLength, calls
 * ShootBall for an impulse. Update then uses the middle and last recorded angles to add a sideways
 * relative force for swingDuration seconds.
 */
using System;
using System.Collections;
using UnityEngine;

public class MoveeRigidBody : MonoBehaviour
{
	Vector2 firstPressPos;
	Vector2 midPressPos;
	Vector2 secondPressPos;
	Vector2 currentSwipe;

	public enum Swipe
	{
		Up ,
		Down ,
		Left ,
		Right ,
		None ,
		UpLeft ,
		UpRight ,
		DownLeft ,
		DownRight ,
	};

	/// <summary>
	/// Static, so every instance shares one value; it becomes None when no touch is present or a
	/// swipe is too short.
	/// </summary>
	public static Swipe swipeDirection;

	float startTime;

	Vector3 startPos;
	Vector3 midPos;
	Vector3 endPos;

	public bool up;

	GameObject trail;

	public float minSwipeLength = 200f;
	public float tweakFactor = 0.5f;

	ArrayList allAngles;

	Vector3 forceFinal=new Vector3(0,0,0);
	float swingFactor=100;
	float speedFinal;
	float eventTime;
	float swingDuration=1f;
	float midAngle;
	float finalAngle;
	bool swingActivate;

	Vector3 force;
	float speed;

	void Start()
	{
		GetComponent<Rigidbody>().velocity = Vector3.zero;
		allAngles = new ArrayList ();
		swingActivate = false;
		force = Vector3.zero;
		speed = 0;
	}

	void Update()
	{				
		if (swingActivate)
		{
			if (finalAngle < 0)
			{
				if (midAngle > 0)
				{
					if (Time.time - eventTime < swingDuration)
						GetComponent<Rigidbody>().AddRelativeForce(-swingFactor, 0, 0);
				}

				// Example for a negative final angle: midAngle -30 and finalAngle -45 give |final|
				// - |mid| = 15 > 10, so +swingFactor is added each frame until swingDuration
				// passes. A positive midAngle also adds -swingFactor through the check above.
				if (Mathf.Abs(midAngle) - Mathf.Abs(finalAngle) > 10)
				{
					if (Time.time - eventTime < swingDuration)
						GetComponent<Rigidbody>().AddRelativeForce(-swingFactor, 0, 0);
				}
				else if (Mathf.Abs(finalAngle) - Mathf.Abs(midAngle) > 10)
				{
					if (Time.time - eventTime < swingDuration)
						GetComponent<Rigidbody>().AddRelativeForce(swingFactor, 0, 0);
				}
			}
			else if (finalAngle >= 0)
			{
				if (midAngle < 0)
				{
					if (Time.time - eventTime < swingDuration)
						GetComponent<Rigidbody>().AddRelativeForce(swingFactor, 0, 0);
				}
				else
				{
					if (finalAngle - midAngle > 10)
					{
						if (Time.time - eventTime < swingDuration)
							GetComponent<Rigidbody>().AddRelativeForce(-swingFactor, 0, 0);
					}
					else if (midAngle - finalAngle > 10)
					{
						if (Time.time - eventTime < swingDuration)
							GetComponent<Rigidbody>().AddRelativeForce(swingFactor, 0, 0);
					}
				}
			}
		}
	}

	public void DetectSwipe()
	{				
		if (Input.touches.Length > 0)
		{
			Touch t = Input.GetTouch (0);

			// TOUCH BEGIN
			if ( t.phase == TouchPhase.Began && trail == null ){

				startTime = Time.time;
				allAngles.Clear();

				firstPressPos = new Vector2 ( t.position.x, t.position.y );

                startPos.x = firstPressPos.x;
				startPos.y = firstPressPos.y;
				startPos.z = transform.position.z - Camera.main.transform.position.z;
				startPos = Camera.main.ScreenToWorldPoint ( startPos ) ;

                trail = Instantiate(Resources.Load("DottedContinuousTrail"), startPos, Quaternion.identity) as GameObject;
			}

			// TOUCH MOVE
			if ( t.phase == TouchPhase.Moved && trail != null ){

				midPressPos = new Vector2 ( t.position.x, t.position.y );
				
				midPos.x = midPressPos.x;
				midPos.y = midPressPos.y;
				midPos.z = transform.position.z - Camera.main.transform.position.z;
				midPos = Camera.main.ScreenToWorldPoint ( midPos ) ;

				trail.transform.position = midPos;

				// ANGLE
				float diffx1 = midPos.x - startPos.x;
				float diffy1 = midPos.y - startPos.y;
				Vector2 diff1 = new Vector2(diffx1, diffy1);

				// Atan ignores the sign pair of dx and dy, so the angle lies in -90..90: dx = 2,
				// dy = 2 and dx = -2, dy = -2 both give 45.
				var angle1 = Mathf.Atan(diff1.y/diff1.x)*Mathf.Rad2Deg;
				allAngles.Add(angle1);
			}

			// TOUCH ENDED
			if ( t.phase == TouchPhase.Ended && trail != null ){

				Destroy (trail);

				secondPressPos = new Vector2 ( t.position.x, t.position.y );

				endPos.x = secondPressPos.x;
				endPos.y = secondPressPos.y;
				endPos.z = transform.position.z - Camera.main.transform.position.z;
				endPos = Camera.main.ScreenToWorldPoint ( endPos ) ;

				float diffx2 = endPos.x- startPos.x;
				float diffy2 = endPos.y - startPos.y;
				Vector2 diff2 = new Vector2(diffx2, diffy2);

				float swipeDistance=Mathf.Sqrt(Mathf.Pow(diff2.x,2)+Mathf.Pow(diff2.y,2));

				float angle2 = Mathf.Atan(diff2.y/diff2.x)*Mathf.Rad2Deg;

				float swipeTime=Time.time-startTime;

				speed=(swipeDistance/ swipeTime);  

				force = endPos-startPos;
				force.z=force.magnitude;
				// Worked example: a world displacement of (3, 4, 0) over 0.5 s sets z to 5, then
				// dividing gives (6, 8, 10); speed is 5 / 0.5 = 10.
				force/= (Time.time - startTime);


				bool prolaziTest=false;

                currentSwipe = new Vector3( secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y );

				// minSwipeLength is compared with the screen-pixel swipe, not the world one.
				if (currentSwipe.magnitude < minSwipeLength)
				{
					swipeDirection = Swipe.None;
					return;
				}

				currentSwipe.Normalize();
				prolaziTest = true;


				// Swipe left 
				if (currentSwipe.x < 0 && currentSwipe.y > -tweakFactor && currentSwipe.y < tweakFactor)
				{
					swipeDirection = Swipe.Left;
				}

				// Swipe right 
				else if (currentSwipe.x > 0 && currentSwipe.y > -tweakFactor && currentSwipe.y < tweakFactor)
				{
					swipeDirection = Swipe.Right;
				}

                if (prolaziTest)
                {
                    eventTime = Time.time;
                    swingActivate = true;

                    forceFinal = force * 1.5f;
                    speedFinal = speed;

                    // The middle and last angles recorded during Moved events drive the swing in
                    // Update.
                    midAngle = (float)allAngles[(allAngles.Count) / 2];
                    finalAngle = (float)allAngles[allAngles.Count - 1];

                    ShootBall();
                }

			}
		}else{

			swipeDirection = Swipe.None;

		}

	}

	public void ShootBall(){
		// Speed is reshaped: 10 becomes 3.6, 5 becomes 3 and 2 becomes 5, while values between 2
		// and 3 stay as they are. Continuing the example above, force (6, 8, 10) is capped to (6,
		// 3, 5), giving an impulse of (21.6, 10.8, 18).
		if (speed >= 3){
			if (speed >= 6){speed=3.6f;}
			else{speed=speed*0.6f;}
		}
		else if (speed <= 2){speed=speed/0.4f;} 

		if (force.z >= 5){force.z = 5;}
		if (force.y >= 3){force.y = 3;}

		GetComponent<Rigidbody>().AddRelativeForce(force*speed, ForceMode.Impulse);

		StartCoroutine("ReturnBall");
	}	
}
