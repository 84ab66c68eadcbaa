using UnityEngine;
using System.Collections;

[RequireComponent(typeof(BoxCollider))]
public class gizmo1 : MonoBehaviour
{
    private Vector3 screenPoint1;
    private Vector3 offset1;
    private float ScaleX1 = 32.2f;
    public bool IsDragable = true;


    public void Start()
    {
        // Reads the saved x, default 32.2, to restore the item where the player left it.
        ScaleX1 = PlayerPrefs.GetFloat("SkalaX2", 32.2f);
        gameObject.transform.localPosition = new Vector3(ScaleX1, gameObject.transform.localPosition.y, gameObject.transform.localPosition.z);

    }

    void OnMouseDown()
    {
        if (IsDragable)
        {
            screenPoint1 = Camera.main.WorldToScreenPoint(gameObject.transform.position);
            gameObject.GetComponent<Animator>().Play("zoom");
			// Mouse x is negated, so the mirrored value sets the offset kept during the drag.
			offset1 = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(-Input.mousePosition.x, gameObject.transform.position.y, gameObject.transform.position.z));
        }
    }

    void OnMouseDrag()
    {
        if (IsDragable)
        {
			Vector3 cursorPoint = new Vector3(-Input.mousePosition.x, gameObject.transform.position.y, gameObject.transform.position.z);
            gameObject.GetComponent<Animator>().Play("zoom");
            Vector3 cursorPosition = Camera.main.ScreenToWorldPoint(cursorPoint) + offset1;
			// World x stays between 24 and 30 while dragging.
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
    /// Waits 1 s for the unzoom, stores local x and writes PlayerPrefs to disk.
    /// </summary>
    public IEnumerator PamtiPoziciju()
    {
        yield return new WaitForSeconds(1f);
        ScaleX1 = gameObject.transform.localPosition.x;
        PlayerPrefs.SetFloat("SkalaX2", ScaleX1);
        PlayerPrefs.Save();
    }
}
