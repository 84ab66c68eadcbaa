/*
 * Destroys objects tagged sope-sphere or Unistivac that enter this trigger, clearing Soap._isSoap
 * for the former.
 */
using UnityEngine;

public class BubbleDestroyer : MonoBehaviour {

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "sope-sphere")
		{
			Destroy(other.gameObject);
			Soap._isSoap = false;
 		}
		else if (other.gameObject.tag == "Unistivac")
		{
			Destroy(other.gameObject);
		}
		
	}

}
