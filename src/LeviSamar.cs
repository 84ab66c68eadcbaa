/*
 * Dragging the object while awake, with the guitar closed, replays the left-hit animation every
 * frame.
 */
using UnityEngine;

public class LeviSamar : MonoBehaviour {
	
	public GameObject SoapClones;

	
	public void OnMouseDrag()
	{
		if (Managers.Player.isAwake && PlayGuitar.isOpen == false) 
		{  
            Managers.Player.anim.Play ("5_21_kad_se_udari_na_levo_N");
		}
	}
}
