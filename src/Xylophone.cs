/*
 * Opens and closes a xylophone mini-game view over the room. GoXyl shows an interstitial, hides
 * the banner, moves Ksilofonce to GoOut and starts Xyli. Xyli sets the static IsOpenXyl flag at
 * once, then over 0.5 s plays the player's xylophone animations, shows the xylophone objects and
 * hides room controls. Quit clears the flag, restores the banner and controls and returns
 * Ksilofonce to LivingPosition; it is called directly or by Exit after Escape.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Xylophone : MonoBehaviour {

	public GameObject PlayerUI;
	public GameObject KsilofonObject;
	public GameObject KsilBack;
	/// <summary>
	/// Static so other scripts can tell whether the xylophone view is open; Start resets it to
	/// false.
	/// </summary>
	public static bool IsOpenXyl;
	public GameObject Ksilofonce;
	public Vector3 LivingPosition;
	public Vector3 GoOut;
	void Start () {
		IsOpenXyl = false;
	}
	
	// Update is called once per frame
	void Update () {
		// Escape closes via Exit after 0.3 s, once per press.
		if (Input.GetKeyDown (KeyCode.Escape) && IsOpenXyl == true) {
			StartCoroutine (Exit (0f));
		}
		// Hides the room controls every frame while the view is open, so anything that re-enables
		// them is overridden on the next frame.
		if (IsOpenXyl) {
			Managers.Room.Volume.SetActive (false);
			Managers.Room.ArrangeIcon.SetActive (false);
			Managers.Room.Play.SetActive (false);
			Managers.Room.Guitar.SetActive (false);
			PlayerUI.SetActive (false);
		}
	}
	public void GoXyl()
	{
		adsUnity.ShowInterstitial ("KsilofonOpenLok");
		adsUnity.HideBanner ();
		Managers.Room.Klik ();
		Ksilofonce.transform.position = GoOut;
		StartCoroutine (Xyli(0.1f));
		Managers.Room.Gift.SetActive (false);
	}
	IEnumerator Xyli ( float Vreme)
	{
		IsOpenXyl = true;
		yield return new WaitForSeconds (0.2f);
		// A Quit during the waits leaves the view closed.
		if (!IsOpenXyl) yield break;
		Managers.Player.anim.Play ("ksilofon");
		yield return new WaitForSeconds (0.3f);
		if (!IsOpenXyl) yield break;
		Managers.Player.anim.Play ("ksilofon ajdl");
		KsilBack.SetActive (true);

		KsilofonObject.SetActive (true);
		PlayerUI.SetActive (false);
		Managers.Room.Volume.SetActive (false);
		Managers.Room.ArrangeIcon.SetActive (false);
		Managers.Room.WarderobeIcon.SetActive (false);
		Managers.Room.Play.SetActive (false);
		Managers.Room.Guitar.SetActive (false);
	}
	public void Quit()
	{
		
		adsUnity.ShowBanner ();
		IsOpenXyl = false;
		Managers.Player.anim.Play ("ksilofon odlazi");
		KsilofonObject.SetActive (false);
		KsilBack.SetActive (false);
		Managers.Room.Volume.SetActive (true);
		Managers.Room.ArrangeIcon.SetActive (true);
		Managers.Room.WarderobeIcon.SetActive (true);
		Managers.Room.Play.SetActive (true);
		Managers.Room.Guitar.SetActive (true);
		PlayerUI.SetActive (true);
		Ksilofonce.transform.position = LivingPosition;
	}
	IEnumerator Exit(float time)
	{
		yield return new WaitForSeconds (0.3f);
		Quit ();
	}
}
