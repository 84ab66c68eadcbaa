using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Audio;

[RequireComponent(typeof(AudioSource))]
   
public class MicControlC : MonoBehaviour {
	public static MicControlC Instance;
	public Toggle isSoundOn;
	public AudioMixer mixer;
	
    private Microphone MicIn;
    public static float SoundSave;
    public static bool IsSound;
	
	public int Time;
	
   void Start () {

		// A stored 1 means sound on and shows the toggle off; a stored 2 means sound off. Any
		// other value leaves the toggle as set in the scene, with sound on. The current static
		// value is the fallback when the key is missing.
		SoundSave = PlayerPrefs.GetFloat ("Sound1", SoundSave);
		IsSound = SoundSave != 2;

		if (SoundSave == 1)
		{
			isSoundOn.isOn = false;

		}
		else if (SoundSave == 2)
		{
			isSoundOn.isOn = true;

		}
		   
	}
	/// <summary>
	/// This mutes the master group one second after it is started. RestoreVolume restores the normal -3.9 dB
	/// level after the same delay.
	/// </summary>
	IEnumerator Cekaj()
	{
		yield return new WaitForSeconds(1);
		mixer.SetFloat ("MasterVolume", -80);
	}
   public void paliInterstitial(){
   
   StartCoroutine("Cekaj");
   
   }
	public void GasiInterstitial(){
		
		StartCoroutine("RestoreVolume");
	}
	IEnumerator RestoreVolume(){
		yield return new WaitForSeconds(1);
		mixer.SetFloat ("MasterVolume", -3.9f);

		
	}
	public void ToogleSound ()
	{
		Managers.Room.GlobalAudioSource.clip= Managers.Room.Boing;
		Managers.Room.GlobalAudioSource.Play();

		
		// The toggle is inverted: off means sound enabled. -80 dB is the mixer's floor and is
		// effectively silent.
		if(isSoundOn.isOn == false) {

				Debug.Log ("Jedan");
				IsSound = true;
				
				SoundSave = 1;
				
			PlayerPrefs.SetFloat ("Sound1", SoundSave);
			mixer.SetFloat ("MasterVolume", -3.9f);
			
		} else {
			IsSound = false;
			
				Debug.Log ("Dva");
				SoundSave = 2;
				
			PlayerPrefs.SetFloat ("Sound1", SoundSave);

			mixer.SetFloat ("MasterVolume", -80);
			
		}

		
	}
	/// <summary>
	/// These static entry points start coroutines on Instance, so Instance must be set before they
	/// are called.
	/// </summary>
	public static void nemaZvuk()
	{

	Instance.StartCoroutine("ZvukNema");
	}
	public static void ImaZvuk()
	{
	
	Instance.StartCoroutine("ZvukIma");
	}
	IEnumerator ZvukNema(){
		PlayerPrefs.SetFloat ("Sound1", SoundSave);
		
		
		mixer.SetFloat ("MasterVolume", -80);
		yield return new WaitForSeconds(0.1f);
	
	}

		IEnumerator ZvukIma(){
		PlayerPrefs.SetFloat ("Sound1", SoundSave);
		
		
		mixer.SetFloat ("MasterVolume", -3.9f);
		yield return new WaitForSeconds(0.1f);
	
	}
	

	
	IEnumerator save (float time){
		
		
		AudioSource aud = GetComponent<AudioSource>();
		// The looping buffer is 10 s at 44.1 kHz, but recording stops after 4 s. The clip is then
		// played back as the pet's reply.
		aud.clip = Microphone.Start("Built-in Microphone", true, 10, 44100);
		yield return new WaitForSeconds(4f);
		Microphone.End("Built-in Microphone");
		
		
		yield return new WaitForSeconds(time);

		
		aud.Play();		
		Managers.Player.anim.Play("Prica");
		Time = 0;
	}
	public void Recodring(){
		
		if(Managers.Player.isAwake)
		{		
			Managers.Player.anim.Play("25_slusa");
			StartCoroutine (save (0f));
			Managers.Player.anim.Play("1_idle");
		}
		
	}
}
