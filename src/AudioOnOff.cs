/*
 * Toggles all game audio through AudioListener.volume, saves the choice in the PlayerPrefs key
 * "Volume" and shows a matching on or off sprite, pressed or normal. Start also stretches the
 * sprite tagged "Background" to fill the camera view. Start must run before the mouse handlers,
 * because they use the SpriteRenderer it fetches.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class AudioOnOff : MonoBehaviour {
    public Transform CandyS;
    
    public bool muted = false;
    SpriteRenderer render;
    public Sprite volume_on_normal;
    public Sprite volume_off_normal;

    public Sprite volume_on_Pressed;
    public Sprite volume_off_Pressed;

    GUISkin skin;
    
    void Awake()
    {
        
    }

    // Use this for initialization
    void Start () {
        Vector2 topLeft = Camera.main.ScreenToWorldPoint(new Vector2(0, Screen.height));
        GameObject background = GameObject.FindGameObjectWithTag("Background");
        SpriteRenderer sr = background.GetComponent<SpriteRenderer>();
        // Here x holds the view height and y the width: for orthographic size 5 on a 1080x1920
        // screen, that is 10 by 5.625 world units.
        Vector2 cameraSize = new Vector2(Camera.main.orthographicSize * 2f,
                              Camera.main.orthographicSize * 2 / Screen.height * Screen.width);
        // Dividing by the sprite's own size makes it cover exactly that area, with width on x and
        // height on y.
        sr.transform.localScale = new Vector3(
           cameraSize.y / sr.sprite.bounds.size.x,
           cameraSize.x / sr.sprite.bounds.size.y, 1);
        render = GetComponent<SpriteRenderer>();
        // A missing key reads as 1, so audio starts on, and any positive value counts as on.
        int volume = PlayerPrefs.GetInt("Volume", 1);
        if (volume > 0)
        {
            muted = false;
            render.sprite = volume_on_normal;
            
        }
        else
        {
            muted = true;
            render.sprite = volume_off_normal;
            AudioListener.volume = 0;
        }
        Debug.Log(volume + "-volume");

        

    }
    void OnMouseUpAsButton(){
        
        if (!muted)
        {
            AudioListener.volume = 0;
            PlayerPrefs.SetInt("Volume", 0);
            muted = true;
            render.sprite = volume_off_normal;

        }
        else if (muted)
        {
            AudioListener.volume = 1;
            PlayerPrefs.SetInt("Volume", 1);
            muted = false;
            // The click sound plays after the volume is restored, so it is heard.
            GetComponent<AudioSource>().Play();
            render.sprite = volume_on_normal;
        }
    }
    void OnMouseDown()
    {
        if (!muted)
        {
            render.sprite = volume_on_Pressed;
            
        }
            
        if (muted)
        {
            render.sprite = volume_off_Pressed;
            GetComponent<AudioSource>().Play();
        }
        
    }
    void OnMouseUp()
    {
        if (!muted)
            render.sprite = volume_on_normal;
        else if (muted)
            render.sprite = volume_off_normal;
    }
}
