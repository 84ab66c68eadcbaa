/*
 * Widens this object's local x scale once at start, based on the main camera's aspect ratio.
 */
using UnityEngine;

public class _ResizeSprite : MonoBehaviour
{
    private void Start()
    {
        Resize();
    }

    private void Resize()
    {
        // An aspect between 0.58 and 0.64 widens x by 1.15, and above 0.72 by 1.25; at 0.6, an x
        // scale of 2 becomes 2.3. Other aspects, including exactly 0.58, leave the scale as it is.
        if (Camera.main.aspect < 0.58f)
        {
        }
        else if (Camera.main.aspect < 0.64f && Camera.main.aspect > 0.58f)
        {
            transform.localScale = new Vector2(transform.localScale.x * 1.15f, transform.localScale.y);
        }
        else if (Camera.main.aspect > 0.72f)
        {
            transform.localScale = new Vector2(transform.localScale.x * 1.25f, transform.localScale.y);
        }
        else
        {
        }


    }
}
