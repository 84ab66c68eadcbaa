/*
 * While food is dragged (DragFood.vucemHranu), slides the main texture of materijal to follow the
 * mouse, clamped to a small range that widens once eat reaches 95. When no button is down, or on
 * release, the offset goes back to (0, 0) and promeniVucem clears the shared flag 0.3 s later;
 * OnDisable does both at once. Rotatelevo runs the same steps with x mirrored.
 */
using System.Collections; 
using UnityEngine;

public class Rotatedesno : MonoBehaviour
{
    public Transform lookingObj;
    public Vector3 LookingMouse;
    private Vector3 vektor;
    public Material materijal;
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
                if (Managers.Player.eat.value < 95)
                {
                    LookingMouse = Camera.main.ScreenPointToRay(Input.mousePosition).GetPoint(10);

                    // Worked x: a ray point at x = 1 gives 0.05, clamped to 0.00111, plus
                    // 0.09218267 is 0.0933, clamped to 0.03. A point at x = -4 gives -0.2, clamped
                    // to -0.13, plus the shift is -0.0378. The y result is negated, so a higher
                    // pointer moves the offset down.
                    float _x1 = Mathf.Clamp(LookingMouse.x / 20,-0.13f, 0.00111f);
                    float _y1 = (LookingMouse.y / 20);
                    float _x = Mathf.Clamp(_x1 + 0.09218267f, -0.13f, 0.03f);
                   
                    float _y = Mathf.Clamp(-(_y1 + 0.0065f), -0.05111f,0.07f);
                    materijal.SetTextureOffset("_MainTex", new Vector2(_x, _y));
                }
                else
                {
                    LookingMouse = Camera.main.ScreenPointToRay(Input.mousePosition).GetPoint(10);

                    float _x1 = Mathf.Clamp(LookingMouse.x / 20, -0.14f, 0.00411f);
                    float _y1 = (LookingMouse.y / 20);
                    float _x = Mathf.Clamp(_x1 + 0.09218267f, -0.14f, 0.06f);
                    float _y = Mathf.Clamp(-(_y1 + 0.0065f), -0.12111f, 0.1f);
                    materijal.SetTextureOffset("_MainTex", new Vector2(_x, _y));
                }
            }
            else if (Input.GetMouseButton(0))
            {
                if (Managers.Player.eat.value < 95)
                {
                    LookingMouse = Camera.main.ScreenPointToRay(Input.mousePosition).GetPoint(10);

                    float _x1 = Mathf.Clamp(LookingMouse.x / 20, -0.13f, 0.00111f);
                    float _y1 = (LookingMouse.y / 20);
                    float _x = Mathf.Clamp(_x1 + 0.09218267f, -0.13f, 0.03f);
                    float _y = Mathf.Clamp(-(_y1 + 0.0065f), -0.05111f, 0.07f);
                    materijal.SetTextureOffset("_MainTex", new Vector2(_x, _y));
                }
                else
                {
                    // While the button is held at 95 or more eat, the point is taken 25 units
                    // along the ray instead of 10.
                    LookingMouse = Camera.main.ScreenPointToRay(Input.mousePosition).GetPoint(25);

                    float _x1 = Mathf.Clamp(LookingMouse.x  / 20, -0.14f, 0.00411f);
                    float _y1 = (LookingMouse.y  / 20);
                    float _x = Mathf.Clamp(_x1 + 0.09218267f, -0.14f, 0.06f);
                    float _y = Mathf.Clamp(-(_y1 + 0.0065f), -0.12111f, 0.1f);
                    materijal.SetTextureOffset("_MainTex", new Vector2(_x, _y));
                }
            }
            else
            {
                // While the flag is set and no button is down, each frame resets the offset and
                // starts another promeniVucem, until the first of them clears the flag.
                materijal.SetTextureOffset("_MainTex", new Vector2(0, 0));
                 StartCoroutine(promeniVucem());
            }
        }
        // Release is handled whether or not the flag is set.
        if (Input.GetMouseButtonUp(0))
        {
            materijal.SetTextureOffset("_MainTex", new Vector2(0, 0));
            StartCoroutine(promeniVucem());
        }

       
    }
    /// <summary>
    /// A pending run clears DragFood.vucemHranu even if a new drag set it again within the 0.3 s.
    /// </summary>
    IEnumerator promeniVucem()
    {
        yield return new WaitForSeconds(0.3f);
            DragFood.vucemHranu = false;
        
    }
    private void OnDisable()
    {
        // Resets at once, without the 0.3 s delay.
        materijal.SetTextureOffset("_MainTex", new Vector2(0, 0));
        DragFood.vucemHranu = false;
    }

}
