/*
 * Plays the character's sound effects and runs the scene side effects tied to its animations: the
 * door, food and TV animators, the "Kruzi" animator counter, tutorial icons and sleep or wake
 * transitions. Nearly every public method loads one clip and a volume into the single shared
 * AudioSource and calls Play, so each new sound replaces whatever that source was playing. Several
 * methods keep rotating counters in fields. The static Brojac is shared by the sound rotation in
 * PlayAnim_80 and by every Kruzi counter, so a call to any one of them moves the position of the
 * others. Scene objects and player stats are reached through Managers.Room and Managers.Player,
 * and tutorial progress is saved in PlayerPrefs under "TutKorak" and "firstLaunch".
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using UnityEngine.EventSystems;

/// <summary>
/// Unity adds an AudioSource next to this component when the component is added in the editor, so
/// the GetComponent call in Awake has a source to find.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class CharacterSoundPlayer : MonoBehaviour
{
    /// <summary>
    /// Static, so one flag is shared by every instance and survives new instances. PlayAnim_21
    /// plays only while it is false and then sets it to true. No method in this class sets it back
    /// to false.
    /// </summary>
    public static bool kliknuto = false;

    /// <summary>
    /// Asks the current Unity Android activity to run its Java "Vibrate" method through JNI,
    /// passing one string argument. It returns without doing anything inside the editor, because no
    /// Android activity exists there.
    /// </summary>
    public void vibration()
    {
        if (!Application.isEditor)
        {
            // Относи се на работа со апликацијата не во едиторот туку на телефон
            using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                // Both Java handles sit in using blocks, so their JNI references are released as
                // soon as the call returns.
                using (AndroidJavaObject currentActivityObject = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    currentActivityObject.Call("Vibrate", new object[] { string.Empty });
                }
            }
            Debug.Log("Vibracija");
        }
    }

    public void Kapljiceeeeee()
    {//Play animacije за капљи
        Kapljice.Play("kapljice");
    }

    public void OtvoriVrata()
    {
        Vrata.Play("wc vrata ide");
    }

    public void ZatvoriVrata()
    {
        Vrata.Play("wc vrata vraca");
        // The coroutine is started by its string name. Renaming VracajNapred without updating this
        // string makes StartCoroutine fail to find it at runtime.
        StartCoroutine("VracajNapred");//Повик за корутина
    }

    /// <summary>
    /// Waits 0.4 seconds after the door's return animation starts and then puts the character on
    /// the WC position. IdiNapreWc does the same move with no delay.
    /// </summary>
    IEnumerator VracajNapred()
    {
        yield return new WaitForSeconds(0.4f);
        Managers.Room.Character.transform.position = Managers.Room.CharacterWCPostion;
    }

    /// <summary>
    /// Shown and hidden both by Hranaaa and by HranaSlika. If both coroutines run at once, either
    /// one can switch it off while the other is still using it.
    /// </summary>
    public GameObject Hrana;
    public Animator Hrana1;
    /// <summary>
    /// Driven only through its integer parameter "_led": UkljuciLed sets it to 1 and IskljuciLed
    /// sets it to 0.
    /// </summary>
    public Animator Led; //Телевизорот
 
    /// <summary>
    /// Clips are assigned in the Inspector. Each one is played by the method with the matching
    /// number, with a few exceptions noted at those methods.
    /// </summary>
    public AudioClip Anim_1;
    public AudioClip Anim_2;
	public AudioClip Anim_3;
    public AudioClip Anim_4;
    public AudioClip Anim_5;
    public AudioClip Anim_5_2;
    public AudioClip Anim_5_3;
    public AudioClip Anim_6;
    public AudioClip Anim_6_2;
    public AudioClip Anim_10;
    public AudioClip Anim_12;
    public AudioClip Anim_13;
    public AudioClip Anim_14;
    public AudioClip Anim_16;
    public AudioClip Anim_17;
    public AudioClip Anim_18_2;
    public AudioClip Anim19;
    public AudioClip Dancing1;
    public AudioClip Anim20;
    public AudioClip Anim21;
    public AudioClip Anim22;
    public AudioClip Anim23;
    public AudioClip Anim24;
    public AudioClip Anim25;
    public AudioClip Anim26;
    public AudioClip Anim27;
    public AudioClip Anim28;
    public AudioClip Anim29;
    public AudioClip Anim30;
    public AudioClip Anim31;
    public AudioClip Anim32;
    public AudioClip Anim33;
    public AudioClip Anim34;
    public AudioClip Anim35;
    public AudioClip Anim36;
    public AudioClip Anim37;
    public AudioClip Anim38;
    public AudioClip Anim39;
    public AudioClip Anim40;
    public AudioClip Anim41;
    public AudioClip Anim42;
    public AudioClip Anim43;
    public AudioClip Anim44;
    public AudioClip Anim45;
    public AudioClip Anim46;
    public AudioClip Anim47;
    public AudioClip Anim48;
    public AudioClip Anim49;
    public AudioClip Anim50;
    public AudioClip Anim51;
    public AudioClip Anim52;
    public AudioClip Anim53;
    public AudioClip Anim54;
    public AudioClip Anim55;
    public AudioClip Anim56;
    public AudioClip Anim57;
    public AudioClip Anim58;
    public AudioClip Anim59;
    public AudioClip Anim60;
    public AudioClip Anim61;
    public AudioClip Anim62;
    public AudioClip Anim63;
    public AudioClip Anim64;
    public AudioClip Anim65;
    public AudioClip Anim66;
    public AudioClip Anim67;
    public AudioClip Anim68;
    public AudioClip Anim69;
    public AudioClip Anim70;
    public AudioClip Anim71;
    public AudioClip Anim72;
    public AudioClip Anim73;
    public AudioClip Anim74;
    public AudioClip Anim75;
    public AudioClip Anim76;
    public AudioClip Anim77;
    public AudioClip Anim78;
    public AudioClip Anim79;
    public AudioClip Anim80;
    public AudioClip Anim81;
    public AudioClip Anim82;
    public AudioClip Anim83;
    public AudioClip Anim84;
    public AudioClip Anim85;
    public AudioClip Anim86;
    public AudioClip Anim87;
    public AudioClip Anim88;
    public AudioClip Anim89;
    public AudioClip Anim90;
    public AudioClip Anim91;
    public AudioClip Anim92;
    public AudioClip Anim93;

    public AudioClip prazan;
    public AudioClip landingSnd;
    public AudioClip Tegovi;
    public AudioClip Tezi;
    public AudioClip Glava1;
    public AudioClip Noga1;
    public AudioClip Noga21;
    public AudioClip Kupanje2;
    public AudioClip UdaracGlavaPrvo;
    public AudioClip UdaracStomakPrvo;
    public AudioClip UdaracNogaPrvo;
    public AudioClip ToiletFlush1;
    public AudioClip Drink;
    public AudioClip Ledeni;
    public AudioClip Pisanje;
    public AudioClip Pisanje1;
    public AudioClip Pisanje2;
    public AudioClip Broji;

    public GameObject LedeniEkran;
    public GameObject Hrana3;
    /// <summary>
    /// Public, but Awake overwrites it with the AudioSource on this same GameObject, so any
    /// reference set in the Inspector is replaced at startup.
    /// </summary>
    public AudioSource _audioSrc;

    public AudioClip GledaGore;
    public AudioClip NoviZvuk;
    public AudioClip PljasGlava;
    public AudioClip smrdlja;
    public AudioClip duva;
    public AudioClip zvukblink;
    public AudioClip MaliPauk;

    public int BrojacNeceJede;
    public int BrojacSmejeSe;
    /// <summary>
    /// Static, so every instance shares this counter. PlayAnim_80 and all the BrojacZaAnimacije
    /// methods increment it and wrap it at different limits, and BrojacZaWc overwrites it with a
    /// random value.
    /// </summary>
    public static int Brojac;
    /// <summary>
    /// Static toggle that flips between 0 and 1 on each call to UdaracPada.
    /// </summary>
    public static int udaracPada;
    public int GlavaUDarac;

    public Animator Kapljice;
    public Toggle Click;
    public Animator Vrata;

    /// <summary>
    /// Starts false, so the first call to PlayAnim_17 plays Anim_17, and later calls alternate
    /// between that clip and Anim_18_2.
    /// </summary>
    private bool naizmSmejanje;
    /// <summary>
    /// Position in the four-clip rotation of NeceJedeBrojac. Its value runs 1, 2, 3, 0 and then
    /// repeats.
    /// </summary>
    public int NeceJede;

    public void Awake()
    {
        // Runs before any Start or animation callback on this object, so every play method finds
        // the source already set.
        _audioSrc = GetComponent<AudioSource>();
    }

    public void UnistiPenu()
    {
        Managers.Room.DestroyNaUdarac();
    }

    public void IdiNapreWc()
    {
        Managers.Room.Character.transform.position = Managers.Room.CharacterWCPostion; 
    }
    public void PRAZAN()
    {
        _audioSrc.clip = prazan;
        _audioSrc.volume = 0.7f;
        _audioSrc.Play();
    }

    public void MaliPaauk()
    {
        _audioSrc.clip = MaliPauk;
        _audioSrc.volume = 0.7f;
        _audioSrc.Play();
    }

    /// <summary>
    /// Shows the food object and plays its "Start" state, switches to "kraj" after 3 seconds, and
    /// hides the object 0.4 seconds later, 3.4 seconds in total. Each call to Hrana2 starts a
    /// separate run.
    /// </summary>
    IEnumerator Hranaaa()
    {//Pлеј Animacije за hrana
        Hrana.SetActive(true);
        Hrana1.Play("Start");
        yield return new WaitForSeconds(3f);
        Hrana1.Play("kraj");
        yield return new WaitForSeconds(0.4f);
        Hrana.SetActive(false);//Hrana се исклучува
    }

    public void Hrana2()
    {
        StartCoroutine("Hranaaa");//Повик за корутина
    }

    public void Dancing()
    {
        _audioSrc.clip = Dancing1;
        _audioSrc.volume = 0.7f;
        _audioSrc.Play();
    }

    public void PlayAnim_duva()
    {
        _audioSrc.clip = duva;
        _audioSrc.volume = 0.6f;
        _audioSrc.Play();
    }
    public void PlayAnim_zvukblink()
    {
        _audioSrc.clip = zvukblink;
        _audioSrc.volume = 0.6f;
        _audioSrc.Play();
    }
    public void PlayAnim_smdlja()
    {
        _audioSrc.clip = smrdlja;
        _audioSrc.volume = 0.95f;
        _audioSrc.Play();
    }

    /// <summary>
    /// Sets the volume before the clip, unlike the other methods. The order makes no difference,
    /// because both are set before Play.
    /// </summary>
    public void PlayAnim_1()
    {
        _audioSrc.volume = 1.0f;
        _audioSrc.clip = Anim_1;
        _audioSrc.Play();
    }

    public void PlayAnim_2()
    {
        _audioSrc.clip = Anim_2;
        _audioSrc.volume = 0.4f;
        _audioSrc.Play();
    }

    public void PlayAnim_tegovi()
    {
        _audioSrc.clip = Tegovi;
        _audioSrc.volume = 0.5f;
        _audioSrc.Play();
    }

    public void Tezii()
    {
        _audioSrc.clip = Tezi;
        _audioSrc.volume = 0.5f;
        _audioSrc.Play();
    }

    public void PlayAnim_3()
    {
        _audioSrc.clip = Anim_3;
        _audioSrc.volume = 0.5f;
        _audioSrc.Play();
    }
    public void PlayAnim_4()
    {
        _audioSrc.clip = Anim_4;
        _audioSrc.volume = 0.9f;
        _audioSrc.Play();
    }

    public void PlayAnim_5()
    {
        _audioSrc.clip = Anim_5;
        _audioSrc.volume = 0.7f;
        _audioSrc.Play();
    }

    public void PlayAnim_5_2()
    {
        _audioSrc.clip = Anim_5_2;
        _audioSrc.volume = 0.3f;
        _audioSrc.Play();
    }

    public void PlayAnim_5_3()
    {
        _audioSrc.clip = Anim_5_3;
        _audioSrc.volume = 0.28f;
        _audioSrc.Play();
    }

    /// <summary>
    /// Plays the same clip as PlayAnim_1, but at 0.7 volume instead of 1.0.
    /// </summary>
    public void PlayAnim_8()
    {
        _audioSrc.clip = Anim_1;
        _audioSrc.volume = 0.7f;
        _audioSrc.Play();
    }

    /// <summary>
    /// Only method here that uses PlayOneShot. That call does not replace the current clip or stop
    /// it, so Anim_6 plays on top of any sound already playing. Its 0.9 scale multiplies the source
    /// volume of 0.9, which gives about 0.81.
    /// </summary>
    public void PlayAnim_6()
    {
        _audioSrc.clip = Anim_6;
        _audioSrc.volume = 0.9f;
        _audioSrc.PlayOneShot(Anim_6, 0.9f);
    }

    public void PlayAnim_6_2()
    {
        _audioSrc.clip = Anim_6_2;
        _audioSrc.volume = 1f;
        _audioSrc.Play();
    }

    public void PlayAnim_10()
    {
        _audioSrc.clip = Anim_10;
        _audioSrc.volume = 0.5f;
        _audioSrc.Play();
    }

    public void PlayAnim_12()
    {
        _audioSrc.clip = Anim_12;
        _audioSrc.volume = 0.3f;
        _audioSrc.Play();
    }

    public void PlayAnim_13()
    {
        _audioSrc.clip = Anim_13;
        _audioSrc.volume = 0.4f;
        _audioSrc.Play();
    }

    public void PlayAnim_14()
    {
        _audioSrc.clip = Anim_14;
        _audioSrc.volume = 0.3f;
        _audioSrc.Play();
    }

    public void PlayAnim_16()
    {
        _audioSrc.clip = Anim_16;
        _audioSrc.volume = 0.2f;
        _audioSrc.Play();
    }

    /// <summary>
    /// Alternates between two laughs on each call by flipping naizmSmejanje. For example, the first
    /// call plays Anim_17, the second Anim_18_2 and the third Anim_17 again. Both play at 0.7.
    /// </summary>
    public void PlayAnim_17()
    {
        if (!naizmSmejanje)
        {
            _audioSrc.clip = Anim_17;
            naizmSmejanje = true;
        }
        else
        {
            _audioSrc.clip = Anim_18_2;
            naizmSmejanje = false;
        }
        _audioSrc.volume = 0.7f;
        _audioSrc.Play();
    }

    public void PlayAnim_18_2()
    {
        _audioSrc.clip = Anim_18_2;
        _audioSrc.volume = 0.7f;
        _audioSrc.Play();
    }

    public void PlayAnim_19()
    {
        _audioSrc.clip = Anim19;
        _audioSrc.volume = 0.7f;
        _audioSrc.Play();
    }

    public void PlayAnim_20()
    {
        _audioSrc.clip = Anim20;
        _audioSrc.volume = 0.7f;
        _audioSrc.Play();
    }

    public void PlayAnim_21()
    {
        if (kliknuto == false)
        {//Ако се случи креирање на нова инстанца од матичната класа, вредноста нема да се ресетира
            // The hunger stat picks the clip. An eat value of 94.9 plays Anim21, while 95 or more
            // plays Anim72; both play at 0.33.
            if(Managers.Player.eat.value < 95){
            _audioSrc.clip = Anim21;
            _audioSrc.volume = 0.33f;
            _audioSrc.Play();
            }
            else{
            _audioSrc.clip = Anim72;
            _audioSrc.volume = 0.33f;
                _audioSrc.Play();
            }

            // Set after either branch, so PlayAnim_21 plays a sound once and then stays silent for
            // as long as the shared flag remains true.
            kliknuto = true;
        }
    }

    public void PlayAnim_22()
    {//Спие
        _audioSrc.clip = Anim22;
        _audioSrc.volume = 0.4f;
        _audioSrc.Play();
    }
    
    public void Brojanje()
    {//Броење
        _audioSrc.clip = Broji;
        _audioSrc.volume = 0.07f;
        _audioSrc.Play();
    }

    public void PlayAnim_23()
    {
        _audioSrc.clip = Anim23;
        _audioSrc.volume = 0.3f;
        _audioSrc.Play();
    }

    public void PlayAnim_25()
    {
        _audioSrc.clip = Anim25;
        _audioSrc.volume = 0.4f;
        _audioSrc.Play();
    }
    public void PlayAnim_24()
    {
        _audioSrc.clip = Anim24;
        _audioSrc.volume = 0.4f;
        _audioSrc.Play();
    }

    public void PlayAnim_26()
    {
        _audioSrc.clip = Anim26;
        _audioSrc.volume = 0.7f;
        _audioSrc.Play();
    }
    public void PlayAnim_27()
    {
        _audioSrc.clip = Anim27;
        _audioSrc.volume = 0.7f;
        _audioSrc.Play();
    }
    public void PlayAnim_28()
    {
        _audioSrc.clip = Anim28;
        _audioSrc.volume = 0.6f;
        _audioSrc.Play();
    }
    public void PlayAnim_29()
    {
        _audioSrc.clip = Anim29;
        _audioSrc.volume = 0.7f;
        _audioSrc.Play();
    }
    public void PlayAnim_30()
    {
        _audioSrc.clip = Anim30;
        _audioSrc.volume = 0.1f;
        _audioSrc.Play();
    }

    public void PlayAnim_31()
    {
        _audioSrc.clip = Anim31;
        _audioSrc.volume = 1.2f;
        _audioSrc.Play();
    }

    public void PlayAnim_32()
    {
        _audioSrc.clip = Anim32;
        _audioSrc.volume = 0.9f;
        _audioSrc.Play();
    }

    public void PlayAnim_33()
    {
        _audioSrc.clip = Anim33;
        _audioSrc.volume = 0.4f;
        _audioSrc.Play();
    }

    public void PlayAnim_34()
    {
        _audioSrc.clip = Anim34;
        _audioSrc.volume = 0.4f;
        _audioSrc.Play();
    }

    public void PlayAnim_35()
    {
        _audioSrc.clip = Anim35;
        _audioSrc.volume = 0.4f;
        _audioSrc.Play();
    }

    public void PlayAnim_36()
    {
        _audioSrc.clip = Anim36;
        _audioSrc.volume = 1f;
        _audioSrc.Play();
    }

    public void PlayAnim_37()
    {
        _audioSrc.clip = Anim37;
        _audioSrc.volume = 0.4f;
        _audioSrc.Play();
    }

    public void PlayAnim_38()
    {
        _audioSrc.clip = Anim38;
        _audioSrc.volume = 0.4f;
        _audioSrc.Play();
    }

    public void PlayAnim_39()
    {
        _audioSrc.clip = Anim39;
        _audioSrc.volume = 0.4f;
        _audioSrc.Play();
    }

    public void PlayAnim_40()
    {
        _audioSrc.clip = Anim40;
        _audioSrc.volume = 0.4f;
        _audioSrc.Play();
    }

    public void PlayAnim_41()
    {
        _audioSrc.clip = Anim41;
        _audioSrc.volume = 0.4f;
        _audioSrc.Play();
    }

    public void PlayAnim_42()
    {
        _audioSrc.clip = Anim42;
        _audioSrc.volume = 0.4f;
        _audioSrc.Play();
    }

    public void PlayAnim_43()
    {
        _audioSrc.clip = Anim43;
        _audioSrc.volume = 0.4f;
        _audioSrc.Play();
    }

    public void PlayAnim_44()
    {
        _audioSrc.clip = Anim44;
        _audioSrc.volume = 0.4f;
        _audioSrc.Play();
    }
    public void PlayAnim_45()
    {
        _audioSrc.clip = Anim45;
        _audioSrc.volume = 0.4f;
        _audioSrc.Play();
    }

    public void PlayAnim_46()
    {
        _audioSrc.clip = Anim46;
        _audioSrc.volume = 0.4f;
        _audioSrc.Play();
    }

    public void PlayAnim_47()
    {
        _audioSrc.clip = Anim47;
        _audioSrc.volume = 0.4f;
        _audioSrc.Play();
    }

    public void PlayAnim_48()
    {
        _audioSrc.clip = Anim48;
        _audioSrc.volume = 0.4f;
        _audioSrc.Play();
    }

    public void PlayAnim_49()
    {
        _audioSrc.clip = Anim49;
        _audioSrc.volume = 0.4f;
        _audioSrc.Play();
    }

    public void PlayAnim_50()
    {
        _audioSrc.clip = Anim50;
        _audioSrc.volume = 0.4f;
        _audioSrc.Play();
    }

    public void PlayAnim_51()
    {
        _audioSrc.clip = Anim51;
        _audioSrc.volume = 0.4f;
        _audioSrc.Play();
    }

    public void PlayAnim_52()
    {
        _audioSrc.clip = Anim52;
        _audioSrc.volume = 0.55f;
        _audioSrc.Play();
    }

    public void PlayAnim_53()
    {
        _audioSrc.clip = Anim53;
        _audioSrc.volume = 0.4f;
        _audioSrc.Play();
    }

    public void PlayAnim_54()
    {
        _audioSrc.clip = Anim54;
        _audioSrc.volume = 0.4f;
        _audioSrc.Play();
    }

    public void PlayAnim_55()
    {
        _audioSrc.clip = Anim55;
        _audioSrc.volume = 0.4f;
        _audioSrc.Play();
    }

    public void PlayAnim_56()
    {//Смеење (три пати се смее)
        _audioSrc.clip = Anim56;
        _audioSrc.volume = 0.4f;
        _audioSrc.Play();
    }
    public void PlayAnim_57()
    {
        _audioSrc.clip = Anim57;
        _audioSrc.volume = 0.9f;
        _audioSrc.Play();
    }

    public void PlayAnim_58()
    {
        _audioSrc.clip = Anim58;
        _audioSrc.volume = 0.4f;
        _audioSrc.Play();
    }

    public void PlayAnim_59()
    {
        _audioSrc.clip = Anim59;
        _audioSrc.volume = 0.4f;
        _audioSrc.Play();
    }

    public void PlayAnim_60()
    {
        _audioSrc.clip = Anim60;
        _audioSrc.volume = 0.4f;
        _audioSrc.Play();
    }

    public void PlayAnim_61()
    {
        _audioSrc.clip = Anim61;
        _audioSrc.volume = 0.4f;
        _audioSrc.Play();
    }

    public void PlayAnim_62()
    {
        _audioSrc.clip = Anim62;
        _audioSrc.volume = 0.4f;
        _audioSrc.Play();
    }

    public void PlayAnim_63()
    {
        _audioSrc.clip = Anim63;
        _audioSrc.volume = 0.4f;
        _audioSrc.Play();
    }

    public void PlayAnim_64()
    {
        _audioSrc.clip = Anim64;
        _audioSrc.volume = 0.4f;
        _audioSrc.Play();
    }

    public void PlayAnim_65()
    {
        _audioSrc.clip = Anim65;
        _audioSrc.volume = 0.4f;
        _audioSrc.Play();
    }

    public void PlayAnim_66()
    {
        _audioSrc.clip = Anim66;
        _audioSrc.volume = 0.4f;
        _audioSrc.Play();
    }

    public void PlayAnim_67()
    {
        _audioSrc.clip = Anim67;
        _audioSrc.volume = 0.4f;
        _audioSrc.Play();
    }

    public void PlayAnim_68()
    {
        _audioSrc.clip = Anim68;
        _audioSrc.volume = 0.4f;
        _audioSrc.Play();
    }

    public void PlayAnim_69()
    {
        _audioSrc.clip = Anim69;
        _audioSrc.volume = 0.4f;
        _audioSrc.Play();
    }

    public void PlayAnim_70()
    {
        _audioSrc.clip = Anim70;
        _audioSrc.volume = 0.4f;
        _audioSrc.Play();
    }

    public void PlayAnim_71()
    {
        _audioSrc.clip = Anim71;
        _audioSrc.volume = 0.4f;
        _audioSrc.Play();
    }

    public void PlayAnim_72()
    {//Ненаjадност (2пати) none z101
        _audioSrc.clip = Anim72;
        _audioSrc.volume = 0.4f;
        _audioSrc.Play();
    }

    public void PlayAnim_73()
    {//Ненаjадност (2пати) none z101
        _audioSrc.clip = Anim73;
        _audioSrc.volume = 0.4f;
        _audioSrc.Play();
    }

    public void PlayAnim_74()
    {//Игнорира Ненаjадност (2пати) none z101
        _audioSrc.clip = Anim74;
        _audioSrc.volume = 0.4f;
        _audioSrc.Play();
    }

    public void PlayAnim_75()
    {//Игнорира Ненаjадност (2пати) none z101
        _audioSrc.clip = Anim75;
        _audioSrc.volume = 0.4f;
        _audioSrc.Play();
    }

    public void PlayAnim_76()
    {//Игнорира Ненаjадност (2пати) none z101
        _audioSrc.clip = Anim76;
        _audioSrc.volume = 0.4f;
        _audioSrc.Play();
    }

    public void PlayAnim_77()
    {//Игнорира Ненаjадност (2пати) none z101
        _audioSrc.clip = Anim77;
        _audioSrc.volume = 0.4f;
        _audioSrc.Play();
    }

    public void PlayAnim_78()
    {//Игнорира Ненаjадност (2пати) none z101
        _audioSrc.clip = Anim78;
        _audioSrc.volume = 0.4f;
        _audioSrc.Play();
    }

    public void PlayAnim_79()
    {//Игнорира Ненаjадност (2пати) none z101
        _audioSrc.clip = Anim79;
        _audioSrc.volume = 0.4f;
        _audioSrc.Play();
    }

    /// <summary>
    /// Increments first and wraps above 3, so the counter never rests at 4. Starting from 0, four
    /// calls play Anim72, Anim78, Anim79 and then Anim73 (after 4 wraps to 0). Each of these plays
    /// at 0.4 through its own PlayAnim method.
    /// </summary>
    public void NeceJedeBrojac()
    {
        //brojac kolku pati da se izvrsat zvucnici
        NeceJede++;
        if (NeceJede > 3)
        {
            NeceJede = 0;
        }
        if (NeceJede == 1)
        {
            PlayAnim_72();
        }
        else if(NeceJede == 0)
        {
            PlayAnim_73();
        }
        else if (NeceJede == 2)
        {
            PlayAnim_78();
        }
        else if (NeceJede == 3)
        {
            PlayAnim_79();
        }
    }

    /// <summary>
    /// Steps the shared static Brojac through 0 to 3 and plays Anim80 to Anim83 for the matching
    /// value, each at 0.7. If a Kruzi counter last left Brojac at 1, the next call here plays
    /// Anim82 rather than continuing this method's own sequence.
    /// </summary>
    public void PlayAnim_80()
    {
        Brojac++;
        if (Brojac > 3)
        {
            Brojac = 0;
        }
        if(Brojac==0){
            _audioSrc.clip = Anim80;
        _audioSrc.volume = 0.7f;
        _audioSrc.Play();
        }else if(Brojac==1)
        {
            _audioSrc.clip = Anim81;
        _audioSrc.volume = 0.7f;
            _audioSrc.Play();
        }else if(Brojac==2)
        {
            _audioSrc.clip = Anim82;
        _audioSrc.volume = 0.7f;
            _audioSrc.Play();
        }
        else if (Brojac == 3)
        {
            _audioSrc.clip = Anim83;
        _audioSrc.volume = 0.7f;
            _audioSrc.Play();
        }
        Debug.Log("Brojac"+Brojac);
    }

    /// <summary>
    /// Uses its own instance counter, not Brojac. From 0, calls play Anim85 at 0.7, Anim86 at 0.2,
    /// Anim87 at 0.7, and then Anim84 at 0.2 when 4 wraps to 0.
    /// </summary>
    public void PlayAnim_81()
    {
        BrojacSmejeSe++;
        if (BrojacSmejeSe > 3)
        {
            BrojacSmejeSe = 0;
        }
        if(BrojacSmejeSe==0){
            _audioSrc.clip = Anim84;
        _audioSrc.volume = 0.2f;
        _audioSrc.Play();
        }else if(BrojacSmejeSe==1)
        {
            _audioSrc.clip = Anim85;
        _audioSrc.volume = 0.7f;
            _audioSrc.Play();
        }else if(BrojacSmejeSe==2)
        {
            _audioSrc.clip = Anim86;
        _audioSrc.volume = 0.2f;
            _audioSrc.Play();
        }
        else if (BrojacSmejeSe == 3)
        {
            Debug.Log("z");
            _audioSrc.clip = Anim87;
        _audioSrc.volume = 0.7f;
            _audioSrc.Play();
        }
        Debug.Log("Brojac" + Brojac);
    }

    public void PlayAnim_85()
    {
        _audioSrc.clip = Anim85;
        _audioSrc.volume = 0.7f;
        _audioSrc.Play();
    }
    public void PlayAnim_88()
    {
        _audioSrc.clip = Anim88;
        _audioSrc.volume = 0.6f;
        _audioSrc.Play();
    }
    public void PlayAnim_89()
    {
        _audioSrc.clip = Anim89;
        _audioSrc.volume = 0.6f;
        _audioSrc.Play();
    }
    public void PlayAnim_90()
    {
        _audioSrc.clip = Anim90;
        _audioSrc.volume = 0.6f;
        _audioSrc.Play();
    }

    public void PlayAnim_91()
    {
        _audioSrc.clip = Anim91;
        _audioSrc.volume = 0.4f;
        _audioSrc.Play();
    }

    public void PlayAnim_92()
    {
        _audioSrc.clip = Anim92;
        _audioSrc.volume = 0.4f;
        _audioSrc.Play();
    }

    /// <summary>
    /// Plays Anim92, the same clip as PlayAnim_92, but at 0.6 volume instead of 0.4.
    /// </summary>
    public void PlayAnim_93()
    {
        _audioSrc.clip = Anim92;
        _audioSrc.volume = 0.6f;
        _audioSrc.Play();
    }

    /// <summary>
    /// Plays clip Anim93 even though the method is numbered 94.
    /// </summary>
    public void PlayAnim_94()
    {
        _audioSrc.clip = Anim93;
        _audioSrc.volume = 0.6f;
        _audioSrc.Play();
    }

    public void PlayDrink()
    {
        _audioSrc.clip = Drink;
        _audioSrc.volume = 0.5f;
        _audioSrc.Play();
    }

    public void ToiletFlush()
    {
        _audioSrc.clip = ToiletFlush1;
        _audioSrc.volume = 0.7f;
        _audioSrc.Play();
    }

    public void GlavaNova()
    {
        _audioSrc.clip = Glava1;
        _audioSrc.volume = 0.7f;
        _audioSrc.Play();
    }

    public void Noga()
    {
        _audioSrc.clip = Noga1;
        _audioSrc.volume = 0.1f;
        _audioSrc.Play();
    }

    public void Noga2()
    {
        _audioSrc.clip = Noga21;
        _audioSrc.volume = 0.7f;
        _audioSrc.Play();
    }

    public void Brckase()
    {
        _audioSrc.clip = Kupanje2;
        _audioSrc.volume = 0.2f;
        _audioSrc.Play();
    }

    public void UdaracGlavaLoop()
    {
        _audioSrc.clip = UdaracGlavaPrvo;
        _audioSrc.volume = 0.8f;
        _audioSrc.Play();
    }

    public void UdaracStomakLoop()
    {
        _audioSrc.clip = UdaracStomakPrvo;
        _audioSrc.volume = 0.2f;
        _audioSrc.Play();
    }
    public void UdaracNogaLoop()
    {
        _audioSrc.clip = UdaracNogaPrvo;
        _audioSrc.volume = 0.7f;
        _audioSrc.Play();
    }

    public void UNoviZvukFunc()
    {
        _audioSrc.clip = NoviZvuk;
        _audioSrc.volume = 0.7f;
        _audioSrc.Play();
    }


    //За спиење
    public void BrojacZaAnimacijeDveSpavanje()
    {//Za да прави анимации
        // Alternates Kruzi between 0 and 1 using the shared Brojac. Because of the shared counter,
        // a Brojac of 3 left by another method becomes 4 and wraps to 0 here. The log shows the
        // value after wrapping.
        Brojac++;
        if (Brojac > 1)
        {
            Brojac = 0;
        }
        Debug.Log(Brojac+"Brojac");
        Managers.Player.anim.SetInteger("Kruzi", Brojac);//Вредноста на Kruzi се менува на тој начин и се менуваат анимациите
    }

    /// <summary>
    /// Cycles Kruzi through 0 to 4. For example, Brojac 4 becomes 5 and wraps to 0. Since Brojac is
    /// shared, the first value this produces depends on which counter ran last.
    /// </summary>
    public void BrojacZaAnimacijePet()
    {//0-4
        Brojac++;
        if (Brojac > 4)
        {
            Brojac = 0;
        }
        Managers.Player.anim.SetInteger("Kruzi", Brojac);
    }

    /// <summary>
    /// Same pattern as the other Kruzi counters, wrapping above 2, so Kruzi takes values 0 to 2.
    /// </summary>
    public void BrojacZaAnimacijeTri()
    {//0-2
        Brojac++;
        if (Brojac > 2)
        {
            Brojac = 0;
        }
        Managers.Player.anim.SetInteger("Kruzi", Brojac);
    }
    /// <summary>
    /// Wraps above 3, so Kruzi takes values 0 to 3. It shares this limit with PlayAnim_80, which
    /// also cycles Brojac through 0 to 3.
    /// </summary>
    public void BrojacZaAnimacijeCetri()
    {//0-3
        Brojac++;
        if (Brojac > 3)
        {
            Brojac = 0;
        }
        Managers.Player.anim.SetInteger("Kruzi", Brojac);
    }

    /// <summary>
    /// Gives the same 0 and 1 alternation as BrojacZaAnimacijeDveSpavanje, without logging.
    /// </summary>
    public void BrojacZaAnimacijeDve()
    {//0-1
        Brojac++;
        if (Brojac > 1)
        {
            Brojac = 0;
        }
        Managers.Player.anim.SetInteger("Kruzi", Brojac);
    }

    /// <summary>
    /// Unlike the other counters, this picks Kruzi at random instead of stepping it. The log prints
    /// the old Brojac before it is overwritten.
    /// </summary>
    public void BrojacZaWc()
    {
        Debug.Log("Brojac" + Brojac);
        // The integer overload of Random.Range excludes its upper bound, so the result is only 0
        // or 1.
        Brojac = UnityEngine.Random.Range(0, 2); // Broj od 0 do 1
        Managers.Player.anim.SetInteger("Kruzi", Brojac);
    }

    public void Led1()
    {
        _audioSrc.clip = Ledeni;//Повик на аудиото
        _audioSrc.volume = 0.6f;
        _audioSrc.Play();
    }

    /// <summary>
    /// Only works while the player is awake. It then starts the blowing-on-screen animation and
    /// plays Ledeni at 0.2, a quieter setting than the 0.6 used by Led1. It also disables the four
    /// play and body colliders and the four action buttons, which stay disabled until IskljuciLed
    /// runs.
    /// </summary>
    public void ZoviAnimacijULed()
{//Телевизор анимации
      if (Managers.Player.isAwake == true)
      {//Зависност
        Managers.Player.anim.Play("duva u ekran");//Анимацијата дува се пушта
        _audioSrc.clip = Ledeni;//Повик на аудиото
        _audioSrc.volume = 0.2f;
        _audioSrc.Play();
            //За таму да не се гледа свеста на играта и кутиите
            Managers.Room.playCollider.SetActive(false);
            Managers.Room.headCollider.SetActive(false);
            Managers.Room.footCollider.SetActive(false);
            Managers.Room.footCollider2.SetActive(false);

            //Интеракцијата на кликовите се оневозможува
            Managers.Room.PlayButton.interactable = false;
            Managers.Room.EatButton.interactable = false;
            Managers.Room.WcButton.interactable = false;
            Managers.Room.SleepButton.interactable = false;
        }
    }

    public void UkljuciLed()
    {
        Led.SetInteger("_led", 1); //Му дава вредност на конкретна променлива во Animator-от и тој овозможува покренувањe на конкретна animacija
    }

    /// <summary>
    /// Restores every collider and button that ZoviAnimacijULed disabled. It does this
    /// unconditionally, so it also re-enables them when that method's awake check had skipped the
    /// disabling.
    /// </summary>
    public void IskljuciLed()
    {
        Led.SetInteger("_led", 0);


        //За играта да биде на место и опции се на место
        Managers.Room.playCollider.SetActive(true);
        Managers.Room.headCollider.SetActive(true);
        Managers.Room.footCollider.SetActive(true);
        Managers.Room.footCollider2.SetActive(true);

        //Интеракцијата на кликовите се овозможува
        Managers.Room.PlayButton.interactable = true;
        Managers.Room.EatButton.interactable = true;
        Managers.Room.WcButton.interactable = true;
        Managers.Room.SleepButton.interactable = true;
    }

    public void Gladan2()
    {
        // Started by string name, so the string must match HranaSlika exactly.
        StartCoroutine("HranaSlika");//Повик за корутина
    }


    public void PisanjePrvaAnim()
    {
        _audioSrc.clip = Pisanje;
        _audioSrc.volume = 0.8f;
        _audioSrc.Play();
    }

    public void PisanjeDrugaAnim()
    {
        _audioSrc.clip = Pisanje1;
        _audioSrc.volume = 0.2f;
        _audioSrc.Play();
    }

    public void PisanjeTrecaAnim()
    {
        _audioSrc.clip = Pisanje2;
        _audioSrc.volume = 0.7f;
        _audioSrc.Play();
    }

    public void GledaGore1()
    {
        _audioSrc.clip = GledaGore;
        _audioSrc.volume = 0.7f;
        _audioSrc.Play();
    }

    /// <summary>
    /// Shows the food object 1.3 seconds after the call and hides it 2.5 seconds later, at 3.8
    /// seconds in total. It plays no animator state, unlike Hranaaa.
    /// </summary>
    IEnumerator HranaSlika()
    {
        yield return new WaitForSeconds(1.3f);//да се случуваат настаните за одредено време
        Hrana.SetActive(true);
        yield return new WaitForSeconds(2.5f);
        Hrana.SetActive(false);
    }

    public void VracajGlavuNaNulu()
    {
        // Uses -1 for the "glavaUdarac" parameter, a value distinct from any non-negative value
        // set elsewhere.
        Managers.Player.anim.SetInteger("glavaUdarac", -1);
    }

    public void PljasZadnje()
    {
        _audioSrc.clip = PljasGlava;
        _audioSrc.volume = 0.7f;
        _audioSrc.Play();
    }

    /// <summary>
    /// Flips the static counter: 0 becomes 1, and 1 becomes 2, which wraps back to 0.
    /// </summary>
    public void UdaracPada()
    {//Удар
        udaracPada++;
        if (udaracPada > 1)
        {
            udaracPada = 0;
        }
    }

    /// <summary>
    /// Sends a submit event to the GameObject of the Click toggle through the current EventSystem.
    /// Unity's Toggle handles submit by flipping its isOn state and firing its change callbacks,
    /// which is the same as a tap.
    /// </summary>
    public void PaliLampu()
    {
        PointerEventData ev = new PointerEventData(EventSystem.current);
        ExecuteEvents.Execute(Click.gameObject, ev, ExecuteEvents.submitHandler); //Настан
    }

    public void ProveriSpavanje()
    {
        // A missing "firstLaunch" key means the tutorial is not finished, and then the only rule
        // is to wake the sleeping character once sleep reaches 40. GasiMazenjeStrelicu writes the
        // key, which switches this method to the stricter rules in the else branch.
        if (PlayerPrefs.HasKey("firstLaunch") == false)
        {
            if (Managers.Player.sleep.value >= 40 && Managers.Player.isAwake == false)
            {//Зависност
                Managers.Player.anim.Play("BudiSeLampa");//Анимацијата BudiSeLampa се пушта
            }
        }
        else
        {
            // After the tutorial, a sleeping character wakes at sleep 85 or more. For example, at
            // sleep 60 it keeps sleeping unless one of the wc or eat checks below applies.
            if (Managers.Player.sleep.value >= 85 && Managers.Player.isAwake == false)
            {//Зависност
                Managers.Player.anim.Play("BudiSeLampa");
            }
            // An awake character falls asleep at sleep 15 or less, but only if wc and eat are both
            // strictly above 20. A wc of exactly 20 blocks falling asleep here and is also too
            // high to trigger the wake checks below.
            if (Managers.Player.sleep.value <= 15 && Managers.Player.isAwake)
            {
                if (Managers.Player.wc.value > 20 && Managers.Player.eat.value > 20)
                {
                    Managers.Player.anim.Play("sp lampa 0");
                }
            }
            // A sleeping character is woken by low wc or low eat regardless of the sleep value.
            // Several of these checks can pass in one call, and each one calls Play with the same
            // wake state.
            if (Managers.Player.isAwake == false && Managers.Player.wc.value < 20)
                Managers.Player.anim.Play("BudiSeLampa");
            if (Managers.Player.isAwake == false && Managers.Player.eat.value < 20)
                Managers.Player.anim.Play("BudiSeLampa");
        }
    }



    /// <summary>
    /// Advances the saved tutorial to step 2 and shows the WC icon and its pointer. The step goes
    /// into PlayerPrefs immediately but is written to disk only when PlayerPrefs is saved.
    /// </summary>
    public void ZoviIkonicuSpavanje()
    {//Tutorijal pojavuvanje na ikonicite
        Managers.Room.PrstWc.SetActive(true);
        Managers.Room.WcIcon.SetActive(true);

        Managers.Room.TutorijalKorak = 2;
        PlayerPrefs.SetInt("TutKorak", Managers.Room.TutorijalKorak);
    }

    /// <summary>
    /// Saves the current tutorial step unchanged and sets "gladan" to 1, which the animator uses to
    /// react to hunger. ZoviSpavacuIkonicu and PaliPlayIkonicu later reset it to 0.
    /// </summary>
    public void ZoviKujnu()
    {//Tutorijal pojavuvanje na ikonicite
        PlayerPrefs.SetInt("TutKorak", Managers.Room.TutorijalKorak);
        Managers.Player.anim.SetInteger("gladan", 1);
    }

    /// <summary>
    /// The eat icon is always shown. Its pointer changes only while the kitchen is inactive: it is
    /// hidden when the living room is active and shown otherwise. When the kitchen is active, the
    /// pointer keeps whatever state it already had.
    /// </summary>
    public void ZoviKujnuIkonicu()
    {//Tutorijal pojavuvanje na ikonicite
        if (Managers.Room.Kitchen.activeInHierarchy == false)
        {
            if (Managers.Room.livingRoom.activeInHierarchy)
            {
                Managers.Room.PrstEat.SetActive(false);
            }
            else
            {
                Managers.Room.PrstEat.SetActive(true);
            }
        }
        Managers.Room.EatIcon.SetActive(true);
    }

    /// <summary>
    /// Moves the tutorial to step 4 and saves it. It also sets "Spava" to 1 and clears "gladan", so
    /// the animator moves from the hunger cue to the sleep cue.
    /// </summary>
    public void ZoviSpavacuIkonicu()
    {
        Managers.Room.PrstSleep.SetActive(true);


        Managers.Room.TutorijalKorak = 4;
        PlayerPrefs.SetInt("TutKorak", Managers.Room.TutorijalKorak);

        Managers.Player.anim.SetInteger("Spava", 1);
        Managers.Player.anim.SetInteger("gladan", 0);
        Managers.Room.SleepIcon.SetActive(true);
    }

    public void GasiSleepStrelicu()
    {
        Managers.Room.PrstSleep.SetActive(false);
    }

    /// <summary>
    /// Moves the tutorial to step 5, shows the play icon with its pointers, and clears both
    /// "gladan" and "Spava" so neither cue stays active.
    /// </summary>
    public void PaliPlayIkonicu()
    {//Tutorijal play ikonicata
        Managers.Room.PrstMaziSe.SetActive(true);
        Managers.Room.PrstPlay.SetActive(true);

        Managers.Room.TutorijalKorak = 5;
        PlayerPrefs.SetInt("TutKorak", Managers.Room.TutorijalKorak);

        Managers.Room.PlayIcon.SetActive(true);
        Managers.Player.anim.SetInteger("gladan", 0);
        Managers.Player.anim.SetInteger("Spava", 0);

    }

    public void MaziSe()
    {
        Managers.Room.PrstMaziSe.SetActive(true);
    }

    public void PaliPrst()
    {
        Managers.Room.PlusPrst.SetActive(true);
    }

    public void GasiMazenjeStrelicu()
    {
        // Runs only while "firstLaunch" is absent. It writes that key, so every later call does
        // nothing and the tutorial cannot be finished twice.
        if (PlayerPrefs.HasKey("firstLaunch") == false)
        {//Tutorijalot zavrsi
            // Started first, but the coroutine shows the settings icon only after its 0.2-second
            // delay, by which time the rest of this block has already run.
            StartCoroutine("WaithSettings");
            Managers.Room.PrstWc.SetActive(false);
            Managers.Room.PrstEat.SetActive(false);
            Managers.Room.PrstSleep.SetActive(false);
            Managers.Room.PrstPlay.SetActive(false);
            Managers.Room.MiniGameIconica.SetActive(true);
            Managers.Room.ReklamaIkonicaDnevna.SetActive(true);
            Managers.Room.GarderobaIkonica.SetActive(true);
            Managers.Room.CetkaIkonica.SetActive(true);
            Managers.Room.PrstMaziSe.SetActive(false);
            Managers.Room.GotovTutorijal = 1;
            PlayerPrefs.SetInt("firstLaunch", Managers.Room.GotovTutorijal);
            // Replaces the animator controller with "Character 2" loaded from a Resources folder.
            // The "as" cast gives null if that asset is missing or is not an animator controller.
            Managers.Player.anim.runtimeAnimatorController = Resources.Load("Character 2") as RuntimeAnimatorController;
            Managers.Room.TutorijalMuzika.Stop();
            // Changes the rates at which the sleep and wc stats increase once the tutorial is
            // over.
            Managers.Player.sleep.incSpeed = 15;
            Managers.Player.wc.incSpeed = 0.125f;
            Managers.Room.SkipButton.SetActive(false);
            // Writes the PlayerPrefs changes to disk now, so the finished tutorial and its final
            // step survive a crash or a forced quit.
            PlayerPrefs.Save();

        }

    }

    public void landing()
    {
        _audioSrc.clip = landingSnd;
        _audioSrc.volume = 0.4f;
        _audioSrc.Play();
    }

    /// <summary>
    /// Shows the daily settings icon after a 0.2-second delay, once GasiMazenjeStrelicu has
    /// finished setting up the other icons.
    /// </summary>
    IEnumerator WaithSettings()
    {
        yield return new WaitForSeconds(0.2f);
        Managers.Room.SettingsIkonicaDnevna.SetActive(true);
    }
}
