/*
 * Turns pointer gestures on the character into reactions. A drag that passes every gate raises the
 * play stat each frame and starts the "mazenje" stroke. The release then picks a belly poke or the
 * "mazenje3" ending, based on how long the drag lasted. Each handler returns early while soap
 * bubbles remain or while any of a list of panels or rooms is open; press and drag also wait out
 * the character's WC exit states. _cnt carries drag time from OnMouseDrag to OnMouseUp, and the
 * Stop coroutine, restarted by name from all three handlers, holds MikControl.udarac true.
 */
using UnityEngine;

public class Play : MonoBehaviour
{
    /// <summary>
    /// Cached from Managers.Player.anim in Start, so Managers.Player must be ready before this
    /// Start runs. The stroke state checks, "mazenje", "udarac stomak" and "mazenje3" go through
    /// this reference.
    /// </summary>
    private Animator _anim;

    /// <summary>
    /// Seconds the current drag has lasted. OnMouseDrag adds Time.deltaTime only on frames that
    /// pass every gate, and every OnMouseUp sets it back to zero.
    /// </summary>
    private float _cnt;
    /// <summary>
    /// Plays None1 for both the level-up "Arrangment" reaction and the "mazenje3" release.
    /// </summary>
    public AudioSource Igrac;
    public AudioClip None1;
    /// <summary>
    /// Poke alternation counter. It starts at -1, so the first poke lands on 0 and plays "udarac
    /// stomak 2", the second lands on 1 and plays "udarac stomak", and then it wraps.
    /// </summary>
    public int Brojac;

    /// <summary>
    /// Static, so one value is shared by every Play instance. A stroke start sets it true; the
    /// level-up, poke and stroke-end reactions set it false.
    /// </summary>
    public static bool NeSwipe;

    public void Start()
    {
        Brojac = -1;
        _cnt = 0;
        _anim = Managers.Player.anim;
    }

    public void OnMouseDown()
    {
        // Any nonzero bubble count makes the press do nothing.
        if (Soap.KolkoBalonceta == 0)
        {
            if (!Managers.Room.SettingsSoba.activeInHierarchy)
            {
                if (!Managers.Room.OdgledaoVideoPanel.activeInHierarchy)
                {
                    if (!Managers.Room.InterStitial.activeInHierarchy)
                    {
                        if (!Managers.Room.odgledaoNapitakSpavanje.activeInHierarchy)
                        {
                            if (!Managers.Room.Presvlacenje1.activeInHierarchy)
                            {
                                // These read layer 0 of the character's animator; either WC exit
                                // state, or wc.numberTwo, blocks the press.
                                if (!Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("nastavak wc izlazi"))
                                    if (!Managers.Player.wc.numberTwo)
                                        if (!Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("WcIzlazi"))
                                        {
                                            // The running Stop is cancelled and started again
                                            // below, so the five-second udarac hold counts from
                                            // this press.
                                            StopCoroutine("Stop");
                                            if (!Managers.Room.Age.activeInHierarchy
                                                && Managers.Room.Age1 == 0
                                                && !Managers.Room.BedRoom.activeInHierarchy
                                                && Xylophone.IsOpenXyl == false
                                                && !Managers.Room.Kitchen.activeInHierarchy
                                                && !Managers.Wardrobe.isActiveWarderobe
                                                && !Managers.Player.wc.numberTwo)
                                            {
                                                StartCoroutine("Stop");
                                            }
                                            else StartCoroutine("Stop");
                                        }
                            }
                        }
                    }
                }
            }
        }
    }

