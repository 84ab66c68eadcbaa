/*
 * Keeps the player's coin count, saving it under the "coins" PlayerPrefs key and showing it on
 * both a UI Text and a TextMesh after every change. Startup loads the count, then starts a
 * one-second coroutine that zeroes and saves two outside counters.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class CoinManager : MonoBehaviour,IGameManager
{

	public Text coinDisplay;
	public TextMesh coinDisplaySupermarket;
	public int value = 0;
	public ManagerStatus status { get; private set;}
	
	public void Startup()
	{
		// With no saved key and Moneyyy.Money at 20, value starts at 50 + 20 = 70.
		value = PlayerPrefs.GetInt("coins", 50)+Moneyyy.Money;
		coinDisplay.text = value.ToString();
		coinDisplaySupermarket.text = value.ToString ();
		status = ManagerStatus.Started;
		StartCoroutine (JustWaithASec (1f));
		
	}

	public void Update()
	{
		AddCoins (1);
		RemoveCoins (1);
	}

	public void AddCoins(int amount)
	{
		value += amount;
		PlayerPrefs.SetInt("coins", value);
		coinDisplay.text = value.ToString();
		coinDisplaySupermarket.text = value.ToString ();
			
	}

	public void RemoveCoins(int amount)
	{
		value -= amount;
		PlayerPrefs.SetInt ("coins", value);
		coinDisplay.text = value.ToString ();
		coinDisplaySupermarket.text = value.ToString ();
	}

	IEnumerator JustWaithASec(float Time)
	{
		yield return new WaitForSeconds (Time);
		Picker.CoinsNumber = 0;
		Moneyyy.Money = 0;
		PlayerPrefs.SetInt ("CircleCoins", Picker.CoinsNumber);
		PlayerPrefs.SetInt ("MoneyCircle" , Moneyyy.Money);
	}

}
