using System.Collections;
using UnityEngine;

public class Stroksi : MonoBehaviour
{
	public int DecSpeed;
	public static int StrokaLevel;
	public int StrokaLevelPreuzimanje;
	public bool decValueRunning, incValueRunning;

	private void Awake()
	{
		// Loads the saved level. When nothing is saved it falls back to the current static value,
		// which is 0 on a first run.
		StrokaLevel = PlayerPrefs.GetInt("StrokaLevel1", StrokaLevel);
	}

	private void Update()
	{
		// Restarts the decrease when it has finished, refills at 0, and saves every frame.
		IncDec();
		StrokaLevelFunc();
	}

	IEnumerator DecValue()
	{
		decValueRunning = true;
		while (StrokaLevel>0)
		{
			StrokaLevel--;
			yield return new WaitForSeconds(DecSpeed);
		}
		decValueRunning = false;
	}
	IEnumerator IncValue()
	{
		incValueRunning = true;
		if (StrokaLevel < 100)
		{
			// Jumps straight to 100 instead of stepping, then waits DecSpeed seconds.
			StrokaLevel = 100;
			yield return new WaitForSeconds(DecSpeed);
		}
		incValueRunning = false;
	}
	public void IncStrokaValue()
	{
		if (!incValueRunning)
		{
			StartCoroutine(IncValue());
		}
	}
	public void DecWCValue()
	{
		if (!decValueRunning)
		{
			StartCoroutine(DecValue());
		}
	}
	void IncDec()
	{
		DecWCValue();
		// The level refills only once the decrease has run it down to 0.
		if (!decValueRunning) IncStrokaValue();
	}
	void StrokaLevelFunc()
	{
		PlayerPrefs.SetInt("StrokaLevel1", StrokaLevel);
	}
}
