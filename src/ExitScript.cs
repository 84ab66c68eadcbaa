using UnityEngine;
using UnityEngine.SceneManagement;

public class ExitScript : MonoBehaviour {
    SpriteRenderer render;
    public Sprite normal;
    public Sprite pressed;
    public bool BoolNo;

    void Start()
    {
        render = GetComponent<SpriteRenderer>();
    }

    void OnMouseDown()
    {
        GetComponent<AudioSource>().Play();
        render.sprite = pressed;
    }
    void OnMouseUp()
    {
        
        render.sprite = normal;
    }

        /// <summary>
        /// With BoolNo, closes the parent dialog and clears OnClickScript.shExit; otherwise loads
        /// scene index 9.
        /// </summary>
        void OnMouseUpAsButton()
        {
        if (BoolNo)
        {
            Destroy(transform.parent.gameObject);
            OnClickScript.shExit = false;
        }
        else
        {
            render.sprite = normal;
            Application.LoadLevel(9);
        }

    }
}
