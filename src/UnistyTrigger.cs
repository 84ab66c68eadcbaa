/*
 * Handles a dirt object that can be scrubbed away and tapped. A trigger contact with a "Unistivac"
 * object destroys that object, adds 2 to the player's WC value, plays "smanjise" and hides the
 * mesh 0.2 s later. A "sapun" contact adds one to the shared Soap.KolkoBalonceta counter until
 * OnObject latches. Releasing a tap starts Proveri only when numberTwo is false and none of the
 * listed WC states is playing. Proveri plays "trese se" and then sets the static Udarac flag from
 * the spheres counted by taps.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UnistyTrigger : MonoBehaviour {

	/// <summary>
	/// Becomes true 0.01 s after the first soap contact and is never cleared here, so only soap
	/// contacts that arrive before that latch add to the bubble counter.
	/// </summary>
	private bool OnObject;
    /// <summary>
    /// Static so other classes can read it; only Proveri writes it, after its 5 s wait.
    /// </summary>
    public static bool Udarac;
    int sphereCount;
	void Start () {
		
	}
	
	/// <summary>
	/// Each tap counts every object tagged "sope-sphere" into sphereCount, so the count grows by that
	/// number per tap.
	/// </summary>
	void OnMouseDown()
	{
		 GameObject[] SopeSphere  = GameObject.FindGameObjectsWithTag("sope-sphere");
			foreach(GameObject SopeS in SopeSphere )
		{
			sphereCount++;
		}

	}
		void OnTriggerEnter(Collider col)
	{
			if (col.gameObject.tag == "Unistivac" )
			{
				GameObject.Destroy(col.gameObject);
				Managers.Player.wc.IncWCValue(2);
				GetComponent<Animator> ().Play ("smanjise");
				StartCoroutine (Destroy ());

			}
			if (col.gameObject.tag == "sapun" )
			{
				if (OnObject == false){
					Soap.KolkoBalonceta = Soap.KolkoBalonceta +1;
				}
				StartCoroutine (Brojac ());
			}

	}
	public void OnMouseUp()
	{
		if (Managers.Player.wc.numberTwo == false) {
			
						// Proveri starts only when the player's layer-0 state is none of these
						// eight WC states.
						if (Managers.Player.anim.GetCurrentAnimatorStateInfo (0).IsName ("wcide3") == false) {
							if (Managers.Player.anim.GetCurrentAnimatorStateInfo (0).IsName ("wcide2") == false) {
								if (Managers.Player.anim.GetCurrentAnimatorStateInfo (0).IsName ("wc vrata") == false) {
									if (Managers.Player.anim.GetCurrentAnimatorStateInfo (0).IsName ("wc vrata 1") == false) {
										if (Managers.Player.anim.GetCurrentAnimatorStateInfo (0).IsName ("Wc ide1") == false) {
											if (Managers.Player.anim.GetCurrentAnimatorStateInfo (0).IsName ("WcIzlazi") == false) {
												if (Managers.Player.anim.GetCurrentAnimatorStateInfo (0).IsName ("nastavak wc izlazi") == false) {
													if (Managers.Player.anim.GetCurrentAnimatorStateInfo (0).IsName ("WcAnimSkace") == false) {

														StartCoroutine (Proveri ());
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
	/// After 5 s, Udarac is true only if more than 5 spheres were counted since the last check;
	/// sphereCount always resets.
	/// </summary>
	IEnumerator Proveri()
	{
		if (Managers.Player.wc.numberTwo == false) {
			
			Managers.Player.anim.Play ("trese se");
		}
		yield return new WaitForSeconds (5f);
		if (sphereCount > 5) {
			Udarac = true;
			sphereCount = 0;
		} 
		else {
				sphereCount = 0;
			Udarac = false;
		}
	}
	IEnumerator Destroy()
	{

		yield return new WaitForSeconds (0.2f);
		GetComponent<MeshRenderer>().enabled = false;
	}
	IEnumerator Brojac()
	{
		yield return new WaitForSeconds (0.01f);
		OnObject = true;
	}
}
