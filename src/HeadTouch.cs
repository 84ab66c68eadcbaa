/*
 * Turns touches on the head into character reactions. In the bedroom, Update records where a press
 * on "head-collider (1)" starts and, on the first frame with no button held, where it ends;
 * FunkcijaGlava2 then picks an animation from the horizontal swipe. Outside the bedroom, OnMouseUp
 * counts quick taps through the Animator integer "glavaUdarac" and escalates on the fourth. Each
 * handled input holds MikControl.udarac true for three seconds through Stop.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class HeadTouch : MonoBehaviour
{
    private int _cnt;
    private int _cntMax;
    private float Timer;
    int udaracPada;
    /// <summary>
    /// Seconds allowed since the last head release before the tap count resets.
    /// </summary>
    private float Granica = 0.7f;
    public Text PodignutPrst; 
    private float Brojac;
    private float Timer1;
    int Width;
    int Height;
    Vector3 _screenPoint1;
    Vector3 _PocetniKlik;
    Vector3 _ZadnjiKlik;
    bool kliknuo;
    public void Start()
    {
        Width = Screen.width;
        Height = Screen.height;
		Managers.Player.anim.SetInteger ("glavaUdarac", -1);    
    }

    private void Update()
    {
         if (Input.GetMouseButtonDown(0)) //Detect finger down.
        {
            if (Managers.Room.BedRoom.activeInHierarchy)
            {
                // Stored on any bedroom press; kliknuo, which is set only on a head hit, is what
                // starts a swipe.
                _PocetniKlik = Input.mousePosition;
        }
            var ray =
            Camera.main.ScreenPointToRay(Input
                    .mousePosition);
        RaycastHit hit;
        if (Physics.Raycast(ray, out hit))
        {
            string name = hit.transform.name;
            if (name.Equals("head-collider (1)"))
            {
                if (Managers.Room.BedRoom.activeInHierarchy)
                {
                    _PocetniKlik = Input.mousePosition;
                    kliknuo = true;
                }
            }
        }
    }

    else if (Input.GetMouseButton(0))
    {
        var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;
        if (Physics.Raycast(ray, out hit))
        {
            string name = hit.transform.name;
           
                if (Managers.Room.BedRoom.activeInHierarchy)
                {
                    if (name.Equals("head-collider (1)"))
                    {
                        kliknuo = true;
                    }
        }
            
        }
    }
    else if (kliknuo)
        {
        {
        _ZadnjiKlik = Input.mousePosition;
       FunkcijaGlava2(); 
        }
    }
              

              // Timer grows every frame except release frames, and OnMouseUp zeroes it. Once
              // "firstLaunch" exists, more than 0.7 s without a head release resets the count to
              // -1, so taps 0.5 s apart keep counting but a 1 s pause starts over.
              if (!Input.GetMouseButtonUp(0))
              {
                  Timer += Time.deltaTime;
              }
              if (Timer > Granica)
              {
          if (PlayerPrefs.HasKey("firstLaunch"))
          {
              Managers.Player.anim.SetInteger("glavaUdarac", -1);
              _cnt = -1;
              Brojac = 0;
          }
      } 
	}

	public void OnMouseDown()
	{
		if ((!Managers.Player.isAwake) && ((Managers.Room.BedRoom.activeInHierarchy)))
		{
            Managers.Player.anim.Play("sp udarac");
		}
	}
	/// <summary>
	/// RazlikaX is start x minus end x in pixels. A swipe from 300 to 420 gives -120 and plays "sp
	/// glava3", 420 to 300 gives 120 and plays "sp glava2", a gap under 50 either way plays "sp
	/// glava", and exactly ±50 plays none. kliknuo is cleared even when the room checks fail, so
	/// each press ends at most one swipe.
	/// </summary>
	public void FunkcijaGlava2()
	{
		if ((Managers.Room.BedRoom.activeInHierarchy) && (Managers.Player.isAwake) && Managers.Room.InterStitial.activeInHierarchy == false) 
		{      
			float pocetanX = _PocetniKlik.x;
			float krajX = _ZadnjiKlik.x;
			
			float RazlikaX = (pocetanX - krajX);
			if (RazlikaX < -50) 
			{
				Managers.Player.anim.Play ("sp glava3");
			}
			if (RazlikaX > 50) 
			{
				Managers.Player.anim.Play ("sp glava2");
			}
			if ((RazlikaX > -50) && (RazlikaX < 50)) 
			{
				Managers.Player.anim.Play ("sp glava");
			}
		} 
        kliknuo = false;
        StartCoroutine("Stop");
	}

    public void OnMouseUp()
    {
  
        Timer = 0;
		
		StartCoroutine ("Stop");
        // The count lives in the Animator. Starting from the resting -1 set in Start, taps give 0,
        // 1 and 2, and the fourth makes 3, which takes the branch below.
        _cnt = Managers.Player.anim.GetInteger("glavaUdarac");
        if (Brojac > 2f)
        {
            _cnt = -1;
            Brojac = 0f;
           } else {
            Brojac = 0f;
        }

       
          
        // Taps count only while awake with no overlay room, interstitial, soap bubbles or shower
        // camera, and outside the two WC animator states and numberTwo.
        if (((Managers.Player.isAwake) && !(Managers.Room.SettingsSoba.activeInHierarchy) && !(Managers.Room.Presvlacenje1.activeInHierarchy) && !(Managers.Room.odgledaoNapitakSpavanje.activeInHierarchy) && (Managers.Room.InterStitial.activeInHierarchy == false)) && (Soap.KolkoBalonceta == 0) && (Managers.Room.WcShowerCamera.activeInHierarchy == false))
        {

        
        if (!(Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("nastavak wc izlazi")) && (!(Managers.Player.wc.numberTwo))) 
		{
            if (Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("WcIzlazi") == false)
            {
        if (Managers.Room.BedRoom.activeInHierarchy != true) {
		 Managers.Player.play.IncPlayValue();
         Managers.Player.anim.Play ("UdaracGlava");
		_cnt++;
                if (_cnt > 2)
                {
                        if(Brojac > 2f)
                        {
                            Managers.Player.anim.SetInteger("glavaUdarac", _cnt);
                             _cnt = -1;
                            
                        } else if (!Managers.Room.Kitchen.activeInHierarchy){
                    // Outside kitchen and WC, the strong reaction sets "glavaUdarac" to 2 and
                    // copies CharacterSoundPlayer.udaracPada into "udaracGlavaInteger"; in kitchen
                    // or WC the count drops to 0 instead.
                    if (!Managers.Room.WC.activeInHierarchy) {

                        Managers.Player.anim.SetInteger("glavaUdarac", 2);
                        Managers.Player.anim.SetInteger("udaracGlavaInteger", CharacterSoundPlayer.udaracPada);
                        _cnt = -1;
                       
                    }
                            else
                            {
                                _cnt = 0;
                                Managers.Player.anim.SetInteger("glavaUdarac", 0);
                            }
                       
                }
                        else
                        {
                            _cnt = 0;
                            Managers.Player.anim.SetInteger("glavaUdarac", 0);
                        }

                    Brojac = 0f;
                }
                else 
					{
                     Managers.Player.anim.SetInteger("glavaUdarac", _cnt);  
                  
                     }                   
						
			} else if (Managers.Room.Kitchen.activeInHierarchy) 
					{ 
						_cnt++;
					}

                StartCoroutine("Stop");
            }           
        }
        }
    }

	/// <summary>
	/// Holds MikControl.udarac true for three seconds after each handled head input.
	/// </summary>
	private IEnumerator Stop()
	{
		MikControl.udarac = true;


		yield return new WaitForSeconds (3f);
		MikControl.udarac = false;
	}

   






}
