/*
 * Drives an age picker. Three consecutive numbers are shown in Text1 to Text3 and move together
 * with the arrow buttons, and OK turns the middle one into an age that chooses the child path or
 * the normal path. YesPress, NoPress and the adult branch of OK each store ChildMode in
 * PlayerPrefs, set Managers.Room.Age1 and hide the picker. Each then either starts the
 * first-launch sequence or shows InterStitial, depending on whether the firstLaunch key exists.
 * MasterVolume on the AudioMixer is set on every one of these paths except OK's child branch.
 */
using UnityEngine;
using UnityEngine.UI;

public class AgeGenerator : MonoBehaviour {
	public UnityEngine.Audio.AudioMixer mixer;
	public int Number1;
	public int Number2;
	public int Number3;

	public Text Text1;
	public Text Text2;
	public Text Text3;

	public int SadasnjaGodina;
	public int Granica;

	public int ChildMode;

	public AudioSource Dugmici;
	public AudioClip Boing;
	public int ageKolko;

	public GameObject ChildModeObject;
	public GameObject AgeGenerator1;
	// Use this for initialization
	void Start () {
		Text1.text = Number1.ToString();
		Text2.text = Number2.ToString();
		Text3.text = Number3.ToString();
	}

	
	public void DownArrow()
	{
		Dugmici.clip = Boing;
		Dugmici.Play();
		// The limit is checked before incrementing, so Number3 can reach 2017: at 2016 the check
		// passes and it becomes 2017, after which presses only play the sound.
		if (Number3 <= 2016)
		{


			Number1 = Number1+1;
			Number2 = Number2+1;
			Number3 = Number3+1;
			Text1.text = Number1.ToString();
			Text2.text = Number2.ToString();
			Text3.text = Number3.ToString();
		}
	}

	public void UpArrow()
	{
		Dugmici.clip = Boing;
		Dugmici.Play();
		Managers.Room.GlobalAudioSource.clip = Managers.Room.ShowerCurtainClose;
		Managers.Room.GlobalAudioSource.Play();
		// Mirrors DownArrow, so Number1 stops at 1899, because 1900 still passes and is
		// decremented once more. Unlike DownArrow, this also plays ShowerCurtainClose on the
		// room's global source.
		if (Number1 >= 1900)
		{

			Number1 = Number1-1;
			Number2 = Number2-1;
			Number3 = Number3-1;
			Text1.text = Number1.ToString();
			Text2.text = Number2.ToString();
			Text3.text = Number3.ToString();
		}
	}

	public void OK()
	{
		Dugmici.clip = Boing;
		Dugmici.Play();
		Managers.Room.GlobalAudioSource.clip = Managers.Room.ShowerCurtainClose;
		Managers.Room.GlobalAudioSource.Play();
		// Only Number2 counts as the chosen year. For example, SadasnjaGodina 50 and Number2 40
		// give ageKolko 10, which is saved under ageKolko before the branch runs.
		ageKolko = SadasnjaGodina - Number2;
		PlayerPrefs.SetInt("ageKolko", ageKolko);
		agePodesen();
		// An age equal to Granica already takes the normal path. The other branch swaps this panel
		// for ChildModeObject without writing ChildMode or changing the mixer.
		if (ageKolko >= Granica)
		{

			ChildMode = 0;
			Managers.Room.Age1 = 0;
			Managers.Room.Age.SetActive(false);
			ChildMode = 0;
			PlayerPrefs.SetInt("ChildMode", ChildMode);
			mixer.SetFloat("MasterVolume",-3.9f);
			if (!PlayerPrefs.HasKey("firstLaunch"))
			{
				
				Managers.Player.anim.Play("Pocetno");
				Managers.Room.Korak1();
			}
			else
			{
				Managers.Room.InterStitial.SetActive(true);
			}
		}
		else 
		{
			//Krecem child
			ChildModeObject.SetActive(true);
			AgeGenerator1.SetActive(false);

		}
	}
	/// <summary>
	/// Notifies the Android activity through UnityPlayer.currentActivity, passing an empty string
	/// rather than the age. Nothing happens in the editor.
	/// </summary>
	public void agePodesen()
	{
		if (!Application.isEditor)
		{
			using (AndroidJavaClass _class = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using (AndroidJavaObject ojc = _class.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				ojc.Call("agePodesen", string.Empty);
			}
		}
	}
	public void YesPress()
	{
		Dugmici.clip = Boing;
		Dugmici.Play();
		Managers.Room.GlobalAudioSource.clip = Managers.Room.ShowerCurtainClose;
		Managers.Room.GlobalAudioSource.Play();
		Managers.Room.Age.SetActive(false);
		ChildMode = 1;
		Managers.Room.Age1 = 1;
		PlayerPrefs.SetInt("ChildMode",ChildMode);
		if (!PlayerPrefs.HasKey("firstLaunch"))
		{
			
			Managers.Player.anim.Play("Pocetno");
			Managers.Room.Korak1();
		}
		else
		{
			Managers.Room.InterStitial.SetActive(true);
		}

		// With sound on, the normal -3.9 dB level is set; otherwise the mixer drops to -80 dB and
		// IsSound stays false.
		if(MicControlC.IsSound)	
		{
			mixer.SetFloat("MasterVolume",-3.9f);
		}
		else
		{
			MicControlC.IsSound = false;
			mixer.SetFloat("MasterVolume",-80f);
		}
	}

	/// <summary>
	/// Same sequence as the adult branch of OK, but no age is computed or stored.
	/// </summary>
	public void NoPress()
	{
		Dugmici.clip = Boing;
		Dugmici.Play();
		Managers.Room.GlobalAudioSource.clip = Managers.Room.ShowerCurtainClose;
		Managers.Room.GlobalAudioSource.Play();

		ChildMode = 0;
		Managers.Room.Age1 = 0;
		PlayerPrefs.SetInt("ChildMode", ChildMode);
		Managers.Room.Age.SetActive(false);
		if (!PlayerPrefs.HasKey("firstLaunch"))
		{

			Managers.Player.anim.Play("Pocetno");
			Managers.Room.Korak1();
		}
		else
		{
			Managers.Room.InterStitial.SetActive(true);
		}
		mixer.SetFloat("MasterVolume",-3.9f);
	}

}