    public void OnMouseDrag()
    {
        // Without the "firstLaunch" key in PlayerPrefs the tutorial branch runs, which also needs
        // TutorijalKorak to be 5. The else branch runs the same checks without that step.
        if (!PlayerPrefs.HasKey("firstLaunch"))
        {
            // A visible level-up screen cuts in and plays "Arrangment" with the sound, whatever
            // the other checks say, and again only once the sound has played through.
            if (Managers.Level.levelUpCanvas.activeInHierarchy && !Igrac.isPlaying)
            {
                Managers.Player.anim.Play("Arrangment");
                NeSwipe = false;
                Igrac.clip = None1;
                Igrac.Play();
            }

            // At any other tutorial step the drag does nothing beyond the level-up reaction above.
            if (Managers.Room.TutorijalKorak == 5)
            {
                // Every gate must pass on a given frame for that frame to count; a failing frame
                // adds no time to _cnt and no play value.
                if (!Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("nastavak wc izlazi"))
                    if (!Managers.Player.wc.numberTwo)
                        if (!Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("WcIzlazi"))
                            if (Soap.KolkoBalonceta == 0)
                                if (!Managers.Room.SettingsSoba.activeInHierarchy)
                                {
                                    if (!Managers.Room.OdgledaoVideoPanel.activeInHierarchy)
                                    {
                                        if (!Managers.Room.InterStitial.activeInHierarchy)
                                        {
                                            if (!Managers.Room.odgledaoNapitakSpavanje.activeInHierarchy)
                                            {
                                                if (!Managers.Room.Age.activeInHierarchy)
                                                {
                                                    if (!Managers.Room.InterStitial.activeInHierarchy)
                                                    {
                                                        if (!Xylophone.IsOpenXyl)
                                                        {
                                                            if (!Managers.Room.Kitchen.activeInHierarchy)
                                                            {
                                                                if (!Managers.Room.Presvlacenje1.activeInHierarchy)
                                                                {
                                                                    if (!Managers.Wardrobe.isActiveWarderobe)
                                                                    {
                                                                        if (!Managers.Room.BedRoom.activeInHierarchy)
                                                                        {
                                                                            if (!Managers.Room.ShowerWc.activeInHierarchy)
                                                                            {
                                                                                // OnMouseDrag runs once per frame while the pointer
                                                                                // stays down on the collider, so this sums real drag
                                                                                // time. For example, 30 frames at 60 fps give 0.5 s,
                                                                                // enough to make the release a stroke end rather
                                                                                // than a poke.
                                                                                _cnt += Time.deltaTime;
                                                                                // Called once per passing frame, so the number of
                                                                                // calls grows with frame count as well as drag
                                                                                // length.
                                                                                Managers.Player.play.IncPlayValue();
                                                                                // The stroke restarts only when neither "mazenje"
                                                                                // nor "mazenje2" is already playing, which keeps it
                                                                                // from restarting every frame; the per-frame play
                                                                                // gain still applies.
                                                                                if (!_anim.GetCurrentAnimatorStateInfo(0).IsName("mazenje") && !_anim.GetCurrentAnimatorStateInfo(0).IsName("mazenje2"))
                                                                                {
                                                                                    _anim.Play("mazenje");

                                                                                    NeSwipe = true;
                                                                                    Managers.Player.anim.SetInteger("Mazenje", 0);
                                                                                    // A running Stop is replaced, so udarac is held five
                                                                                    // seconds from now.
                                                                                    StopCoroutine("Stop");
                                                                                    StartCoroutine("Stop");
                                                                                    // MazenjeAdd gives one extra play increment at the
                                                                                    // start of each stroke.
                                                                                    StartCoroutine("MazenjeAdd");
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
            }
        }
        else
        {
            // Outside the tutorial the drag gets the same level-up reaction, then the same gate
            // list minus the tutorial step.
            if (Managers.Level.levelUpCanvas.activeInHierarchy && !Igrac.isPlaying)
            {
                Managers.Player.anim.Play("Arrangment");

                NeSwipe = false;
                Igrac.clip = None1;
                Igrac.Play();
            }

            if (Soap.KolkoBalonceta == 0)
            {
                if (!Managers.Room.SettingsSoba.activeInHierarchy)
                {
                    if (!Managers.Room.OdgledaoVideoPanel.activeInHierarchy)
                    {
                        if (!Managers.Room.InterStitial.activeInHierarchy)
                        {
                            if (!Managers.Room.odgledaoNapitakSpavanje.activeInHierarchy)
                            {
                                if (!Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("nastavak wc izlazi"))
                                    if (!Managers.Player.wc.numberTwo)
                                        if (!Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("WcIzlazi"))
                                            if (!Managers.Room.Age.activeInHierarchy)
                                            {
                                                if (!Managers.Room.InterStitial.activeInHierarchy)
                                                {
                                                    if (!Xylophone.IsOpenXyl)
                                                    {
                                                        if (!Managers.Room.Kitchen.activeInHierarchy)
                                                        {
                                                            if (!Managers.Room.Presvlacenje1.activeInHierarchy)
                                                            {
                                                                if (!Managers.Wardrobe.isActiveWarderobe)
                                                                {
                                                                    if (!Managers.Room.BedRoom.activeInHierarchy)
                                                                    {
                                                                        if (!Managers.Room.ShowerWc.activeInHierarchy)
                                                                        {
                                                                            // Same timing and play gain as the tutorial branch.
                                                                            // Time already built up is kept even if later frames
                                                                            // of the same drag fail a gate.
                                                                            _cnt += Time.deltaTime;
                                                                            Managers.Player.play.IncPlayValue();
                                                                            if (!_anim.GetCurrentAnimatorStateInfo(0).IsName("mazenje") && !_anim.GetCurrentAnimatorStateInfo(0).IsName("mazenje2"))
                                                                            {
                                                                                _anim.Play("mazenje");
                                                                                NeSwipe = true;
                                                                                Managers.Player.anim.SetInteger("Mazenje", 0);
                                                                                StopCoroutine("Stop");
                                                                                StartCoroutine("Stop");
                                                                                StartCoroutine("MazenjeAdd");
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                            }
                        }
                    }
                }
            }
        }
    }

    public void OnMouseUp()
    {
        // The release gates are their own list: they add the level-up canvas and leave out the
        // settings room, ShowerWc and the WC animation checks.
        if (Soap.KolkoBalonceta == 0)
        {
            if (!Managers.Room.OdgledaoVideoPanel.activeInHierarchy)
            {
                if (!Managers.Room.Presvlacenje1.activeInHierarchy)
                {
                    if (!Managers.Room.InterStitial.activeInHierarchy)
                    {
                        if (!Managers.Room.odgledaoNapitakSpavanje.activeInHierarchy)
                        {
                            if (!Managers.Level.levelUpCanvas.activeInHierarchy)
                            {
                                if (!Managers.Room.Age.activeInHierarchy)
                                {
                                    if (!Managers.Room.BedRoom.activeInHierarchy)
                                    {
                                        if (!Managers.Room.Kitchen.activeInHierarchy)
                                        {
                                            if (!Managers.Wardrobe.isActiveWarderobe)
                                            {
                                                // 0.5 s separates a poke from a stroke; _cnt is
                                                // reset at the end so every gesture is timed from
                                                // zero.
                                                if (Managers.Room.Age1 == 0 && _cnt < 0.5f) // udzarac
                                                {
                                                    // Brojac steps -1, 0, 1, then 2 wraps to 0, then 1,
                                                    // so pokes alternate between "udarac stomak 2" (0)
                                                    // and "udarac stomak" (1).
                                                    Brojac++;

                                                    if (Brojac >= 2)
                                                    {
                                                        Brojac = 0;
                                                    }

                                                    if (Brojac >= 1)
                                                    {
                                                        Brojac = 1;
                                                        NeSwipe = false;
                                                        // A 0.1 s cross-fade blends into the poke.
                                                        // MikControl.udarac is set at once, and Stop keeps
                                                        // it true for five seconds.
                                                        _anim.CrossFade("udarac stomak", 0.1f); //udarac stomak
                                                        Managers.Player.anim.SetInteger("stomak", Brojac);
                                                        MikControl.udarac = true;
                                                        StartCoroutine("Stop");
                                                    }
                                                    else
                                                    {
                                                        NeSwipe = false;
                                                        // The 0 step plays at once through
                                                        // Managers.Player.anim and does not set udarac or
                                                        // start Stop here; the end of the method does that.
                                                        Managers.Player.anim.Play("udarac stomak 2");
                                                        Managers.Player.anim.SetInteger("stomak", Brojac);
                                                    }
                                                }
                                                else
                                                {
                                                    // Reached when Age1 is not 0 or the drag lasted 0.5
                                                    // s or more. The stroke ends with a 0.07 s
                                                    // cross-fade and the None1 sound.
                                                    _anim.CrossFade("mazenje3", 0.07f);
                                                    StartCoroutine("Stop");

                                                    NeSwipe = false;
                                                    Debug.Log("Zovi");
                                                    Igrac.clip = None1;
                                                    Igrac.Play();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        // Runs even when every check failed, so each release holds MikControl.udarac true for five
        // seconds, and the drag time is reset.
        _cnt = 0;
        // StopCoroutine with a name only cancels coroutines started with that name, which is how
        // every Stop here is started.
        StopCoroutine("Stop");
        StartCoroutine("Stop");
    }

    /// <summary>
    /// Adds one play increment as soon as it starts; the 0.1 s wait is the last step, so nothing
    /// follows it.
    /// </summary>
    private System.Collections.IEnumerator MazenjeAdd()
    {
        Managers.Player.play.IncPlayValue();
        yield return new WaitForSeconds(0.1f);
    }

    /// <summary>
    /// Holds MikControl.udarac true for five seconds. Each start replaces the running copy, so the
    /// hold lasts five seconds from the last gesture.
    /// </summary>
    private System.Collections.IEnumerator Stop()
    {
        MikControl.udarac = true;
        yield return new WaitForSeconds(5);
        // If StopCoroutine("Stop") cancels a run during the wait, this line is skipped and udarac
        // stays true until a later run gets here. In this class every such cancel is followed by a
        // restart.
        MikControl.udarac = false;
    }
}
