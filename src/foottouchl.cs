/*
 * Handles a tap on the character's right foot. The kick is allowed only when no overlay panel,
 * shower camera, settings, age or interstitial screen is shown, and no listed WC or soaping
 * animation plays. It also needs numberTwo false, zero soap bubbles, Age1 at 0, the player awake,
 * the xylophone closed and the kitchen hidden. Outside the bedroom and Presvlacenje1, the tap
 * raises the play value, plays the kick and sets Udarci. In the bedroom it only plays "sp noga d".
 */
using UnityEngine;
using System.Collections;

public class foottouchl : MonoBehaviour
{
	CharacterSoundPlayer Sound;
	/// <summary>
	/// Starts at -1 so the first tap sets it to 0; taps then alternate 0, 1, 0, 1 as the Udarci
	/// animator value.
	/// </summary>
	public int Brojac;
	public void Start()
	{
		Brojac = -1;
	}
	public void OnMouseDown()
	{
		if (Managers.Room.OdgledaoVideoPanel.activeInHierarchy == false) {
			if (Managers.Room.WcShowerCamera.activeInHierarchy == false) {
						if (Managers.Player.anim.GetCurrentAnimatorStateInfo (0).IsName ("nastavak wc izlazi") == false) {
								if (Managers.Player.wc.numberTwo == false) {
										if (Managers.Player.anim.GetCurrentAnimatorStateInfo (0).IsName ("WcIzlazi") == false) {
												if (Soap.KolkoBalonceta == 0) {
														if (Managers.Room.SettingsSoba.activeInHierarchy == false) {
																if (Managers.Room.Age.activeInHierarchy == false) {
																		if (Managers.Room.InterStitial.activeInHierarchy == false) {
																				if (Managers.Room.Age1 == 0) {
																						if (Managers.Player.isAwake == true) {
																								if (Xylophone.IsOpenXyl == false) {
																										if (Managers.Room.Kitchen.activeInHierarchy == false) {
																												if (Managers.Player.anim.GetCurrentAnimatorStateInfo (0).IsName ("SapunjaSe") == false) {
																														
								
																														if (Managers.Room.BedRoom.activeInHierarchy == false && Managers.Room.Presvlacenje1.activeInHierarchy == false) {
																																
																																Managers.Player.play.IncPlayValue();
																																Brojac++;
																																if (Brojac > 1) {
																																	Brojac = 0;
																																}
								
																																		Managers.Player.anim.Play ("UdaracNogaDesna");
																																		Managers.Player.anim.SetInteger ("Udarci", Brojac);
																																		StartCoroutine (Stop ());
																												} else if (Managers.Room.BedRoom.activeInHierarchy == true && Managers.Player.isAwake == true && Managers.Room.InterStitial.activeInHierarchy == false) {
																														Managers.Player.anim.Play ("sp noga d");
																												
																												}


														
																												}
																										}
																								}
																						}
																				}
																		}
																}
														}
												}

										}
								}
						}
			}
		}
	}

	/// <summary>
	/// Each tap starts a new Stop, so an earlier one can clear udarac less than five seconds after
	/// the latest tap.
	/// </summary>
	IEnumerator Stop()
	{
		MikControl.udarac = true;
		yield return new WaitForSeconds (5);
		MikControl.udarac = false;
	}
}
