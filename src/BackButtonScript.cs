/*
 * A sprite button that shows the pressed sprite and plays its AudioSource on press, then restores
 * the normal sprite on release. It loads the "MainMenu" scene when the click is released over it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BackButtonScript : MonoBehaviour {
    SpriteRenderer render;
    public Sprite normal;
    public Sprite pressed;
	void Start () {
        render = GetComponent<SpriteRenderer>();
	}
	
	
	
    void OnMouseUpAsButton()
    {
        Application.LoadLevel("MainMenu");
    }
    void OnMouseDown()
    {
        render.sprite = pressed;
        GetComponent<AudioSource>().Play();
    }
    void OnMouseUp()
    {
        render.sprite = normal;
    }
}
