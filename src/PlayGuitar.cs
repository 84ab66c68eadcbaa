/*
 * Plays a guitar performance behind a curtain. ZavesaDrop starts one coroutine that hides seven
 * icons, drops the curtain, shows the guitar and plays the song for 8 s, then restores everything
 * about 16 s after the start. isOpen is true for the whole run.
 */
using UnityEngine;
using System.Collections;

public class PlayGuitar : MonoBehaviour
{

    public GameObject GitaraObjekat;
    public GameObject Zavesa;
    /// <summary>
    /// Static, so every instance shares it; ZavesaDrop does not check it before starting.
    /// </summary>
    public static bool isOpen;

    public Animator _anim;
    public AudioSource Gitara;
    public AudioClip Song;

    public GameObject Ikonica1;
    public GameObject Ikonica2;
    public GameObject Ikonica3;
    public GameObject Ikonica4;
    public GameObject Ikonica5;
    public GameObject Ikonica6;
    public GameObject Ikonica7;
    

    void Start()
    {
        GitaraObjekat.SetActive(false);
        isOpen = false;
        Zavesa.SetActive(false);

    
    }

    public void ZavesaDrop()
    {
            Zavesa.SetActive(true);
            StartCoroutine(ZavesaNadole(0.0f));
    }

    /// <summary>
    /// Timeline: wait 2 s, curtain down, guitar shown, and the player animation one frame later.
    /// Curtain up at 3.5 s, song from 3.5 to 11.5 s, then curtain down. At 14.5 s idle, guitar
    /// hidden and curtain up. Icons return at 16.2 s.
    /// </summary>
    IEnumerator ZavesaNadole(float Vreme)
    {
        isOpen = true;

        Ikonica1.SetActive(false);
        Ikonica2.SetActive(false);
        Ikonica3.SetActive(false);
        Ikonica4.SetActive(false);
        Ikonica5.SetActive(false);
        Ikonica6.SetActive(false);
        Ikonica7.SetActive(false);

        yield return new WaitForSeconds(2.0f);
        _anim.Play("Zavesa");
        

        
        GitaraObjekat.SetActive(true);

        // A zero wait still yields for one frame.
        yield return new WaitForSeconds(0.0f);
        Managers.Player.anim.Play("Gitara");

        yield return new WaitForSeconds(1.5f);


        _anim.Play("zavesanagore");

        Gitara.clip = Song;
        Gitara.Play();

        yield return new WaitForSeconds(8.0f);

        Gitara.Stop();
        _anim.Play("Zavesa");


        yield return new WaitForSeconds(3.0f);

        Managers.Player.anim.Play("1_Idle");
        GitaraObjekat.SetActive(false);
        _anim.Play("zavesanagore");
        yield return new WaitForSeconds(1.7f);

         Ikonica1.SetActive(true);
        Ikonica2.SetActive(true);
        Ikonica3.SetActive(true);
        Ikonica4.SetActive(true);
        Ikonica5.SetActive(true);
        Ikonica6.SetActive(true);
        Ikonica7.SetActive(true);

        Zavesa.SetActive(false);
        isOpen = false;


    }

}
