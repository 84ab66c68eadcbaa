using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class EatManager : MonoBehaviour
{
    public Slider slid;
    public Text percentageText;

    public float value;
    public float incValue;

    public float incSpeed;
    public float decSpeed;

    public bool incValueCoroutineIsRunning = false;
    public bool decValueCoroutineIsRunning = false;

    public Coroutine IncValueCorutine;
    public Coroutine DecValueCorutine;

    private Coroutine incValueCoroutine;

    public bool daljede = false;


    public IEnumerator IncValue()
    {
        incValueCoroutineIsRunning = true;

        // Each step takes 1 from the pending incValue and adds 1 to hunger and 1 XP, stopping early
        // at 100. Example: incValue 5 from value 97 gives 3 steps.
        while (incValue >= 1 && value < 100)
        {
            incValue -= 1.0f;
            value += 1.0f;
            slid.value = value;
            SetPercentageText();
             Managers.Level.addXp(1);
            Managers.Room.eatPercentage.SetActive(true);
            // Starts a new timer at each step, so the percentage label hides 0.6 s after any step,
            // not after the last one.
            StartCoroutine(iskljuciProcente());

            yield return new WaitForSeconds(incSpeed);
        }

        incValue = 0.0f;
        incValueCoroutineIsRunning = false;
    }

    IEnumerator iskljuciProcente()
    {
        yield return new WaitForSeconds(.6f);
        Managers.Room.eatPercentage.SetActive(false);
    }

	void Update () {
	    if (!PlayerPrefs.HasKey("firstLaunch")) return;
        
	    if (value <= 20 && Managers.Player.isAwake == true)
	    {
            Managers.Player.anim.SetInteger("Hungry", 1);
        }

        else
        {
            Managers.Player.anim.SetInteger("Hungry", 0);
        }
	}

    public IEnumerator DecValue()
    {
        decValueCoroutineIsRunning = true;

        while (value > 0.0f)
        {
            // While daljede is true, the value stays where it is but the loop keeps running.
            if (daljede == false)
            {
                value -= 1.0f;
                slid.value = value;
                SetPercentageText();
            }
            
            yield return new WaitForSeconds(decSpeed);
        }

        decValueCoroutineIsRunning = false;
    }

    public void SetPercentageText()
    {
        percentageText.text = Mathf.Clamp(value, 0.0f, 100.0f).ToString("F0");
    }

    public void IncEatValue(int incVal)
    {
        // incValueCoroutine is never cleared when IncValue finishes on its own. So after the first
        // feed, every later call goes through the restart branch, which adds to the leftover
        // incValue (0 once a run has finished).
        if (incValueCoroutine == null)
        {
            incValue = incVal;
            incValueCoroutine = StartCoroutine(IncValue());
            
        }
        else if (incValue <= 100)
        {
            // The increment still pending (0 if the run had finished) is added to the new one and
            // the loop restarts. Example: 3 left plus a feed of 10 gives 13, run as 13 steps.
            incValue += incVal;
            StopCoroutine(incValueCoroutine);
            incValueCoroutine = null;
            incValueCoroutine = StartCoroutine(IncValue());
        }

        // DecValue stops at 0, so feeding restarts the decay.
        if (!decValueCoroutineIsRunning)
        {
            // Ako je ugasio decrement pokreni ga ponovo
            DecEatValue();
        }
    }

    public void DecEatValue()
    {
        slid.value = value;
        SetPercentageText();

        if (!decValueCoroutineIsRunning)
        {
            StartCoroutine(DecValue());
        }
    }
}
