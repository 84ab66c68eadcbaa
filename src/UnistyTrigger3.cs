/*
 * Is the same contact handling as UnistyTrigger1 for one more dirt object. "Unistivac" hits add 2
 * to the WC value and hide the mesh 0.2 s later, and "sapun" hits add bubbles until OnObject
 * latches.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UnistyTrigger3 : MonoBehaviour {

	bool OnObject;
	public GameObject Sapunica;
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		// Sapunica follows the renderer's enabled state frame by frame, so it disappears on the
		// frame after Destroy runs.
		if (GetComponent<MeshRenderer> ().enabled) {
			Sapunica.SetActive (true);
		} else {
			Sapunica.SetActive (false);
		}
	}
		void OnTriggerEnter(Collider col)
	{
			if (col.gameObject.tag == "Unistivac" )
			{
				GameObject.Destroy(col.gameObject);
				Managers.Player.wc.IncWCValue(2);
				GetComponent<Animator>().Play("smanjise");
				StartCoroutine (Destroy());

			}
			if (col.gameObject.tag == "sapun" )
			{
				if (OnObject == false){
					Soap.KolkoBalonceta = Soap.KolkoBalonceta +1;
				}
				StartCoroutine (Brojac ());
			}

	}
	IEnumerator Destroy()
	{

		yield return new WaitForSeconds (0.2f);
		GetComponent<MeshRenderer>().enabled = false;
	}
	IEnumerator Brojac()
	{
		yield return new WaitForSeconds (0.2f);
		OnObject = true;
	}
}
