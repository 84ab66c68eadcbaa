/*
 * Owns the four need components (play, eat, wc, sleep), persists them in PlayerPrefs, and catches
 * them up for real time that passed while the app was away. Startup takes the components from the
 * same GameObject, loads the saved values, syncs sliders and labels, and picks sleep decay or
 * regeneration from isAwake. Gaining focus runs Init: on the first launch it sets defaults,
 * otherwise it subtracts elapsed seconds divided by each decSpeed from the needs; then it restarts
 * their decay coroutines. Losing focus or being disabled runs DeInit. DeInit stamps the time,
 * saves, and queues a notification for when each falling need will reach 20.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlayerManager : MonoBehaviour, IGameManager
{
    public Animator anim;
    public GameObject eatCollider;
    public bool isAwake;

    public PlayManager play;
    public EatManager eat;
    public WCManager wc;
    public SleepManager sleep;

    public ManagerStatus status { get; private set; }
    private int _timeOnAwake;
    private int _timeOnSave;
    private float _timePassed;
    private static readonly DateTime Jan1st1970 = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
    private bool isFocus;

    public void Startup()
    {
        // GetComponent requires the four need components on this same GameObject, and every later
        // method dereferences them.
        play = GetComponent<PlayManager>();
        eat = GetComponent<EatManager>();
        wc = GetComponent<WCManager>();
        sleep = GetComponent<SleepManager>();

        AutoLoadPlayerPrefs();
        play.slid.value = play.value;
        play.SetPercentageText();
        eat.slid.value = eat.value;
        eat.SetPercentageText();
        wc.slid.value = wc.value;
        wc.SetPercentageText();
        sleep.slid.value = sleep.value;
        sleep.SetPercentageText();
        
        if (Managers.Player.isAwake)
        {
            Managers.Player.sleep.DecValue();
        }
        else if (!Managers.Player.isAwake)
        {
            Managers.Player.sleep.IncValue();
            // While asleep, the character is moved to the room's pause position.
            Managers.Room.Character.transform.position = Managers.Room.PausePosition;
        }

        status = ManagerStatus.Started;
        AutoLoadPlayerPrefs();
    }

    public void OnEnable()
    {
        // The short delay runs the load and Init only when Loading.isFocus1 is set at that point.
        StartCoroutine(Waith(0.1f));
    }

    public void OnApplicationFocus(bool focus)
    {
        if (focus)
        {
            isFocus = focus;
            Init();
        }

        if (!focus)
        {
            DeInit();
        }
    }

    private void OnDisable()
    {
        DeInit();
    }

    private void Init()
    {
        // Without the first-launch key, the needs start from fixed defaults (play 50, the rest 0),
        // with sound at 1 and the pet awake in the living room.
        if (!PlayerPrefs.HasKey("firstLaunch"))
        {
            play.value = 50;
            eat.value = 0;
            wc.value = 0;
            sleep.value = 0;

            MicControlC.SoundSave = 1f;
            PlayerPrefs.SetFloat("Sound1", MicControlC.SoundSave);

            Managers.Room.Character.transform.position = Managers.Room.CharacterLivingRoomPostion;
            sleep.DecValue();
            isAwake = true;
        }
        else
        {
            // Elapsed seconds come from the Unix timestamp saved by DeInit. For example, saved at
            // 1000000 and resumed at 1003600 gives 3600 s; with a decSpeed of 36 that lowers a
            // need by 100, which the clamp holds at 0.
            _timeOnAwake = DateTimeNowInSec();
            _timePassed = _timeOnAwake - _timeOnSave;
            
            play.value = play.value - _timePassed / play.decSpeed;
            play.value = Mathf.Clamp(play.value, 0, 100);
            play.slid.value = play.value;

            eat.value = eat.value - _timePassed / eat.decSpeed;
            eat.value = Mathf.Clamp(eat.value, 0, 100);
            eat.slid.value = eat.value;

            wc.value = wc.value - _timePassed / wc.decSpeed;
            wc.value = Mathf.Clamp(wc.value, 0, 100);
            wc.slid.value = wc.value;

            if (isAwake)
            {
                sleep.value = sleep.value - _timePassed / sleep.decSpeed;
                sleep.value = Mathf.Clamp(sleep.value, 0, 100);
                sleep.slid.value = sleep.value;
            }
            else
            {
                // While asleep, sleep regenerates offline at the same per-second rate it would
                // decay while awake.
                sleep.value = sleep.value + _timePassed / sleep.decSpeed;
                sleep.value = Mathf.Clamp(sleep.value, 0, 100);
                sleep.slid.value = sleep.value;
            }
        }

        // These restart the live coroutines, and each one is guarded against starting a second
        // copy.
        play.DecPlayValue();
        eat.DecEatValue();
        wc.DecWCValue();
        sleep.IncDecSleepValue();
    }

    private void DeInit()
    {
        // The timestamp is taken before the save so that AutoSavePlayerPrefs persists it for the
        // next Init.
        _timeOnSave = DateTimeNowInSec();
        
        AutoSavePlayerPrefs();

        // Each falling need is announced when it reaches 20, where the pet starts to show it.
        QueueNeedNotification(play.value, play.decSpeed, "play");
        QueueNeedNotification(eat.value, eat.decSpeed, "eat");
        QueueNeedNotification(wc.value, wc.decSpeed, "wc");
        // Sleep only falls while awake, so it is only announced then.
        if (isAwake)
        {
            QueueNeedNotification(sleep.value, sleep.decSpeed, "sleep");
        }
        Managers.Notification.SendQueuedNotification();
    }

    void QueueNeedNotification(float value, float decSpeed, string need)
    {
        // The delay is (value - 20) * decSpeed seconds, truncated to a whole number. For example,
        // 50 with a decSpeed of 36 gives 1080; a value of exactly 20 gives 0, and a value below 20
        // gives a negative delay.
        Managers.Notification.QueueNotification((long)((value - 20) * decSpeed), need);
    }

    int DateTimeNowInSec()
    {
        // Whole seconds since the Unix epoch, in UTC, stored as an int.
        return (int)((DateTime.UtcNow - Jan1st1970).TotalMilliseconds / 1000);
    }

    IEnumerator InitCo(float Time)
    {
        yield return new WaitForSeconds(0.1f);
        Init();
    }

    IEnumerator DeInitCo(float Time)
    {
        yield return new WaitForSeconds(0.0f);
        DeInit();
    }

    public void AutoSavePlayerPrefs()
    {
        PlayerPrefs.SetInt("timeOnSave", _timeOnSave);
        PlayerPrefs.SetFloat("playValue", play.value);
        PlayerPrefs.SetFloat("eatValue", eat.value);
        PlayerPrefs.SetFloat("wcValue", wc.value);
        PlayerPrefs.SetFloat("sleepValue", sleep.value);
        PrefsManager.SetBool("isAwake", isAwake);
        PlayerPrefs.Save();
    }

    public void AutoLoadPlayerPrefs()
    {
        // Missing keys read as 0, so a fresh install loads zeros and false.
        _timeOnSave = PlayerPrefs.GetInt("timeOnSave");
        play.value = PlayerPrefs.GetFloat("playValue");
        eat.value = PlayerPrefs.GetFloat("eatValue");
        wc.value = PlayerPrefs.GetFloat("wcValue");
        sleep.value = PlayerPrefs.GetFloat("sleepValue");
        sleep.slid.value = sleep.value;
        // isAwake is stored through PrefsManager as the integer 1 or 0.
        isAwake = PrefsManager.GetBool("isAwake");
    }

    IEnumerator WaithLoad(float time)
    {
        // Sliders are set at once, while the percentage labels update only after the delay.
        play.slid.value = play.value;
        eat.slid.value = eat.value;
        wc.slid.value = wc.value;
        sleep.slid.value = sleep.value;
        yield return new WaitForSeconds(time);
        play.SetPercentageText();
        eat.SetPercentageText();
        wc.SetPercentageText();
        sleep.SetPercentageText();
    }

    public IEnumerator Waith(float Time)
    {
        yield return new WaitForSeconds(Time);
        if (Loading.isFocus1)
        {
            AutoLoadPlayerPrefs();
            Init();
        }
    }
}
