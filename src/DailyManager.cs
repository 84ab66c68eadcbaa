/*
 * Tracks a five-day reward streak from elapsed real time and keeps it in PlayerPrefs across
 * sessions. Awake loads the accumulated seconds ("difference") and the streak count ("DayOffer").
 * Init adds the time since the stored UTC timestamp ("sysString"), resets the streak once the
 * total passes 160000 seconds, and tints one icon per claimed day. OnApplicationQuit adds the
 * session length and stores the quit time, so time away and time played both count. OpenDay pays
 * the next day's coins when the total lies between 80000 and 159999 seconds, then restarts the
 * count, so it depends on Init having already added the elapsed time.
 */
using System;
using static Managers;
using UnityEngine;
using UnityEngine.UI;

public class DailyManager : MonoBehaviour
{
	/// <summary>
	/// Reward panel that OpenDay shows on every paid day and Close hides.
	/// </summary>
	public GameObject OpenReward;

	private DateTime currentDate;

	private DateTime oldDate;

	public Image Day1;

	public Image Day2;

	public Image Day3;

	public Image Day4;

	public Image Day5;

	private TimeSpan difference;

	private TimeSpan sessionTime;

	/// <summary>
	/// Seconds gathered toward the next claim; the thresholds in Init and OpenDay compare against
	/// this, and it is persisted as "difference".
	/// </summary>
	private int secondsAway;

	/// <summary>
	/// Claimed days so far, persisted as "DayOffer"; 1 to 5 select both the icon tint and the coin
	/// amount.
	/// </summary>
	public int Days;

	public bool daoNagradu1;

	public bool daoNagradu2;

	public bool daoNagradu3;

	public bool daoNagradu4;

	public bool daoNagradu5;

	private void Awake()
	{
		secondsAway = PlayerPrefs.GetInt("difference", secondsAway);
		Days = PlayerPrefs.GetInt("DayOffer", Days);
	}

	private void Start()
	{
		Init();
	}

	private void Init()
	{
		currentDate = DateTime.UtcNow;
		// On a first launch the counters start at zero but nothing is written here, so the key
		// check repeats until "firstLaunch" is set.
		if (!PlayerPrefs.HasKey("firstLaunch"))
		{
			Days = 0;
			secondsAway = 0;
		}
		else
		{
			long savedBinary = Convert.ToInt64(PlayerPrefs.GetString("sysString", currentDate.ToBinary().ToString()));
			DateTime lastDate = DateTime.FromBinary(savedBinary);
			// Elapsed time since the last quit or the last Init, using the UTC binary timestamp
			// written there.
			difference = currentDate.Subtract(lastDate);
			// With no stored quit time yet, no time has passed.
			secondsAway += (int)difference.TotalSeconds;
			PlayerPrefs.SetInt("difference", secondsAway);
			// Counted up to now, so a reload after a mini-game adds only the time since.
			PlayerPrefs.SetString("sysString", currentDate.ToBinary().ToString());
			// Example: quitting and returning 45 hours later adds 162000 seconds, which passes
			// 160000 and resets the streak to day 0 before any reward can be claimed.
			if (secondsAway > 160000f)
			{
				Clean();
				PlayerPrefs.SetInt("DayOffer", Days);
				PlayerPrefs.SetInt("difference", secondsAway);
			}
		}
		// Days 1–5 tint that many day icons green; 0 and above 5 show all white.
		if (Days == 0)
		{
			Day1.color = new Color(255f, 255f, 255f, 255f);
			Day2.color = new Color(255f, 255f, 255f, 255f);
			Day3.color = new Color(255f, 255f, 255f, 255f);
			Day4.color = new Color(255f, 255f, 255f, 255f);
			Day5.color = new Color(255f, 255f, 255f, 255f);
		}
		if (Days == 1)
		{
			Day1.color = new Color(0f, 1f, 55f / 255f, 1f);
			Day2.color = new Color(255f, 255f, 255f, 255f);
			Day3.color = new Color(255f, 255f, 255f, 255f);
			Day4.color = new Color(255f, 255f, 255f, 255f);
			Day5.color = new Color(255f, 255f, 255f, 255f);
		}
		else if (Days == 2)
		{
			Day1.color = new Color(0f, 1f, 55f / 255f, 1f);
			Day2.color = new Color(0f, 1f, 55f / 255f, 1f);
			Day3.color = new Color(255f, 255f, 255f, 255f);
			Day4.color = new Color(255f, 255f, 255f, 255f);
			Day5.color = new Color(255f, 255f, 255f, 255f);
		}
		else if (Days == 3)
		{
			Day1.color = new Color(0f, 1f, 55f / 255f, 1f);
			Day2.color = new Color(0f, 1f, 55f / 255f, 1f);
			Day3.color = new Color(0f, 1f, 55f / 255f, 1f);
			Day4.color = new Color(255f, 255f, 255f, 255f);
			Day5.color = new Color(255f, 255f, 255f, 255f);
		}
		else if (Days == 4)
		{
			Day1.color = new Color(0f, 1f, 55f / 255f, 1f);
			Day2.color = new Color(0f, 1f, 55f / 255f, 1f);
			Day3.color = new Color(0f, 1f, 55f / 255f, 1f);
			Day4.color = new Color(0f, 1f, 55f / 255f, 1f);
			Day5.color = new Color(255f, 255f, 255f, 255f);
		}
		else if (Days == 5)
		{
			Day1.color = new Color(0f, 1f, 55f / 255f, 1f);
			Day2.color = new Color(0f, 1f, 55f / 255f, 1f);
			Day3.color = new Color(0f, 1f, 55f / 255f, 1f);
			Day4.color = new Color(0f, 1f, 55f / 255f, 1f);
			Day5.color = new Color(0f, 1f, 55f / 255f, 1f);
		}
		else if (Days > 5)
		{
			Day1.color = new Color(255f, 255f, 255f, 255f);
			Day2.color = new Color(255f, 255f, 255f, 255f);
			Day3.color = new Color(255f, 255f, 255f, 255f);
			Day4.color = new Color(255f, 255f, 255f, 255f);
			Day5.color = new Color(255f, 255f, 255f, 255f);
		}
	}

