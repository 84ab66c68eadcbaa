/*
 * Each LateUpdate, while both the eat collider and the kitchen are active, turns lookingObj toward
 * the mouse.
 */
using UnityEngine;

public class RotateEyes : MonoBehaviour
{
    public Transform lookingObj;
    public Vector3 LookingMouse;
    public Vector3 _startPosition;
    private Coroutine _returnToStart;
    public float retrunSpeed = 1.3f;
    public bool myState;
    public Vector3 originalrotation;
    public Quaternion StartPosition;

    void Start()
    {
    }

    void LateUpdate()
    {
        if (Managers.Room.eatCollider.activeInHierarchy)
        {
            if (Managers.Room.Kitchen.activeInHierarchy)
            {
                LookingMouse = Camera.main.ScreenPointToRay(Input.mousePosition).GetPoint(2);
                Vector3 newPos = new Vector3(LookingMouse.x*6, LookingMouse.y/12,32);
                // The target is the point 2 units along the camera ray through the mouse, with z
                // forced to 0.
                lookingObj.LookAt(new Vector3(LookingMouse.x, LookingMouse.y, 0));
            }
        }
    }
}
