/*
 * Uses the same swipe-and-return camera logic as cam_scroll, over a narrower scene. While CanMove
 * is set, the camera eases 3% per frame toward a target that swipes move. More than 5 s without a
 * press clears CanMove, and BackToCentar resets the drag state and moves toward target at 20 units
 * per second. The static CanClick and Razlika are shared with other scripts.
 */
using UnityEngine;

public class cam_scroll1 : MonoBehaviour
{
	private Vector2 fingerStart;
	private Vector2 fingerEnd;
	public float minSwipeLength = 2f;
	private float kolikoEkranaJeScenaSiroka = 1f;
	private float kolikoWPJeScenaSiroka = 30f;

	public Transform target;

	private float cameraTarget_X;
	private float cameraTarget_Last_X;
	private float fingerStart_X;
	private float nextX = 0;
	private float swipedFraction;

	public static float Razlika;
	private bool phaseDrag = false;
	private float Timer;
	public static bool CanClick;
	bool CanMove;

	void Start()
	{
		CanClick = true;
		cameraTarget_X = transform.position.x;
		cameraTarget_Last_X = cameraTarget_X;
		nextX = 0;
		phaseDrag = false;
	}
	void Update()
	{
        if (CanMove)
        {
           // From x 0 toward a target of 10, the camera moves to 0.3 and then 0.591; the speed
           // depends on frame rate.
           nextX = transform.position.x - (transform.position.x - cameraTarget_X) * 0.03f;
            transform.position = new Vector3(nextX, transform.position.y, transform.position.z); 
        }
		if (CanMove || Input.GetMouseButtonDown (0)) {
			Swipe ();
		} else {
			BackToCentar ();
		}
			if (!Input.GetMouseButtonDown (0)) {
			Timer += Time.deltaTime;
			if (Timer > 5) {
				CanMove = false;
				Debug.Log ("ProsloPetSekunde");
			}
		} else {
			Timer = 0;
			CanMove = true;
		}
        cameraTarget_X = Mathf.Clamp(cameraTarget_X, -24f, 24f);
    }
	void BackToCentar()
	{
		cameraTarget_X = transform.position.x;
		cameraTarget_Last_X = transform.position.x;
		nextX = 0;
		fingerStart_X = 0;
		phaseDrag = false;
		float move = 20 * Time.deltaTime;
		transform.position = Vector3.MoveTowards (transform.position, target.position, move);
	}
	void Swipe()
	{
		if(Input.GetMouseButtonDown(0)  && !phaseDrag)
		{
			phaseDrag = true;
			cameraTarget_Last_X = transform.position.x;
			nextX = 0f;
			fingerStart_X = Input.mousePosition.x;
		}

		if(phaseDrag)
		{
			Razlika = transform.position.x - cameraTarget_X;
			swipedFraction = (fingerStart_X - Input.mousePosition.x) / Screen.width;
			// Dragging left across half the screen width gives a fraction of 0.5 and moves the
			// target 15 units toward negative x.
			cameraTarget_X = cameraTarget_Last_X - kolikoWPJeScenaSiroka * kolikoEkranaJeScenaSiroka * swipedFraction;
			CanClick = false;
			Debug.Log (phaseDrag);
		}

		if(
			Input.GetMouseButtonUp(0) && phaseDrag
		)
		{
			phaseDrag = false;

			// On release the target is held within -20..20, while Update clamps it to -24..24
			// every frame.
			if (cameraTarget_X < -20)
				cameraTarget_X = -20;

			if (cameraTarget_X > 20)
				cameraTarget_X = 20;

			CanClick = true;
		}
	}
}
