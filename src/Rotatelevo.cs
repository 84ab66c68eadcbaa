/*
 * Runs Rotatedesno's texture-follow steps on materijal, but negates the x offset so the texture
 * moves the other way. The offset follows the mouse within clamps while DragFood.vucemHranu is
 * set. With no button down, or on release, it goes back to (0, 0) and the flag is cleared 0.3 s
 * later.
 */
using System.Collections;
using UnityEngine;

public class Rotatelevo : MonoBehaviour
{
    public Transform lookingObj;
    public Vector3 LookingMouse;
    public Material materijal;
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
                if (Managers.Player.eat.value < 95)
                {
                    LookingMouse = Camera.main.ScreenPointToRay(Input.mousePosition).GetPoint(10);

                    float _x1 = Mathf.Clamp(LookingMouse.x / 20, -0.13f, 0.00111f);
                    float _y1 = (LookingMouse.y / 20);
                    // This press branch lets x reach -0.15, where the hold branch stops at -0.13.
                    // Since _x1 is at least -0.13, the shift keeps _x at or above -0.0378, so
                    // neither lower bound is ever reached.
                    float _x = Mathf.Clamp(_x1 + 0.09218267f, -0.15f, 0.03f);

                    float _y = Mathf.Clamp(-(_y1 + 0.0065f), -0.05111f, 0.07f);
                    // x is negated after clamping: a point at x = 1 gives _x = 0.03 and an offset
                    // of -0.03.
                    materijal.SetTextureOffset("_MainTex", new Vector2(-1* _x, _y));
                }
                else
                {
                    // With 95 or more eat, both press and hold take the point 25 units along the
                    // ray.
                    LookingMouse = Camera.main.ScreenPointToRay(Input.mousePosition).GetPoint(25);

                    float _x1 = Mathf.Clamp(LookingMouse.x / 20, -0.14f, 0.00411f);
                    float _y1 = (LookingMouse.y / 20);
                    float _x = Mathf.Clamp(_x1 + 0.09218267f, -0.14f, 0.06f);
                    float _y = Mathf.Clamp(-(_y1 + 0.0065f), -0.12111f, 0.1f);
                    materijal.SetTextureOffset("_MainTex", new Vector2(-1* _x, _y));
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
                    materijal.SetTextureOffset("_MainTex", new Vector2(-1* _x, _y));
                }
                else
                {
                    LookingMouse = Camera.main.ScreenPointToRay(Input.mousePosition).GetPoint(25);

                    float _x1 = Mathf.Clamp(LookingMouse.x / 20, -0.14f, 0.00411f);
                    float _y1 = (LookingMouse.y / 20);
                    float _x = Mathf.Clamp(_x1 + 0.09218267f, -0.14f, 0.06f);
                    float _y = Mathf.Clamp(-(_y1 + 0.0065f), -0.12111f, 0.1f);
                    materijal.SetTextureOffset("_MainTex", new Vector2(-1* _x, _y));
                }
            }
            else
            {
                // While the flag is set and no button is down, every frame resets the offset and
                // starts one more promeniVucem until the flag clears.
                materijal.SetTextureOffset("_MainTex", new Vector2(0, 0));
                StartCoroutine(promeniVucem());
            }
           
        }
        if (Input.GetMouseButtonUp(0))
        {
            materijal.SetTextureOffset("_MainTex", new Vector2(0, 0));
            StartCoroutine(promeniVucem());
        }


    }
    /// <summary>
    /// The flag also gates Rotatedesno and Rotateaj, so clearing it stops all three from following
    /// the mouse.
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
