/*
 * Keeps the WC need, which decays by one every decSpeed seconds and is raised by IncWCValue in
 * one-point steps, each shown with a popup. When numberTwo is set, the raise first moves the
 * character to the toilet. Afterwards it plays the flush clip, calls goToWC and clears the flag.
 * Stopiraj cancels the raise through its stored handle. Update drives the WC animator integer once
 * the first-launch key exists.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class WCManager : MonoBehaviour
{
    public Slider slid;
    public Text percentageText;
    public float value;
    public float incValue;
    public float incSpeed;
    public float decSpeed;
    public bool incValueCoroutineIsRunning;
    public bool decValueCoroutineIsRunning;
    [HideInInspector]
    public Coroutine IncValueCorutine;
    [HideInInspector]
    public Coroutine DecValueCorutine;
    public bool numberTwo;

    private void Start()
    {
        if (!PlayerPrefs.HasKey("firstLaunch"))
        {
            incSpeed = 0.065f;
        }
        else
        {
            incSpeed = 0.125f;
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
            Managers.Player.anim.SetInteger("WC", 1);
        }
        else
        {
            Managers.Player.anim.SetInteger("WC", 0);
        }
    }

    public void Stopiraj()
    {
        incValueCoroutineIsRunning = false;
        // Stopping here skips the lines after the loop, so numberTwo stays set and no flush plays.
        StopCoroutine(IncValueCorutine);
        Debug.Log("STOPIRAJJJJJ");
    }

    public IEnumerator IncValue()
    {
      
        incValueCoroutineIsRunning = true;
        
        if (numberTwo)
        {
            Managers.Room.Character.transform.position = Managers.Room.CharacterWCPostionToilet;
        }
        // The bound is exclusive and is re-read each iteration. For example, IncWCValue(10) from
        // 95 runs five steps and stops at 100.
        for (int i = 0; i < incValue && value < 100; i++)
        {
            value++;
            slid.value = value;
            SetPercentageText();
            Managers.Level.addXp(1);

            Managers.Room.wcPercentage.SetActive(true);
            yield return new WaitForSeconds(incSpeed);
            // Each step takes incSpeed plus 0.15 s, for example 0.125 + 0.15 = 0.275 s after the
            // first launch, and the popup is hidden again at the end of every step.
            yield return new WaitForSeconds(0.15f);
            Managers.Room.wcPercentage.SetActive(false);
        }

        if (numberTwo)
        {
            numberTwo = false;
            Managers.Room.GlobalAudioSource.clip = Managers.Room.toiletFlush;
            Managers.Room.GlobalAudioSource.Play();

            Managers.Room.goToWC();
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

    public void IncWCValue(float val)
    {
        // The new amount is stored even while a raise is running, and that running loop then uses
        // it as its bound.
        incValue = val;

        if (!incValueCoroutineIsRunning)
        {
            IncValueCorutine = StartCoroutine(IncValue());
        }
        SetPercentageText();
        if (!decValueCoroutineIsRunning)
        {
            DecWCValue();
        }
    }

    public void DecWCValue()
    {
        slid.value = value;
        SetPercentageText();

        if (!decValueCoroutineIsRunning)
        {
            StartCoroutine(DecValue());
        }
    }
}
