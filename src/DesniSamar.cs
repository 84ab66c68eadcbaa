/*
 * Each drag frame, while Player is awake and PlayGuitar is closed, replays animation
 * 5_12_kad_se_udari_na_desno.
 */
using static Managers;
using UnityEngine;

public class DesniSamar : MonoBehaviour
{
	public GameObject SoapClones;

	public void OnMouseDrag()
	{
		if (Player.isAwake && !PlayGuitar.isOpen)
		{
			Player.anim.Play("5_12_kad_se_udari_na_desno");
		}
	}
}
