/*
 * SoundClick plays Anim_1 at volume 0.7 on the AudioSource that Awake fetches from this object.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class RSoundPlay : MonoBehaviour
{
    public AudioSource _audioSrc;
    public AudioClip Anim_1;

    public void Awake()
    {
        _audioSrc = GetComponent<AudioSource>();
    }

    public void SoundClick()
    {
        _audioSrc.clip = Anim_1;
        _audioSrc.volume = 0.7f;
        _audioSrc.Play();
    }
}
