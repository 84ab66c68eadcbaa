/*
 * While DragFood.vucemHranu is set and the left button is pressed or held, turns lookingObj toward
 * the mouse on the z = 92 plane each LateUpdate. The press frame and the hold frames do the same
 * work.
 */
using UnityEngine;

public class Rotateaj : MonoBehaviour
{
    public Transform lookingObj;
    public Vector3 LookingMouse;
    private Vector3 vektor;
    // Use this for initialization
    void Start()
    {
        vektor = Vector3.zero;
    }

    void LateUpdate()
    {
        if (DragFood.vucemHranu)
        {
            if (Input.GetMouseButtonDown(0))
            {
                // Below 95 eat it faces the point 100 units along the mouse ray. From 95 up it
                // takes the point 150 units along and negates x and y, so it faces the mirrored
                // spot.
                if (Managers.Player.eat.value < 95)
                {
                    LookingMouse = Camera.main.ScreenPointToRay(Input.mousePosition).GetPoint(100);

                    lookingObj.LookAt(new Vector3(LookingMouse.x, LookingMouse.y, 92));
                }
                else
                {
                    LookingMouse = Camera.main.ScreenPointToRay(Input.mousePosition).GetPoint(150);

                    lookingObj.LookAt(new Vector3(-LookingMouse.x, -LookingMouse.y, 92));
                }
            }
            else if (Input.GetMouseButton(0))
            {
                if (Managers.Player.eat.value < 95)
                {
                    LookingMouse = Camera.main.ScreenPointToRay(Input.mousePosition).GetPoint(100);

                    lookingObj.LookAt(new Vector3(LookingMouse.x, LookingMouse.y, 92));
                }
                else
                {
                    LookingMouse = Camera.main.ScreenPointToRay(Input.mousePosition).GetPoint(150);

                    lookingObj.LookAt(new Vector3(-LookingMouse.x, -LookingMouse.y, 92));
                }
            }
        }
    }
}