	public void Clean()
	{
		Day1.color = new Color(255f, 255f, 255f, 255f);
		Day2.color = new Color(255f, 255f, 255f, 255f);
		Day3.color = new Color(255f, 255f, 255f, 255f);
		Day4.color = new Color(255f, 255f, 255f, 255f);
		Day5.color = new Color(255f, 255f, 255f, 255f);
		Days = 0;
		secondsAway = 0;
		PlayerPrefs.SetInt("difference", secondsAway);
		PlayerPrefs.SetInt("DayOffer", Days);
	}

	public void Close()
	{
		OpenReward.SetActive(false);
	}

	private void OnApplicationQuit()
	{
		// The time played since Init counts too.
		DateTime newDate = DateTime.UtcNow;
		// currentDate is the Init time, and Init rewrote "sysString" to that time, so the launch
		// gap and the session are each counted exactly once.
		sessionTime = newDate.Subtract(currentDate);
		secondsAway += (int)sessionTime.TotalSeconds;
		PlayerPrefs.SetInt("difference", secondsAway);
		PlayerPrefs.SetString("sysString", DateTime.UtcNow.ToBinary().ToString());
	}

	public void OpenDay()
	{
		// Example: returning 25 hours later gives about 90000 seconds, inside the window, so the
		// streak advances. A total of 159999 or 160000 neither pays nor resets.
		if (secondsAway > 80000f && secondsAway < 159999f)
		{
			// The new count is saved before the reward is handed out, so reopening the game cannot
			// pay the same day twice.
			Days++;
			secondsAway = 0;
			PlayerPrefs.SetInt("DayOffer", Days);
			PlayerPrefs.SetInt("difference", secondsAway);
			// Rewards rise 30, 50, 100, 250 and 500 coins for days 1 to 5; from day 6 on, the
			// count still rises but nothing is paid or shown.
			if (Days == 1)
			{
				OpenReward.SetActive(true);
				Coin.AddCoins(30);
			}
			else if (Days == 2)
			{
				OpenReward.SetActive(true);
				Coin.AddCoins(50);
			}
			else if (Days == 3)
			{
				OpenReward.SetActive(true);
				Coin.AddCoins(100);
			}
			else if (Days == 4)
			{
				OpenReward.SetActive(true);
				Coin.AddCoins(250);
			}
			else if (Days == 5)
			{
				OpenReward.SetActive(true);
				Coin.AddCoins(500);
			}
		}
	}
}
