/*
 * Pulses a material's alpha: every 0.5 s Kolko steps by 0.1 in sabira's direction, and Update
 * writes it as alpha and reverses direction at 1 or 0. Kolko starts at 0, so the first frame turns
 * the fade upward.
 */
using System.Collections;
using UnityEngine;

public class TikvaSwich : MonoBehaviour
{
	public Material Tikva;
	private float Kolko;
	bool sabira;
	private void OnEnable()
	{
		StartCoroutine("Sabiraj");
	}

	private void Update()
	{
		Tikva.color = new Color(1f, 1f, 1f, Kolko);
		if (Tikva.color.a >= 1)
		{
			sabira = false;
		}
		else if (Tikva.color.a <= 0)
		{
			sabira = true;
		}
	}
	IEnumerator Sabiraj()
	{
		while (true)
		{

			yield return new WaitForSeconds(0.5f);
			Debug.Log("IDESSSSS");
			if (sabira == true)
			{
				Debug.Log("OVDE");
				Kolko += 0.1f;
			} else if(sabira==false)
			{
				Debug.Log("OVDE1");
				Kolko -= 0.1f;
			}
		}
	}
}
