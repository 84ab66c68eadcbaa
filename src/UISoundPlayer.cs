/*
 * Plays UI clips through one shared AudioSource at half volume. Each call swaps the clip and
 * restarts playback, cutting off any sound still playing.
 */
using UnityEngine;

public class UISoundPlayer : MonoBehaviour
{

	public AudioClip ConfirmationSound;
	public AudioClip CoinSound;
	public AudioClip NextRoom;
	AudioSource _GlobalSoundSource;

	public  void Awake()
	{
		_GlobalSoundSource = GetComponent<AudioSource>();
	}

	public  void PlayConfirmationSound()
	{
		_GlobalSoundSource.clip = ConfirmationSound;
		_GlobalSoundSource.volume = 0.5f;
		_GlobalSoundSource.Play();
	}

	public  void PlayCoinSound()
	{
		_GlobalSoundSource.clip = CoinSound;
		_GlobalSoundSource.volume = 0.5f;
		_GlobalSoundSource.Play();
	}
}
