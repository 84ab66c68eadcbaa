/*
 * ShowMusic plays the BuyCoinsPanel clip on BuyAudio; Start does nothing.
 */
using UnityEngine;

public class BuyCoins : MonoBehaviour {
	public AudioSource BuyAudio;
	public AudioClip BuyCoinsPanel;

	// Use this for initialization
	void Start () {
	
	}

	public void ShowMusic()
	{
		BuyAudio.clip = BuyCoinsPanel;
		BuyAudio.Play();
	}
}
