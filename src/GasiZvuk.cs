using UnityEngine;
using UnityEngine.Audio;

public class GasiZvuk : MonoBehaviour {
    public AudioMixer mixer;
	// Use this for initialization
	void Start () {
        // -80 dB mutes the master group as soon as this object starts.
        mixer.SetFloat("MasterVolume",-80f);
	}
}
