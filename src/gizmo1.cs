/*
 * Lets the player drag this object along x and keeps its position between sessions. Start restores
 * local x from the PlayerPrefs key "SkalaX2", with 32.2 as the default. A press plays "zoom" and
 * records the grab offset, and a drag keeps world x within 24..30. Release plays "unzoom" and
 * saves local x one second later, writing prefs to disk at once.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(BoxCollider))]
public class gizmo1 : MonoBehaviour
{
    private Vector3 screenPoint;
    private Vector3 offset;
    private float savedX = 32.2f;
    public bool IsDragable = true;


    public void Start()
    {
        savedX = PlayerPrefs.GetFloat("SkalaX2", 32.2f);
        gameObject.transform.localPosition = new Vector3(savedX, gameObject.transform.localPosition.y, gameObject.transform.localPosition.z);

    }

    void OnMouseDown()
    {
        if (IsDragable)
        {
            screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
            gameObject.GetComponent<Animator>().Play("zoom");
			// Uses the same negated mouse x, object y and object z as OnMouseDrag, so the offset
			// cancels at the grab point and the first drag frame leaves the object in place.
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
			// World x is limited to 24..30, while the stored and restored value is local x.
			cursorPosition.x = Mathf.Clamp(cursorPosition.x, 24, 30);
            transform.position = cursorPosition;
        }
    }

    private void OnMouseUp()
    {
        gameObject.GetComponent<Animator>().Play("unzoom");

        StartCoroutine("PamtiPoziciju");
    }

    /// <summary>
    /// The one-second wait lets the unzoom start before the position is read; PlayerPrefs.Save then
    /// writes it to disk immediately.
    /// </summary>
    public IEnumerator PamtiPoziciju()
    {
        yield return new WaitForSeconds(1f);
        savedX = gameObject.transform.localPosition.x;
        PlayerPrefs.SetFloat("SkalaX2", savedX);
        PlayerPrefs.Save();
    }
}
