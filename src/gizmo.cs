/*
 * Lets the player drag this object along x and remembers where it was left. Start restores local x
 * from the PlayerPrefs key "SkalaX1", with -24.8 as the default. A press plays "zoom" and records
 * the grab offset, and a drag keeps world x within -20..-17. Release plays "unzoom" and stores
 * local x one second later.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(BoxCollider))]
public class gizmo : MonoBehaviour
{
    private Vector3 screenPoint;
    private Vector3 offset;
    private float savedX = -24.8f;
    public bool IsDragable = true;


    public void Start()
    {
        savedX = PlayerPrefs.GetFloat("SkalaX1", -24.8f);
        gameObject.transform.localPosition = new Vector3(savedX, gameObject.transform.localPosition.y, gameObject.transform.localPosition.z);

    }

    void OnMouseDown()
    {
        if (IsDragable)
        {
            screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
            gameObject.GetComponent<Animator>().Play("zoom");
			// Mouse x is negated, and the object's own y and z are used as screen y and depth, as
			// in OnMouseDrag. The offset therefore cancels at the grab point, and the object does
			// not jump on the first drag frame.
			offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(-Input.mousePosition.x, gameObject.transform.position.y, gameObject.transform.position.z));
        }
    }

    void OnMouseDrag()
    {
        if (IsDragable)
        {
			Vector3 cursorPoint = new Vector3(-Input.mousePosition.x, gameObject.transform.position.y, gameObject.transform.position.z);
            gameObject.GetComponent<Animator>().Play("zoom");
            Vector3 cursorPosition = Camera.main.ScreenToWorldPoint(cursorPoint) + offset;
            // World x is clamped here, but PamtiPoziciju saves local x, so the two agree only when
            // the parent adds no offset or scale.
            cursorPosition.x = Mathf.Clamp(cursorPosition.x, -20, -17);
            transform.position = cursorPosition;
        }
    }

    private void OnMouseUp()
    {
        gameObject.GetComponent<Animator>().Play("unzoom");

        StartCoroutine("PamtiPoziciju");
    }

    /// <summary>
    /// Here the value is set without PlayerPrefs.Save, so it reaches disk when Unity next writes
    /// prefs, such as on a normal quit.
    /// </summary>
    public IEnumerator PamtiPoziciju()
    {
        yield return new WaitForSeconds(1f);
        savedX = gameObject.transform.localPosition.x;
        PlayerPrefs.SetFloat("SkalaX1", savedX);
    }
}
