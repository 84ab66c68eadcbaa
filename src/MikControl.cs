/*
 * Listens for speech and plays it back. Each frame, Update runs Stop, Recodring and TimeMuzika;
 * when Recodring's conditions hold, the save coroutine records from the microphone into aud, then
 * plays the clip back with the talking animation. Static flags are shared with other classes:
 * udarac and settingsOpen halt recording, MicControlIcon turns listening on or off, and isSpeaking
 * marks a cycle in progress.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;


   [RequireComponent(typeof(AudioSource))]
   
public class MikControl : MonoBehaviour {
  
    private Microphone MicIn;
    public static float SoundSave;
   
    public bool IsSound;
	
	public  int Time;
	public static bool isSpeaking;
	private float Volume;
	public static bool MicControlIcon;
	public int VremeJACE;
	public Toggle Mikrofon;
	public static int snima;
	public static bool udarac;
	public static bool settingsOpen;
    public AudioSource aud;
   void Start () {
	
		
	
		
	   SoundSave = PlayerPrefs.GetFloat ("Sound1" , SoundSave);
	   MicControlIcon = true;
	   udarac = false;
	   VremeJACE = 0;
	   
		// AddTime runs once a second, so VremeJACE counts the seconds in which Volume, the median
		// output level, is above zero.
		InvokeRepeating("AddTime", 0 , 1);


		
	}
	void Update () {
		Stop();
		Recodring();	
		TimeMuzika();	
		// While this panel is active, udarac is set again every frame, so Stop ends the microphone
		// on every frame.
		if(Managers.Room.Presvlacenje1.activeInHierarchy){
			udarac = true;
		
		}
	
	
	}


	public void Stop(){
		if(udarac == true){
			Microphone.End ("Built-in Microphone");
			aud.Stop();
			AudioVisualizer.Timer = 0;
			// StopCoroutine with a string only stops coroutines started under that name, which is
			// why save is always started with StartCoroutine("save").
			StopCoroutine("save");
			isSpeaking = false;
			AudioVisualizer.Record_can = false;
			AudioVisualizer.JacinaOk = false;
			
			}
		// While settingsOpen stays true, this block runs every frame and restarts Idle until
		// Settings.QuitSettings clears the flag.
		if(settingsOpen == true){
			StopCoroutine("save");
			Microphone.End ("Built-in Microphone");
			aud.Stop();
			Managers.Player.anim.Play("Idle");

		}
		}
		

	public void stopzasobe(){
		Microphone.End ("Built-in Microphone");
		aud.Stop();
		AudioVisualizer.Timer = 0;
		StopCoroutine("save");
		isSpeaking = false;
		AudioVisualizer.Record_can = false;
		AudioVisualizer.JacinaOk = false;
	}
    IEnumerator save (){
		Managers.Player.anim.Play("SLUSA");
        // The clip is six seconds long, looping, at 44100 Hz, and the wait below matches it, so
        // the clip is full before Microphone.End is called.
        aud.clip = Microphone.Start ("Built-in Microphone", true, 6, 44100);
        yield return new WaitForSeconds (6f);
        Microphone.End ("Built-in Microphone");
		snima = 0;
		yield return new WaitForSeconds (0.1f);
		Managers.Player.anim.Play("Prica");
        aud.Play();
		Time = 0;	
		// From the start, a cycle takes 6 s of recording, 0.1 s, 5.7 s of playback and 4 s more,
		// about 15.8 s in all, before Cekaj21 adds a 4 s lockout.
		yield return new WaitForSeconds (5.7f);
		if(Managers.Room.BedRoom.activeInHierarchy){
								Managers.Player.anim.Play("SpavacaIdleBudan");
						}
						else
						{
								Managers.Player.anim.Play("Idle");

						}

		yield return new WaitForSeconds (4f);
		isSpeaking = false;
		VremeJACE = 0;
		AudioVisualizer.Timer = 0;
		AudioVisualizer.Record_can = false;
		AudioVisualizer.JacinaOk = false;
		
		if(Managers.Room.BedRoom.activeInHierarchy){
			Managers.Player.anim.Play("SpavacaIdleBudan");
		}
		else
		{
			Managers.Player.anim.Play("Idle");
			
		}


		StartCoroutine("Cekaj21");
				
		
    }
    
	public void Recodring(){
		if(MicControlIcon && !udarac){
		// A recording needs a heard voice (IsRecording) and the pet awake with no panel open, in
		// one of the listening states.
		if(Managers.Player.isAwake && AudioVisualizer.IsRecording && !Managers.Room.Presvlacenje1.activeInHierarchy && !Managers.Arrangement.isActiveArrangment &&
		   !Managers.Room.WC.activeInHierarchy  && !Managers.Wardrobe.isActiveWarderobe && 
		   (Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("Normalan2") ||
		   
		   Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("Normalan3") ||

			(!Managers.Room.WC.activeInHierarchy  && !Managers.Wardrobe.isActiveWarderobe && 
		   (Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("Normalan2") || Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("SpavacaIdleBudan 0 0"))))
		   
		   )
			{

				isSpeaking = true;
				// Clearing IsRecording keeps Recodring from starting a second save on the next
				// frame.
				AudioVisualizer.IsRecording = false;
				StartCoroutine("save");

			}	
		}
		
	
		
		
	}
	public void TimeMuzika(){
		
		AudioSource aud = GetComponent<AudioSource>();
		float[] samples = new float[735];
		aud.GetOutputData(samples, 0);
		ArrayList sampleArray = new ArrayList();
		
		foreach(float sample in samples){
			sampleArray.Add (Mathf.Abs(sample));
		}
		
		sampleArray.Sort();
		
		// With the 735 samples sorted in ascending order, index 367 has 367 values on each side,
		// so Volume is the median absolute amplitude.
		Volume = (float)sampleArray[367];
		
		
	}
	void AddTime(){
		
		if(Volume > 0){
			
			VremeJACE ++;
			
			
		}
		
	}
	void SnimaTime(){
		
		if(snima > 0){
			
			snima ++;
			
			
		}
		
	}

	IEnumerator Cekaj21()
	{
		udarac = true;
		yield return new WaitForSeconds(4f);
		udarac = false;
		
	}


	 public void ToogleSound ()
	{
		
		Managers.Room.GlobalAudioSource.clip= Managers.Room.Boing;
		Managers.Room.GlobalAudioSource.Play();
		
		
		// A toggle shown off turns listening on; a toggle shown on blocks Recodring.
		if(Mikrofon.isOn == false) {


		MicControlIcon = true;

			
		} else {
			MicControlIcon = false;
			
		 
		}
		
		
	}

	}
