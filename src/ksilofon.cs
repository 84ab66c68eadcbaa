/*
 * Plays eight xylophone notes from C5 to C6, one method per button. Each method sets the clip on
 * the shared AudioSource, sets its volume to half, starts a strike animation and plays the note.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]

public class ksilofon : MonoBehaviour {
	
	public AudioClip C5;
	public AudioClip D5;
	public AudioClip E5;
	public AudioClip F5;
	public AudioClip G5;
	public AudioClip A5;
	public AudioClip H5;
	public AudioClip C6;
	public AudioSource Ksilofon;
	void Start () {
	}
	public void C5_func(){
		// Assigning a new clip before Play restarts the source with that note and cuts off any
		// note still sounding.
		Ksilofon.clip = C5;		
		Ksilofon.volume = 0.5f;
		// The strike animations alternate: C5, E5, G5 and H5 use udarac2, while D5, F5, A5 and C6
		// use udarac1.
		Managers.Player.anim.Play("ksilofon udarac2");
		Ksilofon.Play();
		

	}
	public void D5_func(){
		
		Ksilofon.clip = D5;
		Ksilofon.volume = 0.5f;
		Managers.Player.anim.Play("ksilofon udarac1");
		Ksilofon.Play();
		
		

	}
	public void E5_func(){
		
		Ksilofon.clip =E5;
		Ksilofon.volume = 0.5f;
		Managers.Player.anim.Play("ksilofon udarac2");
		Ksilofon.Play();
		
		
	}
	public void F5_func(){
		
		Ksilofon.clip = F5;
		Ksilofon.volume = 0.5f;
		Managers.Player.anim.Play("ksilofon udarac1");
		Ksilofon.Play();
		
		

	}
	public void G5_func(){
		
		Ksilofon.clip =G5;
		Ksilofon.volume = 0.5f;
		Managers.Player.anim.Play("ksilofon udarac2");
		Ksilofon.Play();
		
		
	}
	public void A5_func(){
		
		Ksilofon.clip = A5;
		Ksilofon.volume = 0.5f;
		Managers.Player.anim.Play("ksilofon udarac1");
		Ksilofon.Play();
		
		
		
	}
	public void H5_func(){
		
		Ksilofon.clip = H5;
		Ksilofon.volume = 0.5f;
		Managers.Player.anim.Play("ksilofon udarac2");
		
		Ksilofon.Play();
		
		
	}
	public void C6_func(){
		
		Ksilofon.clip = C6;
		Ksilofon.volume = 0.5f;
		Managers.Player.anim.Play("ksilofon udarac1");
		Ksilofon.Play();
		
		
		
	}
	
}
