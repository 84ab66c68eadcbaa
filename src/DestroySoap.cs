/*
 * Disables the SphereCollider of anything tagged sope-sphere that enters this trigger; Destroyer,
 * once started, removes this object after 0.05 seconds.
 */
using System.Collections;
using UnityEngine;

public class DestroySoap : MonoBehaviour
{
	private void Start()
	{
	}

	private void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "sope-sphere")
		{
			col.GetComponent<SphereCollider>().enabled = false;
		}
	}

	private IEnumerator Destroyer()
	{
		yield return new WaitForSeconds(0.05f);
		Destroy(gameObject);
	}
}
