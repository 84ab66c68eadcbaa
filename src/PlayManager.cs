/*
 * Keeps the play need as a value shown on a slider and a percentage label. DecValue drops it by
 * one every decSpeed seconds until it reaches zero, and IncValue adds one and shows a popup for
 * 0.7 seconds. The running flags stop duplicate coroutines from stacking. Start loads a saved
 * one-shot bonus and starts the decay, then adds the bonus half a second later.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class PlayManager : MonoBehaviour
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
    public float addHapienesGame;

    private void Start()
    {
        // The saved bonus is read here, then WaithforHapp adds it and stores zero, so a bonus is
        // applied at most once per launch.
        addHapienesGame=PlayerPrefs.GetFloat("valuePlay",addHapienesGame);
        DecPlayValue();
        StartCoroutine(WaithforHapp(0.5f));
    }

    public IEnumerator IncValue()
    {
        incValueCoroutineIsRunning = true;
        slid.value = value+addHapienesGame;
        // The value is not clamped here, so 100 becomes 101. SetPercentageText still shows 100.
        value++;
        slid.value = value;
        SetPercentageText();
        PlayerPrefs.Save();
        Managers.Level.addXp(1);
        Managers.Room.playPercentage.SetActive(true);
        yield return new WaitForSeconds(0.7f);
        Managers.Room.playPercentage.SetActive(false);
        incValueCoroutineIsRunning = false;
    }

    public IEnumerator DecValue()
    {
        decValueCoroutineIsRunning=true;
        // Values move in whole steps, and the loop stops as soon as the value is zero or below.
        while (value >0)
        {
            value--;
            slid.value = value;
            SetPercentageText();
            PlayerPrefs.Save();
            yield return new WaitForSeconds(decSpeed);
        }
        decValueCoroutineIsRunning = false;
    }
    private void Update()
    {
        // Animator updates are skipped until the first-launch key exists.
        if(!PlayerPrefs.HasKey("firstLaunch"))
        {
            return;
        }
        // At or below 20 while awake, the Play animator integer is set to 1 so the pet shows the
        // need.
        if (value <= 20 && Managers.Player.isAwake)
        {
            Managers.Player.anim.SetInteger("Play", 1);
        }
        
        else
        {
            Managers.Player.anim.SetInteger("Play", 0);
        }
    }

    public void SetPercentageText()
    {
        // The clamp affects only the label, and "F0" rounds to a whole number, for example 33.6
        // shows as 34.
        percentageText.text = Mathf.Clamp(value, 0, 100).ToString("F0");
    }

    /// <summary>
    /// Each flag check keeps at most one increment and one decay coroutine running, however often
    /// this is called.
    /// </summary>
    public void IncPlayValue()
    {
        if (!incValueCoroutineIsRunning)
        {
            StartCoroutine(IncValue());
        }
        if (!decValueCoroutineIsRunning)
        {
            DecPlayValue();
        }
    }

    public void DecPlayValue()
    {
        SetPercentageText();
        if (!decValueCoroutineIsRunning)
        {
            StartCoroutine(DecValue());
        }
        PlayerPrefs.Save();
    }

    public IEnumerator WaithforHapp(float time)
    {
        // Consumes the one-shot bonus: once the saved needs are loaded, it is added to play, then
        // zeroed in memory and in prefs.
        yield return new WaitForSeconds(time);
        // For example, value 40 with a bonus of 70 clamps to 100. Zeroing the bonus in prefs keeps
        // it from being applied again on the next launch.
        value = Mathf.Clamp(value + addHapienesGame, 0, 100);
        slid.value = value;
        addHapienesGame = 0;
        PlayerPrefs.SetFloat("valuePlay",addHapienesGame);
    }
}
