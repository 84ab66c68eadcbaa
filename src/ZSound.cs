/*
 * Plays the Anim_1 clip at volume 0.7 through _audioSrc whenever SoundClick is called, replacing
 * any clip that source held.
 */
using UnityEngine;

public class ZSound : MonoBehaviour
{

    public AudioClip Anim_1;
    public AudioSource _audioSrc;

    // Update is called once per frame
    void Update()
    {

    }

    public void Awake()
    {
    }

    public void SoundClick()
    {
        _audioSrc.clip = Anim_1;
        _audioSrc.volume = 0.7f;
        _audioSrc.Play();
    }

}
