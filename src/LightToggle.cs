/*
 * Switches between a lit, awake state and a dark, asleep state, keeping the main light,
 * moreLights, Player.isAwake, the sleep value, BlackScreen, Vatra, ArrangeIcon and the UI switch
 * Prekidac in step. Clicks on the object go through OnMouseDown, which is ignored while a pause or
 * arrangement is open, and then Toggle, which reads the direction from the light. The switch's
 * Toggle1 reads the direction from Prekidac.isOn. Both paths set daljekliknuto, hide
 * PrstSpavacaDugme, show an interstitial and save PlayerPrefs.
 */
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;

    [RequireComponent(typeof(Light))]
    public class LightToggle : MonoBehaviour
    {
        public Light[] moreLights;
        private Light lightToToggle;

        private Animator _anim;
        private AudioSource _toogleSound;

        public GameObject BlackScreen;
        public GameObject Vatra;
        public static float ambientIntensityON = 0.73f;
        public static float ambientIntensityOFF = 0.3f;

        public Toggle Prekidac;

        /// <summary>
        /// Set by both switch paths and not cleared in this class.
        /// </summary>
        public static bool daljekliknuto;

        public void Awake()
        {
            lightToToggle = GetComponent<Light>();
            _toogleSound = GetComponent<AudioSource>();
        }

        public void Start()
        {
            // On first run only the switch is reset. Later the light follows isAwake and the
            // switch shows its inverse, so isAwake false leaves the light off and Prekidac.isOn
            // true.
            if (!PlayerPrefs.HasKey("firstLaunch"))
            {
                Prekidac.isOn = false;
            }
            else
            {
                lightToToggle.enabled = Managers.Player.isAwake;
                Prekidac.SetIsOnWithoutNotify(!lightToToggle.enabled);
            }
           
            _anim = Managers.Player.anim;

        }

        /// <summary>
        /// The direction comes from the light's state. Prekidac.isOn is kept in step with it
        /// without calling the switch's Toggle1.
        /// </summary>
        public void Toggle()
        {

             daljekliknuto = true;
            Managers.Room.PrstSpavacaDugme.SetActive(false);
            adsUnity.ShowInterstitial ("LampaSpavacaSobaLok");
            if (lightToToggle.enabled)
            {
                Managers.Room.AnimacijaSpavacaSpava();
                _toogleSound.Play();
                lightToToggle.enabled = false;
                Managers.Player.isAwake = false;
                Managers.Player.sleep.IncSleepValue();
                BlackScreen.SetActive(true);
                Vatra.SetActive(false);
                Managers.Room.ArrangeIcon.SetActive(false);
                Prekidac.SetIsOnWithoutNotify(true);
                PlayerPrefs.Save();
            }
            else
            {
                Managers.Room.AnimacijaSpavacaBudanDugme();
                _toogleSound.Play();
                Managers.Room.DestroyZEf();
                Managers.Room.Cancel();
                lightToToggle.enabled = true;
                Managers.Player.isAwake = true;
                Managers.Player.sleep.DecSleepValue();
                Managers.Room.ArrangeIcon.SetActive(true);
                BlackScreen.SetActive(false);
                Vatra.SetActive(true);
                Prekidac.SetIsOnWithoutNotify(false);
                PlayerPrefs.Save();
            }
            // The extra lights copy the main light, so all of them are on exactly when isAwake is
            // true.
            for (int i = 0; i < moreLights.Length; i++)
            {
                moreLights[i].enabled = lightToToggle.enabled;

            }
        }
         public void Toggle1()
        {
            daljekliknuto = true;
            Managers.Room.PrstSpavacaDugme.SetActive(false);
			_toogleSound.Play();
			adsUnity.ShowInterstitial("PrekidacZaLampuLok");
			// isOn true means going dark and asleep, the same mapping Start uses.
			if (Prekidac.isOn)
			{
				lightToToggle.enabled = false;
				Managers.Player.isAwake = false;
				Managers.Player.sleep.IncSleepValue();
				Managers.Room.AnimacijaSpavacaSpava();
				BlackScreen.SetActive(true);
				Vatra.SetActive(false);
				Managers.Room.ArrangeIcon.SetActive(false);
				PlayerPrefs.Save();
			}
			else
			{
				Managers.Room.AnimacijaSpavacaBudanDugme();
				Managers.Room.DestroyZEf();
				Managers.Room.Cancel();
				lightToToggle.enabled = true;
				Managers.Player.isAwake = true;
				Managers.Player.sleep.DecSleepValue();
				Managers.Room.ArrangeIcon.SetActive(true);
				BlackScreen.SetActive(false);
				Vatra.SetActive(true);
				PlayerPrefs.Save();
			}
			
			for (int i = 0; i < moreLights.Length; i++)
			{
				moreLights[i].enabled = lightToToggle.enabled;
				
			}
        }

        public void OnMouseDown()
        {
            if (!Managers.Room.OpenPause && !Managers.Arrangement.isActiveArrangment)
            {
                Toggle();
                // Only the click path adds this IncDecSleepValue call after the switch.
                Managers.Player.sleep.IncDecSleepValue();
            }
           
        }
    }
