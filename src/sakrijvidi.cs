/*
 * Forwards banner show and hide requests as messages to the object named Ads, and does nothing
 * when no such object exists.
 */
using UnityEngine;

public class sakrijvidi : MonoBehaviour
{

	void Start()
	{


	}
	public void SakrijBaner()
	{
		if (GameObject.Find("Ads") != null)
			GameObject.Find("Ads").SendMessage("BanerceGAsi", string.Empty);

	}
	public void PrikaziBaner()
	{
		if (GameObject.Find("Ads") != null)
			GameObject.Find("Ads").SendMessage("Banerce", string.Empty);

	}
}
