/*
 * Spawns one copy of CandySprite near the top-right corner at start. It sits one sprite width left
 * of the right screen edge and 1.4 sprite heights below the top.
 */
using UnityEngine;

public class CandySpriteScore : MonoBehaviour
{
    public Transform CandySprite;

    // Use this for initialization
    void Start()
    { 
        Vector2 topLeft = Camera.main.ScreenToWorldPoint(new Vector2(0, Screen.height));
      Instantiate(CandySprite, new Vector3(Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, 0, 0)).x - CandySprite.GetComponent<Renderer>().bounds.size.x * 1f, topLeft.y - CandySprite.GetComponent<Renderer>().bounds.size.y * 1.4f, 0), Quaternion.identity);
    }

    // Update is called once per frame
    void Update()
    {

    }


}
