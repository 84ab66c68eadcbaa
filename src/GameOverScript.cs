/*
 * A game-over button: a completed click requests an interstitial ad, loads the scene named in
 * Level and resets the shared run state. Holding Escape restarts "Scene" the same way, without an
 * ad.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameOverScript : MonoBehaviour {
    SpriteRenderer render;
    public Sprite normal;
    public Sprite pressed;
    public string Level;
    
    // Use this for initialization
    void Start()
    {
        render = GetComponent<SpriteRenderer>();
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
    void OnMouseUpAsButton()
    {
        adsUnity.ShowInterstitial("AdvBirds");
        Application.LoadLevel(this.Level);
        rightScript.brBombonica = 0;
        BirdMove.pravacPticeDesno = true;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player)
        {
            // A gravity scale of 0 stops the bird falling, and since BirdMove flaps only at scale
            // 1, it also blocks flapping.
            player.GetComponent<Rigidbody2D>().gravityScale = 0;
        }    
    }
    void Update()
    {
        // GetKey, unlike GetKeyDown, is true on every frame the key is held.
        if (Input.GetKey("escape")){
            rightScript.brBombonica = 0;
            BirdMove.pravacPticeDesno = true;
            GameObject player = GameObject.FindGameObjectWithTag("Player");
            if (player)
            {
               player.GetComponent<Rigidbody2D>().gravityScale = 0;
            }
            Application.LoadLevel("Scene");
        }
    }
}
