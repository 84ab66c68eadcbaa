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
        /// With BoolNo, closes the parent dialog and clears OnClickScript.shExit; otherwise hands the
        /// candies won to Moneyyy.Money and loads scene index 9.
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
            // The candies won are handed to the pet scene, where CoinManager adds them once.
            Moneyyy.Money = PlayerPrefs.GetInt("ScoreNovi", 0);
            Application.LoadLevel(9);
        }

    }
}
