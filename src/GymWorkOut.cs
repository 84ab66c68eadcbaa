/*
 * Runs two timed gym exercises, a treadmill run and a weights routine, and both are gated on the
 * pet's sleep and eat needs. Each public entry point checks that sleep and eat are both above 30.
 * If so, it awards 3 XP and starts a coroutine; otherwise it shows the potion prompt for two
 * seconds. The coroutines hide both exercise icons, play an animation, bump the play need, take 30
 * off sleep and save prefs, then award 7 more XP after the wait. Start hides the weight props so
 * they appear only while the weights routine runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GymWorkOut : MonoBehaviour
{
    public GameObject TegIcon, TrakaIcon, MaxPotion;
    public GameObject Character;
    public GameObject CameraGym;
    public Vector3 CameraGymPositionRun;
    public Vector3 CameraGymRotatioRun;
    public Vector3 CameraGymPositionNormal;
    public Vector3 CameraGymRotatioNormal;
    public Vector3 GymRun;
    public Vector3 GymRunRotation;
    public GameObject Tegovi1, Tegovi2;

    public CharacterSoundPlayer status { get; private set; }

    private void Start()
    {
        Tegovi1.SetActive(false);
        Tegovi2.SetActive(false);
    }

    public void Run()
    {
       // Exercise only runs when both sleep and food are above 30; otherwise the potion hint shows.
       if(Managers.Player.sleep.value>30 && Managers.Player.eat.value >30)
        {
            Managers.Level.addXp(3f);
            // The float argument selects the coroutine overload Run(float), not this method. With
            // that coroutine's own awards, a treadmill session grants 3 + 7 + 7 = 17 XP.
            StartCoroutine(Run(5f));
        }
       else if(Managers.Player.sleep.value <= 30 || Managers.Player.eat.value <= 30)
        {
            // This condition is the exact complement of the first one, so every call takes one
            // branch. For example, sleep 25 and eat 80 shows the potion for two seconds.
            StartCoroutine(Potion(2f));
        }
    }
    public void PressTegici()
    {
        // Same threshold rule as Run.
        if(Managers.Player.sleep.value >30 && Managers.Player.eat.value > 30)
        {
            Managers.Level.addXp(3f);
            // The weights routine totals 3 + 3 + 7 = 13 XP and keeps its props visible for nine
            // seconds.
            StartCoroutine(Tegici(9f));
        }
        else if(Managers.Player.sleep.value <= 30|| Managers.Player.eat.value <= 30)
        {
            StartCoroutine(Potion(2f));
        }
    }

    IEnumerator Tegici(float vremence)
    {
        TegIcon.SetActive(false);
        TrakaIcon.SetActive(false);

        Tegovi1.SetActive(true);
        Tegovi2.SetActive(true);

        Managers.Level.addXp(3);
        Managers.Player.play.IncPlayValue();

        // The value and the slider are each lowered by 30 rather than one being copied from the
        // other, for example 45 to 15. The save that follows persists the lowered value.
        Managers.Player.sleep.value -= 30;
        Managers.Player.sleep.slid.value -= 30;

        Managers.Player.AutoSavePlayerPrefs();

        Managers.Player.anim.Play("DizeTegove");
        yield return new WaitForSeconds(vremence);
        Managers.Level.addXp(7);

        Tegovi1.SetActive(false);
        Tegovi2.SetActive(false);
    }
    IEnumerator Potion(float Time)
    {
        MaxPotion.SetActive(true);
        yield return new WaitForSeconds(Time);
        MaxPotion.SetActive(false);
    }

    IEnumerator Run(float vremence)
    {
        TegIcon.SetActive(false);
        TrakaIcon.SetActive(false);
        
        // Moves the character to the treadmill pose and the camera to its run view before the
        // animation starts.
        Character.transform.position = GymRun;
        Character.transform.rotation = Quaternion.Euler(GymRunRotation);
        CameraGym.transform.rotation = Quaternion.Euler(CameraGymRotatioRun);
        CameraGym.transform.position = CameraGymPositionRun;
        
        Managers.Level.addXp(7);
        Managers.Player.anim.Play("traka");
          
        Managers.Player.play.IncPlayValue();
        Managers.Player.sleep.value -= 30;
        Managers.Player.sleep.slid.value -= 30;

        Managers.Player.AutoSavePlayerPrefs();
        
        yield return new WaitForSeconds(vremence);
        Managers.Level.addXp(7);
        
        Managers.Player.anim.Play("1_Idle");
    }
}
