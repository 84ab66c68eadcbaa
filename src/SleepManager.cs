/*
 * Keeps the sleep need, which decays by one every decSpeed seconds while the pet is awake and
 * rises by one every incSpeed seconds while asleep. IncSleepValue and DecSleepValue each stop the
 * other direction's coroutine through its stored handle and start their own only when their handle
 * is null. IncDecSleepValue chooses between them from isAwake and persists the flag. Start sets
 * the regeneration step to 0.065 s before the first-launch key exists and 15 s after. Update
 * drives the Sleep animator integer once that key exists.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class SleepManager : MonoBehaviour
{
    public Slider slid;
    public Text percentageText;
    public float value;
    public float incValue;
    public float incSpeed;
    public float decSpeed;
    public bool incValueCoroutineIsRunning;
    public bool decValueCoroutineIsRunning;
    public Coroutine IncValueCorutine;
    public Coroutine DecValueCorutine;

    private void Start()
    {
        if (!PlayerPrefs.HasKey("firstLaunch"))
        {
            incSpeed = 0.065f;
        }
        else
        {
            incSpeed = 15;
        }
    }

    private void Update()
    {
        if (!PlayerPrefs.HasKey("firstLaunch"))
        {
            return;
        }
        if (value <= 20 && Managers.Player.isAwake)
        {
            Managers.Player.anim.SetInteger("Sleep", 1);
        }
        else
        {
            Managers.Player.anim.SetInteger("Sleep", 0);
        }
    }

    public IEnumerator IncValue()
    {
        incValueCoroutineIsRunning = true;

        // The bound is inclusive, so up to incValue + 1 steps run, stopping early at 100.
        for (int i = 0; i <= incValue && value < 100; i++)
        {
            if (!PlayerPrefs.HasKey("firstLaunch"))
            {
                // Before the first-launch key exists, sleep only rises while it is 50 or below.
                // From 51 on, the iterations neither change anything nor yield, so the loop runs
                // out in the same frame.
                if (value <= 50)
                {
                    value++;
                    slid.value = value;
                    SetPercentageText();

                    Managers.Level.addXp(1);

                    Managers.Room.sleepPercentage.SetActive(true);
                    yield return new WaitForSeconds(incSpeed);
                }
            }
            else
            {
                value++;
                slid.value = value;
                SetPercentageText();
                Managers.Level.addXp(1);

                Managers.Room.sleepPercentage.SetActive(true);
                Debug.Log("UPALIO PROCENTE nije tutorijal");
                // After the first launch, each one-point step waits incSpeed, 15 s as set by
                // Start.
                yield return new WaitForSeconds(incSpeed);
            }
        }
        incValueCoroutineIsRunning = false;

    }

    public IEnumerator DecValue()
    {
        decValueCoroutineIsRunning = true;

        while (value > 0)
        {
            value--;
            slid.value = value;
            SetPercentageText();
            yield return new WaitForSeconds(decSpeed);
        }

        decValueCoroutineIsRunning = false;
    }

    public void SetPercentageText()
    {
        percentageText.text = Mathf.Clamp(value, 0, 100).ToString("F0");
    }

    public void IncSleepValue()
    {
        // The handles are not cleared when a coroutine finishes by itself. A finished increment
        // therefore blocks a new one until DecSleepValue nulls IncValueCorutine, and the same
        // holds the other way round.
        if (DecValueCorutine != null)
        {
            StopCoroutine(DecValueCorutine);
            DecValueCorutine = null;
        }
        if (IncValueCorutine == null)
        {
            IncValueCorutine = StartCoroutine(IncValue());
        }
    }

    public void DecSleepValue()
    {
        // Calls Managers.Room.DestroyZEf before the decay starts.
        Managers.Room.DestroyZEf();
        slid.value = value;
        SetPercentageText();

        if (IncValueCorutine != null)
        {
            StopCoroutine(IncValueCorutine);
            IncValueCorutine = null;
        }
        if (DecValueCorutine == null)
        {
            DecValueCorutine = StartCoroutine(DecValue());
        }
    }

    public void IncDecSleepValue()
    {
        SetPercentageText();

        if (!Managers.Player.isAwake)
        {
            Debug.Log("Spava");
            IncSleepValue();
        }
        else if (Managers.Player.isAwake)
        {
            DecSleepValue();
        }

        // The current flag is saved so the next AutoLoadPlayerPrefs restores the same direction.
        PrefsManager.SetBool("isAwake", Managers.Player.isAwake);
    }
}
