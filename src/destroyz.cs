/*
 * Destroys its own game object 1.5 seconds after start, through a coroutine whose parameter sets
 * the delay.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class destroyz : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartCoroutine (Destroys(1.5f));
	}
	IEnumerator Destroys(float Time)
	{
		yield return new WaitForSeconds (Time);
		 Destroy(gameObject);
	}
}
