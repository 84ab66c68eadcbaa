/*
 * Button handlers for the settings screen. OpenSet and QuitSettings play a click sound and change
 * rooms, and the other handlers open external store or web pages through Application.OpenURL.
 */
using UnityEngine;

public class Settings : MonoBehaviour {
	
	
	void Start () {
	
	}
	
	
	public void OpenSet(){
		Managers.Room.GlobalAudioSource.clip = Managers.Room.NexTRoom;
		Managers.Room.GlobalAudioSource.Play();
		// The sound is assigned and started before the room changes, so it plays on the button
		// press.
		Managers.Room.gotoSettings();
	}
	
	public void QuitSettings(){
		Managers.Room.GlobalAudioSource.clip= Managers.Room.Boing;
		Managers.Room.GlobalAudioSource.Play();
		// The banner is shown again when the settings screen is left.
		adsUnity.ShowBanner();
		Managers.Room.goToLivingRoom();
		// Clearing this flag ends the per-frame halt that MikControl.Stop places on recording and
		// playback.
		MikControl.settingsOpen = false;
		
	}
	
	public void MoreGames(){
		Managers.Room.GlobalAudioSource.clip= Managers.Room.Boing;
		Managers.Room.GlobalAudioSource.Play();
		Application.OpenURL("https://play.google.com/store/apps/dev?id=DEVELOPER_ID");
	}
	
	public void DinoRoss(){
		Application.OpenURL("market://details?id=com.dinosaur.talking.game");
	}
	
	public void Lily1(){
		Application.OpenURL("market://details?id=com.lily.tallking.game");
	}
	
	public void OpenPanda(){
		Application.OpenURL("market://details?id=com.panda.tallking.game");
	}
	
	public void LilyPro(){
		Application.OpenURL("market://details?id=com.lily2.tallking.game.pro");
	}
	
	public void Lily2(){
		Application.OpenURL("market://details?id=com.lily2.tallking.game");
	}
	
	public void Izzy(){
		Application.OpenURL("market://details?id=com.izzy.talking.game");
	}
	/// <summary>
	/// Opens the same page as Izzy.
	/// </summary>
	public void IzzyOpen(){
		Application.OpenURL("market://details?id=com.izzy.talking.game");
	}
	
	public void BobOpen(){
		Application.OpenURL("market://details?id=com.bob.tallking.game");
	}
	public void GrummpyOpen(){
		Application.OpenURL("market://details?id=com.grumpy.talking.game");
	}
	public void JackOpen(){
		Application.OpenURL("market://details?id=com.jack.talking.game");
	}
	public void Kuce(){
		Application.OpenURL("market://details?id=com.buddy.talking.game");
	}
	/// <summary>
	/// Opens the privacy policy page in the browser.
	/// </summary>
	public void Privacy(){
		Application.OpenURL("https://privacy.example/policy/");
	}
	/// <summary>
	/// Opens the same page as BobOpen; GrummpyOpenSettings and KuceSettings likewise open the same
	/// pages as GrummpyOpen and Kuce.
	/// </summary>
	public void BobOpenSettings(){
		Application.OpenURL("market://details?id=com.bob.tallking.game");
	}
	public void GrummpyOpenSettings(){
		Application.OpenURL("market://details?id=com.grumpy.talking.game");
	}
	public void KuceSettings(){
		Application.OpenURL("market://details?id=com.buddy.talking.game");
	}
	public void BellaSettings(){
		Application.OpenURL("market://details?id=com.bella.talking.game");
	}
}
