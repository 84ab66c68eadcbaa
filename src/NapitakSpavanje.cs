/*
 * Runs a sleep-potion offer panel. KupljenNapitak opens it and moves the character to the pause
 * position, Yes and No close it, and KupljenNapitakPare trades 70 coins for a full sleep bar.
 */
using UnityEngine;

public class NapitakSpavanje : MonoBehaviour
{

    public GameObject Napitak1;
    

    // Use this for initialization
    void Start()
    {

    }

    public void KupljenNapitak()
    {
        Napitak1.SetActive(true);

        Managers.Room.Character.transform.position = Managers.Room.PausePosition;
        Managers.Player.anim.Play("Settings");

    }

    public void Yes()
    {
        
      // Shows a reward video tagged "zaSpavanje" before the panel closes.
      adsUnity.ShowRewardVide0("zaSpavanje");
        
        Napitak1.SetActive(false);
        Managers.Room.OpenPause = false;

        Managers.Room.goToLivingRoom();

        PlayerPrefs.Save();

        // The Android activity call is skipped in the editor, where that activity does not exist.
        if (!Application.isEditor) {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("callFlurry_single", "NapitakSpavanje");
            }
        }
	}

    public void No()
    {
        Napitak1.SetActive(false);
        Managers.Room.OpenPause = false;

        // Returns only to the living room or the bedroom; from any other room, No just hides the
        // panel.
        if (Managers.Room.livingRoom.activeInHierarchy)
        {
            Managers.Room.goToLivingRoom();

        }
        else if (Managers.Room.BedRoom.activeInHierarchy)
        {
            Managers.Room.goToBedRoom();

            if (Managers.Player.isAwake)
            {
                Managers.Player.anim.Play("SpavacaIdleBudan");
            }
            else
            {
                Managers.Player.anim.Play("SpavaSoba");
            }
        }
    }


    public void KupljenNapitakPare()
    {
        // With fewer than 70 coins nothing changes. With 70 or more, the sleep bar is set to 100
        // and its slider and text are refreshed before the coins are taken.
        if (Managers.Coin.value >= 70)
        {
            // Povecaj ga spavanje kada se kupi sa pare
            Managers.Player.sleep.value = 100;
            Managers.Player.sleep.slid.value = Managers.Player.sleep.value;
            Managers.Player.sleep.SetPercentageText();
            Managers.Coin.RemoveCoins(70);

         

            PlayerPrefs.Save();
        }
           
    }
}
