/*
 * Shows or hides the Stroka material by its alpha: opaque when the WC need is below 10,
 * transparent above 80, and unchanged in between.
 */
using System.Collections;
using UnityEngine;

public class StrokaTekstura : MonoBehaviour
{
    public Material Stroka;

    // Start is called before the first frame update
    void Start()
    {

    }

    void Update()
    {
        // A new coroutine starts every frame, and each one checks the need 0.5 s later.
        StartCoroutine(StrokaTest(0.5f));
    }

    IEnumerator StrokaTest(float Time)
    {
        yield return new WaitForSeconds(Time);
        if (Managers.Player.wc.value < 10)
        {
            // The colour is taken from this object's own material, and only its alpha is replaced
            // before it is written to Stroka.
            Color c = GetComponent<Renderer>().material.color;
            c.a = 1f;
            Stroka.color = c;
        }
        else if (Managers.Player.wc.value > 80)
        {
            Color c = GetComponent<Renderer>().material.color;
            c.a = 0f;
            Stroka.color = c;
        }
    }
}
