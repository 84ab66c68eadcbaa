/*
 * Runs a prize wheel. Spin starts Okrecese, which plays the spin clip and gives Circle a random
 * speed. Update turns the wheel by that speed and, once OkreceSe is false, lowers it by 4 per
 * second until it clamps at zero. Trigger contacts along the way store the last named segment
 * touched as StaJeStao 1 to 12. When the wheel stops with pretisnutodugme set, Sacekaj blinks the
 * lights and OpenNagrada shows the matching prize and _Button1; Dugme pays the prize, and
 * CloseRulet resets through Cekaj.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Rulet : MonoBehaviour
{
    public GameObject Circle;
    public AudioSource Zvuk;
    public AudioClip SpinZ;
    public AudioClip Bravo;
    public float DirectionZ;
    public float Speed;
    public Button SpinButton;
    /// <summary>
    /// While false, Update lowers DirectionZ each frame. Update sets it true when DirectionZ clamps
    /// at 0, and Okrecese sets it false 0.5 s after a spin starts, so the wheel keeps full speed
    /// for that half second.
    /// </summary>
    private bool OkreceSe;
    /// <summary>
    /// Index of the last segment trigger entered, or 0 when none is recorded; Cekaj sets it back to
    /// 0.
    /// </summary>
    private int StaJeStao;
    public GameObject _Prefab1;
    public GameObject _Prefab2;
    public GameObject _Prefab3;
    public GameObject _Prefab4;
    public GameObject _Prefab5;
    public GameObject _Prefab6;
    public GameObject _Prefab7;
    public GameObject _Prefab8;
    public GameObject _Prefab9;
    public GameObject _Prefab10;
    public GameObject _Prefab11;
    public GameObject _Prefab12;
    public GameObject _Button1;
    /// <summary>
    /// Static. Spin sets it; it is cleared when the reveal starts, and by Dugme and Cekaj. While it
    /// is set, the wheel stopping starts the reveal.
    /// </summary>
    public static bool pretisnutodugme = false;
    public Animator Svetla;
    // Use this for initialization
    void Start()
    {
        pretisnutodugme = false;
        _Button1.SetActive(false);
        DirectionZ = 0.1f;
        // The character is placed at PausePosition now, and again by MrdniGa 1.5 s later.
        Managers.Room.Character.transform.position = Managers.Room.PausePosition;
        DirectionZ = 0;
        SpinButton.interactable = true;
        StartCoroutine("MrdniGa");
        _Prefab1.SetActive(false);
        _Prefab2.SetActive(false);
        _Prefab3.SetActive(false);
        _Prefab4.SetActive(false);
        _Prefab5.SetActive(false);
        _Prefab6.SetActive(false);
        _Prefab7.SetActive(false);
        _Prefab8.SetActive(false);
        _Prefab9.SetActive(false);
        _Prefab10.SetActive(false);
        _Prefab11.SetActive(false);
        _Prefab12.SetActive(false);
    }

    /// <summary>
    /// Repeats the Start reset: prizes and _Button1 hidden, Spin enabled, and the character moved
    /// to PausePosition now and after 1.5 s.
    /// </summary>
    public void OdgledaoVideo()
    {
        pretisnutodugme = false;
        DirectionZ = 0.1f;
        Managers.Room.Character.transform.position = Managers.Room.PausePosition;
        DirectionZ = 0;
        SpinButton.interactable = true;
        StartCoroutine("MrdniGa");
        _Prefab1.SetActive(false);
        _Prefab2.SetActive(false);
        _Prefab3.SetActive(false);
        _Prefab4.SetActive(false);
        _Prefab5.SetActive(false);
        _Prefab6.SetActive(false);
        _Prefab7.SetActive(false);
        _Prefab8.SetActive(false);
        _Prefab9.SetActive(false);
        _Prefab10.SetActive(false);
        _Prefab11.SetActive(false);
        _Prefab12.SetActive(false);
        _Button1.SetActive(false);
    }
    private IEnumerator MrdniGa()
    {

        yield return new WaitForSeconds(1.5f);
        Managers.Room.Character.transform.position = Managers.Room.PausePosition;
    }
    // Update is called once per frame
    void Update()
    {
        // Hides the claim button every frame while no segment is recorded.
        if (StaJeStao == 0)
        {
            _Button1.SetActive(false);
        }
        // DirectionZ times 20 is the turn in degrees per second, so at 16 the wheel turns 320
        // degrees per second.
        Circle.transform.Rotate(new Vector3(0, 0, DirectionZ) * Time.deltaTime * 20);

        if (!OkreceSe)
        {
            // Worked spin: DirectionZ = 16 holds for 0.5 s (160 degrees), then falls by 4 per
            // second to 0 over 4 s (another 640 degrees), for about 800 degrees in 4.5 s.
            DirectionZ -= Time.deltaTime * 4;
        }

        // Any overshoot past zero is clamped to exactly 0, and OkreceSe is set so the decay stops
        // until the next spin.
        if (DirectionZ < 0)
        {
            DirectionZ = 0;
            OkreceSe = true;
        }


        if (pretisnutodugme == true)
        {
            // Exact compare is reliable because the clamp above sets DirectionZ to 0 exactly.
            // The flag is cleared so the reveal starts once per spin.
            if (DirectionZ == 0)
            {
                pretisnutodugme = false;
                StartCoroutine("Sacekaj");
            }
        }
    }
    private IEnumerator Sacekaj()
    {
        Svetla.Play("Blinka");
        yield return new WaitForSeconds(0.5f);
        OpenNagrada();
    }
    public void Spin()
    {
        pretisnutodugme = true;
        SpinButton.interactable = false;
        // Okrecese runs up to its first yield inside StartCoroutine, so DirectionZ is already
        // nonzero before Update next sees pretisnutodugme.
        StartCoroutine("Okrecese");
    }

    IEnumerator Okrecese()
    {
        Zvuk.clip = SpinZ;
        Zvuk.Play();
        // Random.Range with float bounds includes both ends, so the start speed is 10 to 20 (200
        // to 400 degrees per second).
        DirectionZ = Random.Range(10f, 20f);
        yield return new WaitForSeconds(0.5f);
        OkreceSe = false;
    }

    void OnTriggerEnter(Collider other)
    {
        // Each entered trigger overwrites StaJeStao, so the last segment reached before stopping
        // wins; a collider with any other name leaves it unchanged.
        if (other.gameObject.name == "5")
        {
            StaJeStao = 1;
        }
        else if (other.gameObject.name == "500")
        {
            StaJeStao = 2;
        }
        else if (other.gameObject.name == "NapitakSrecan")
        {
            StaJeStao = 3;
        }
        else if (other.gameObject.name == "300")
        {
            StaJeStao = 4;
        }
        else if (other.gameObject.name == "Spavanje")
        {
            StaJeStao = 5;
        }
        else if (other.gameObject.name == "100")
        {
            StaJeStao = 6;
        }
        else if (other.gameObject.name == "Max")
        {
            StaJeStao = 7;
        }
        else if (other.gameObject.name == "1000")
        {
            StaJeStao = 8;
        }
        else if (other.gameObject.name == "20")
        {
            StaJeStao = 9;
        }
        else if (other.gameObject.name == "30")
        {
            StaJeStao = 10;
        }
        else if (other.gameObject.name == "Jedenje")
        {
            StaJeStao = 11;
        }
        else if (other.gameObject.name == "15")
        {
            StaJeStao = 12;
        }
    }

    public void OpenNagrada()
    {
        Debug.Log("StaJeStao" + StaJeStao);
        // StaJeStao 0 only hides the button. Values 1 to 12 show the matching prize and the
        // button, and any other value changes nothing.
        if (StaJeStao == 0)
        {
            _Button1.SetActive(false);

        }
        if (StaJeStao == 1)
        {
            _Prefab1.SetActive(true);
            _Button1.SetActive(true);
        }
        else if (StaJeStao == 2)
        {
            _Prefab2.SetActive(true);
            _Button1.SetActive(true);
        }
        else if (StaJeStao == 3)
        {
            _Prefab3.SetActive(true);
            _Button1.SetActive(true);
        }
        else if (StaJeStao == 4)
        {
            _Prefab4.SetActive(true);
            _Button1.SetActive(true);
        }
        else if (StaJeStao == 5)
        {
            _Prefab5.SetActive(true);
            _Button1.SetActive(true);
        }
        else if (StaJeStao == 6)
        {
            _Prefab6.SetActive(true);
            _Button1.SetActive(true);
        }
        else if (StaJeStao == 7)
        {
            _Prefab7.SetActive(true);
            _Button1.SetActive(true);
        }
        else if (StaJeStao == 8)
        {
            _Prefab8.SetActive(true);
            _Button1.SetActive(true);
        }
        else if (StaJeStao == 9)
        {
            _Prefab9.SetActive(true);
            _Button1.SetActive(true);
        }
        else if (StaJeStao == 10)
        {
            _Prefab10.SetActive(true);
            _Button1.SetActive(true);
        }
        else if (StaJeStao == 11)
        {
            _Prefab11.SetActive(true);
            _Button1.SetActive(true);
        }
        else if (StaJeStao == 12)
        {
            _Prefab12.SetActive(true);
            _Button1.SetActive(true);
        }
    }

    /// <summary>
    /// Claim handler. It clears pretisnutodugme first, then pays out by index.
    /// </summary>
    public void Dugme()
    {
        pretisnutodugme = false;
        // StaJeStao is not changed here and goes back to 0 only in Cekaj. Coin prizes go to
        // AddCoins; stat prizes set the value and its slider together before PlayerPrefs.Save.
        if (StaJeStao == 1)
        {
            Managers.Coin.AddCoins(5);
        }
        else if (StaJeStao == 2)
        {
            Managers.Coin.AddCoins(500);
        }

        else if (StaJeStao == 3)
        {
            Managers.Player.play.value = 100;
            Managers.Player.play.slid.value = Managers.Player.play.value;
            PlayerPrefs.Save();
        }
        else if (StaJeStao == 4)
        {
            Managers.Coin.AddCoins(300);
        }
        else if (StaJeStao == 5)
        {
            Managers.Player.sleep.value = 100;
            Managers.Player.sleep.slid.value = Managers.Player.sleep.value;
            PlayerPrefs.Save();
        }
        else if (StaJeStao == 6)
        {
            Managers.Coin.AddCoins(100);
        }
        else if (StaJeStao == 7)
        {
            // Index 7, from the segment named "Max", fills play, sleep, wc and eat.
            Managers.Player.play.value = 100;
            Managers.Player.play.slid.value = Managers.Player.play.value;
            Managers.Player.sleep.value = 100;
            Managers.Player.sleep.slid.value = Managers.Player.sleep.value;
            Managers.Player.wc.value = 100;
            Managers.Player.wc.slid.value = Managers.Player.wc.value;
            Managers.Player.eat.value = 100;
            Managers.Player.eat.slid.value = Managers.Player.eat.value;
            PlayerPrefs.Save();
        }
        else if (StaJeStao == 8)
        {
            Managers.Coin.AddCoins(1000);
        }
        else if (StaJeStao == 9)
        {
            // Index 9 comes from the segment named "20".
            Managers.Coin.AddCoins(20);
        }
        else if (StaJeStao == 10)
        {
            Managers.Coin.AddCoins(30);
        }
        else if (StaJeStao == 11)
        {
            Managers.Player.eat.value = 100;
            Managers.Player.eat.slid.value = Managers.Player.eat.value;
            PlayerPrefs.Save();
        }
        else if (StaJeStao == 12)
        {
            Managers.Coin.AddCoins(15);
        }
    }
    public void CloseRulet()
    {
        StartCoroutine("Cekaj");
    }
    private IEnumerator Cekaj()
    {
        // These steps run at once: idle animation, flags cleared, mixer "MasterVolume" set to
        // -3.9, Boing played, wheel speed zeroed and Spin enabled.
        Managers.Player.anim.Play("Idle");
        pretisnutodugme = false;
        // With OkreceSe false and DirectionZ at 0, the next Update pushes DirectionZ below 0,
        // clamps it and sets OkreceSe true again.
        OkreceSe = false;
        Managers.Room.mixer.SetFloat("MasterVolume", -3.9f);
        Managers.Room.GlobalAudioSource.clip = Managers.Room.Boing;
        Managers.Room.GlobalAudioSource.Play();
        DirectionZ = 0;
        SpinButton.interactable = true;
        StartCoroutine("MrdniGa");
        // The shown prize and StaJeStao stay for one second; then StaJeStao returns to 0 and every
        // prize object is hidden.
        yield return new WaitForSeconds(1);
        StaJeStao = 0;
        _Prefab1.SetActive(false);
        _Prefab2.SetActive(false);
        _Prefab3.SetActive(false);
        _Prefab4.SetActive(false);
        _Prefab5.SetActive(false);
        _Prefab6.SetActive(false);
        _Prefab7.SetActive(false);
        _Prefab8.SetActive(false);
        _Prefab9.SetActive(false);
        _Prefab10.SetActive(false);
        _Prefab11.SetActive(false);
        _Prefab12.SetActive(false);
    }
    public void UgasiStrelicu()
    {
        // Hides only the claim button; StaJeStao and the shown prize stay.
        _Button1.SetActive(false);
    }

}
