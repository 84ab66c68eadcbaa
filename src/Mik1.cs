using UnityEngine;
using System.Collections;

[RequireComponent(typeof(AudioSource))]
  
public class Mik1 : MonoBehaviour {
	
	public bool Prica;
	public float loudness;
	
	private bool Slusa_moze;
    public GUIText display;    // Drag a GUIText here to show results.
    public float sensitivity = 100;    // Overall sensitivity of microphone pickup.
    
    private float rmsValue;            // Volume (root mean squared).
    private float dbValue;            // Volume (decibels).
    private float pitchValue;        // Pitch, in Hz (cycles per second).
    
    private int sampleCount = 1024;    // Size of samples.
    private float refValue = 0.1f;    // RMS value for 0 dB.
    private float threshold = 0.02f;// Minimum amplitude to extract pitch.
    
    private float[] samples;    // Audio samples.
    private float[] spectrum;    // Audio spectrum.
    public AudioSource aud1;
    public AudioClip MIC111;
	private float Duzina;
	
	
	
	void Start()
	{
		
	
		Prica = true;
	
		// A recording is tried 1 s after start and then every 12 s. A try only proceeds when Prica
		// is true and the pet is in 1_Idle.
		InvokeRepeating("Recodring", 1 , 12);
	}
    IEnumerator save (float time){
		
		
		
		AudioSource aud = GetComponent<AudioSource>();
		// The listening and talking animations are skipped while any soap bubbles remain.
		if(Soap.KolkoBalonceta< 1)
		{
			Managers.Player.anim.Play("slusa");
		}

		aud.clip = Microphone.Start("Built-in Microphone", true, 10, 44100);
		yield return new WaitForSeconds(4f);
		MIC111  = aud1.clip;
		Microphone.End("Built-in Microphone");
		
		
		yield return new WaitForSeconds(time);

		
		aud.Play();		
		if(Soap.KolkoBalonceta< 1)
		{
			Managers.Player.anim.Play("Prica");
		}



		// Prica is set again only when save finishes, about 4 s after it starts with time 0. Timer
		// ticks during that window do nothing.
		Prica = true;
		
		
		
    } 
	public void Recodring(){
		
		if(Managers.Player.isAwake && Prica)
			
		{
			if(Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("1_Idle")){
				Prica = false;
				Managers.Player.anim.Play("25_slusa");
				StartCoroutine (save (0f));
			}


		}
		
	}
	
	
    // Update is called once per frame
    void Update () 
    {
		// loudness is the mean absolute level of aud1's last 256 output samples times sensitivity.
		// For example, a mean of 0.01 with sensitivity 100 gives 1.
		loudness = GetAveragedVolume() * sensitivity;
    }

	private float GetAveragedVolume()
     {       
         {
             float[] data = new float[256];
             float sum = 0;
             aud1.GetOutputData(data,0);
             foreach(float s in data)
             {
                 sum += Mathf.Abs(s);
             }
             return sum/256;
         }
     }
}
