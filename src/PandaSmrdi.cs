/*
 * On click, plays a sound and a panda animation: the small variant below level 5 and the full one
 * from level 5 up. Nothing plays while arrangement mode, the wardrobe or the buy-now panel is
 * active. Start also sets the small pose on low levels.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class PandaSmrdi : MonoBehaviour {
    public AudioSource MusicLive;
    public AudioClip Anim_1;
    public Animator _anim;
    // Use this for initialization
    void Start () {
        if(Managers.Level.level<5)
        {
            _anim.Play("pandamala 0");
        }
	}

    public void OnMouseDown()
    {        
        // At level 5 exactly the full animation plays, and Start applies the small pose only below
        // 5, so the two agree at the boundary.
        if(Managers.Level.level>=5)
        {
            if (!Managers.Arrangement.isActiveArrangment && !Managers.Wardrobe.isActiveWarderobe && !Managers.Arrangement.BuyNowPanel.activeInHierarchy)
            {

                MusicLive.clip = Anim_1;
                MusicLive.volume = 0.5f;
                _anim.Play("panda");
                MusicLive.Play();

            }
        }else if(!Managers.Arrangement.isActiveArrangment && !Managers.Wardrobe.isActiveWarderobe && !Managers.Arrangement.BuyNowPanel.activeInHierarchy)
        {
            MusicLive.clip = Anim_1;
            MusicLive.volume = 0.5f;
            _anim.Play("pandamala");
            MusicLive.Play();
        }


    }

}
