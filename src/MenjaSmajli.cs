/*
 * Each frame, picks a face sprite from Managers.Player.play.value: one above 50, one above 25 up
 * to 50, and one at 25 or below.
 */
using UnityEngine;

public class MenjaSmajli : MonoBehaviour {

    public Sprite SmajliOsmeh;
    public Sprite SmajliRavan;
    public Sprite SmajliTuzan;

    public UnityEngine.UI.Image Smajli;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if(Managers.Player.play.value>50)
        {
            Smajli.sprite = SmajliOsmeh;
        }
        // The three ranges do not overlap, so exactly one sprite is set each frame; a value of 50
        // gives the middle sprite and 25 gives the last.
        if (Managers.Player.play.value <= 50 && Managers.Player.play.value >25)
        {
            Smajli.sprite = SmajliRavan;
        }
        if (Managers.Player.play.value <= 25)
        {
            Smajli.sprite = SmajliTuzan;
        }
    }
}
