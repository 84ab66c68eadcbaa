/*
 * Pans this transform horizontally from touch swipes. Each frame Update eases x toward
 * cameraTarget_X, and SwipeMouseUp sets that target from how far the first touch has moved as a
 * share of screen width. If no mouse-button press comes for over 5 s, CanMove turns false, and
 * BackToCentar then clears the swipe state and moves the object toward target. CanClick is false
 * while a touch moves and true when it ends. The target is held to ±24 every frame and to ±18 when
 * a touch ends.
 */
using UnityEngine;

public class Swipe4 : MonoBehaviour
{
    public float minSwipeLength = 2f;
    private float kolikoEkranaJeScenaSiroka = 1.2f;
    private float kolikoWPJeScenaSiroka = 22f;

    public static Swipe1 swipeDirection;
    private float fingerStart;
    private float fingerEnd;
    private float CurrentSwipe;

    public Transform target;

    private float cameraTarget_X;
    private float cameraTarget_Last_X;
    private float fingerStart_X;
    private float nextX;
    private float swipedFraction;
	public static float Razlika;
    private bool phaseDrag;
    private float Timer = 0f;

    public static bool CanClick;
    public static bool CanMove;

    public enum Swipe1
    {
        None,
        Up,
        Down,
        Left,
        Right
    };

    // Use this for initialization
    void Start()
    {
        cameraTarget_X = transform.position.x;

        cameraTarget_Last_X = cameraTarget_X;
        nextX = 0;
    }

    // Update is called once per frame
    void Update()
    {
        // Closes 3% of the gap per frame; example: at x 10 with target 0, the next x is 9.7.
        nextX = transform.position.x - (transform.position.x - cameraTarget_X) * 0.03f;
        transform.position = new Vector3(nextX, transform.position.y, transform.position.z);
        SwipeMouseUp();
        if (CanMove == false)
        {
            BackToCentar();
		}
		// GetMouseButtonDown is true only on the press frame, so holding the button still lets the
		// 5 s timer run.
		if (!Input.GetMouseButtonDown(0))
        {
            Timer += Time.deltaTime;
            if (Timer > 5f)
            {
                CanMove = false;
                Debug.Log("ProsloPetSekunde");
                Timer = 0f;
            }
        }
        else
        {
            Timer = 0;
            CanMove = true;
        }
        cameraTarget_X = Mathf.Clamp(cameraTarget_X, -24f, 24f);
	}

	private void BackToCentar()
    {
        cameraTarget_X = transform.position.x;
        cameraTarget_Last_X = transform.position.x;
        nextX = 0;
        fingerStart_X = 0;
        phaseDrag = false;
        // Moves toward target at 20 world units per second, overriding the eased x for this frame.
        float step = 20 * Time.deltaTime;
        transform.position = Vector3.MoveTowards(transform.position, target.position, step);
    }

    public void SwipeMouseUp()
    {
        if (Input.touches.Length > 0)
        {
            Touch t = Input.GetTouch(0);
            if (t.phase == TouchPhase.Began)
            {
	            CanMove = true;
                cameraTarget_Last_X = transform.position.x;

                nextX = 0;

                fingerStart_X = Input.mousePosition.x;
            }

            if (t.phase == TouchPhase.Moved)
            {
				CanClick = false;
	            Debug.Log("KRECESE");
                fingerEnd = Input.mousePosition.x;
                
				CurrentSwipe = fingerEnd - fingerStart_X;
				 float SwipeLength = Mathf.Abs(CurrentSwipe);

				// With the default of 2 pixels, tinier moves leave the target unchanged.
				if (SwipeLength < minSwipeLength)
                {
                    swipeDirection = Swipe1.None;
                    return;
                }

                if (CurrentSwipe < 0)
                {
					// swipedFraction is the fraction of screen width swiped, and a full width pans 22 × 1.2 =
					// 26.4 units. Example: swiping left by half the screen moves the target 13.2
					// to the left of where the camera stood when the touch began.
					swipedFraction = (fingerStart_X - fingerEnd) / Screen.width;
					cameraTarget_X = cameraTarget_Last_X - kolikoWPJeScenaSiroka * kolikoEkranaJeScenaSiroka * swipedFraction;
                }
                else if (CurrentSwipe > 0)
                {
					// Here fingerEnd is larger, so swipedFraction is negative and the target moves
					// right; example: a quarter-screen swipe right adds 6.6.
					swipedFraction = (fingerStart_X - fingerEnd) / Screen.width;
					cameraTarget_X = cameraTarget_Last_X - kolikoWPJeScenaSiroka * kolikoEkranaJeScenaSiroka * swipedFraction;
                }
            }

            if (t.phase != TouchPhase.Moved)
            {
                swipeDirection = Swipe1.None;
            }
            if (t.phase == TouchPhase.Stationary)
            {
                swipeDirection = Swipe1.None;
                // A resting finger pins the target to the current x, so easing stops.
                cameraTarget_X = transform.position.x;
			
            }

            if (t.phase == TouchPhase.Ended)
            {
		
	            CanClick = true;
                swipeDirection = Swipe1.None;
                // A finished touch pulls the target to ±18, tighter than the ±24 clamp in Update.
                if (cameraTarget_X < -18f)
                {
	
					cameraTarget_X = -18f;
                }
                if (cameraTarget_X > 18f)
                {
					cameraTarget_X = 18f;
                }
            }
        }
    }
}
