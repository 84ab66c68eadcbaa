/*
 * Opens and closes the Gift1 panel over the current room. Once "firstLaunch" exists, a click calls
 * Otvori, which does nothing while an interstitial shows. Otherwise it moves the character to
 * PausePosition, sets OpenPause, turns the Kocka collider off and holds MikControl.udarac true for
 * two seconds. NoPress and ShowVideo1 hide the panel, clear OpenPause and return to the active
 * room. NoPress turns Kocka back on after 0.1 s, while ShowVideo1 does so at once after requesting
 * a reward video.
 */
using UnityEngine;
using System.Collections;

public class Gift : MonoBehaviour
{
 
    public GameObject Gift1;
    public BoxCollider Kocka; 
    private Vector2 CurrentPosition;
    private Vector3 cameraAtPress;
    public GameObject CameraMrda;
   private void Start()
	{
		Kocka.enabled = true;
		Gift1.SetActive (false);
	}   

  
  

   public void OnMouseDown()
    {
		if (!PlayerPrefs.HasKey ("firstLaunch")) {
		} else {
			Otvori ("Dnevna");
		}

    }

	public void Otvori(string ime)
	{
		if (Managers.Room.InterStitial.activeInHierarchy == false) {
			StartCoroutine ("Stop");
			Managers.Player.anim.Play ("Settings");
			Managers.Room.GlobalAudioSource.clip = Managers.Room.ShowerCurtainClose;
			Managers.Room.GlobalAudioSource.Play ();
			// Kocka stays off until NoPress or ShowVideo1 enables it again.
			Kocka.enabled = false;
			Gift1.SetActive (true);
			Managers.Room.Character.transform.position = Managers.Room.PausePosition;
			Managers.Room.OpenPause = true;
		}
	}




    public void NoPress()
    {
		
		// Because of the else-if order, only the first active room among living room, bedroom and
		// second living room is handled.
		if (Managers.Room.livingRoom.activeInHierarchy) {
			
			if (MicControlC.IsSound) {
	
			}
            Gift1.SetActive(false);
	
			Managers.Room.OpenPause = false;
			Managers.Room.goToLivingRoom ();
			StartCoroutine ("WaithCollider");
					
		} else if (Managers.Room.BedRoom.activeInHierarchy) {
				Gift1.SetActive(false);
		
				Managers.Room.OpenPause = false;
				Managers.Room.goToBedRoom ();
				StartCoroutine ("WaithCollider");
						
			} else if(Managers.Room.LivingRoom2.activeInHierarchy) {
				Gift1.SetActive(false);
			
				Managers.Room.OpenPause = false;
				Managers.Room.GoToLivingRoom2 ();
				StartCoroutine ("WaithCollider");
						}

    }
    

	public void ShowVideo1()
	{
		Kocka.enabled = true;
		adsUnity.ShowRewardVide0 ("MainScena");
		Gift1.SetActive (false);
		if (Managers.Room.livingRoom.activeInHierarchy) {
			Managers.Room.mixer.SetFloat ("MasterVolume", -3.2f);
			Kocka.enabled = true;
			Managers.Room.Character.SetActive (true);
			Managers.Room.OpenPause = false;
			Managers.Room.goToLivingRoom ();
					
		}
		if (Managers.Room.LivingRoom2.activeInHierarchy) {
			Managers.Room.mixer.SetFloat ("MasterVolume", -3.2f);
			Kocka.enabled = true;
			Managers.Room.Character.SetActive (true);
			Managers.Room.OpenPause = false;
			Managers.Room.GoToLivingRoom2 ();
					
		}
		// The bedroom returns through LoadLastRoom and then places the character at a fixed local
		// position.
		if (Managers.Room.BedRoom.activeInHierarchy) {
			Managers.Room.mixer.SetFloat ("MasterVolume", -3.2f);
			Kocka.enabled = true;
			Managers.Room.Character.SetActive (true);
			Managers.Room.OpenPause = false;
			Managers.Room.LoadLastRoom();
			Managers.Room.Character.transform.localPosition= new Vector3(-0.103f,0.138f,0.592f);
		}
	}

	IEnumerator WaithCollider()
	{
		yield return new WaitForSeconds (0.1f);
		Kocka.enabled = true;
	}

	IEnumerator Stop()
	{
		MikControl.udarac = true;
		yield return new WaitForSeconds (2f);
		MikControl.udarac = false;
	}




}
