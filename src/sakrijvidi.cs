using UnityEngine;

public class sakrijvidi : MonoBehaviour
{

	public sakrijvidi()
	{
	}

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
