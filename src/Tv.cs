/*
 * Plays the assigned clip at half volume on click, unless arrangement mode or the wardrobe is
 * active. Each click restarts the clip.
 */
using UnityEngine;
[RequireComponent(typeof(AudioSource))]
public class Tv : MonoBehaviour {
    public AudioSource MusicLive;
    public AudioClip Anim_1;
    // Use this for initialization
    void Start () {
	
	}

   public void OnMouseDown()
    {
        // Same guard as Stolica; the buy-now panel is not checked.
        if (!Managers.Arrangement.isActiveArrangment && !Managers.Wardrobe.isActiveWarderobe)
        {

            MusicLive.clip = Anim_1;
            MusicLive.volume = 0.5f;
            MusicLive.Play();
            
        }


    }
}
