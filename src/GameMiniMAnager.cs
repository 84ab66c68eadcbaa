/*
 * Launches the mini-games from the hub. Each public opener may first clear a few stored values for
 * its game, then reapplies the master volume through Zvuk. It then starts a matching coroutine,
 * which saves progress through Managers.Player, Managers.Room and PlayerPrefs.Save, waits a
 * fraction of a second and loads the game's scene by build index. Outside the editor the coroutine
 * then reports a game label to the Android activity. Every coroutine keeps that order, so the
 * stored state is written before the scene changes. Brick, OpenStrela and OpenX_Ox also request an
 * interstitial before anything else.
 */
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using UnityEngine.UI;
using System.Collections;
using LitJson;
using UnityEngine.Purchasing;

/// <summary>
/// The public openers take no arguments, so they can be bound directly to button events.
/// </summary>
public class GameMiniMAnager : MonoBehaviour {
    /// <summary>
    /// Must expose a parameter named MasterVolume; Zvuk sets it by that name, and SetFloat on a
    /// name the mixer does not expose returns false and changes nothing.
    /// </summary>
    public AudioMixer mixer;
    private int laze2;
    private int laze1;

    /// <summary>
    /// With sound off (MicControlC.IsSound false) the master volume is set to -80 dB, which is
    /// effectively silent; otherwise it goes to -3.9 dB.
    /// </summary>
    public void Zvuk()
    {
        // IsSound is read on every call, so each opener applies whatever the setting is at the
        // moment of the tap.
        if(!MicControlC.IsSound)
        {
            mixer.SetFloat("MasterVolume", -80f);
        }
        else
        {
            mixer.SetFloat("MasterVolume", -3.9f);
        }    
    }

    /// <summary>
    /// Opens the 2048 game, build index 14, through Waith2048, and clears no stored key first.
    /// </summary>
    public void Open2048()
    {
        Zvuk();
        StartCoroutine(Waith2048(0.3f));
    }

    public void OpenDrawLines()
    {
        // The key is removed before the scene loads, and WaithDraw then also writes DrawPare as 0,
        // so both values start fresh in the draw-lines scene.
        PlayerPrefs.DeleteKey("brojacZaReklameDrawLines");
        Zvuk();
        StartCoroutine(WaithDraw(0.3f));
    }

    public void Brick()
    {
        PlayerPrefs.DeleteKey("brojacZaReklameBrick");
        // The interstitial is requested before the volume is reapplied and before the coroutine
        // starts. The placement key MiniLoad4Lok is shared with OpenStrela.
        adsUnity.ShowInterstitial("MiniLoad4Lok");
        Zvuk();
        StartCoroutine(WaithBrick(0.3f));
    }

    public void OpenBirds()
    {
        // Clears ScoreNovi so scene 15 does not read a value stored by an earlier visit.
        PlayerPrefs.DeleteKey("ScoreNovi");
        Zvuk();
        StartCoroutine(WaithBirds(0.3f));
    }

    public void OpenCircle()
    {
        // Clears CircleCoins before Waith1 loads scene 2.
        PlayerPrefs.DeleteKey("CircleCoins");
        Zvuk();
        StartCoroutine(Waith1(0.3f));
    }

    /// <summary>
    /// Nothing is cleared here; Waith2 removes CircleCoinsTap and sets prviUlaz itself.
    /// </summary>
    public void OpenJump()
    {
        Zvuk();
        StartCoroutine(Waith2(0.3f));
    }

    /// <summary>
    /// Goes to scene 4 through Waith3, which also logs the player's play, sleep and eat values.
    /// </summary>
    public void CatFly()
    {
        Zvuk();
        StartCoroutine(Waith3(0.3f));
    }

    public void OpenSatici()
    {
        // Clears ukupnoCoinsClocks before Waith4 loads scene 5.
        PlayerPrefs.DeleteKey("ukupnoCoinsClocks");
        Zvuk();        
        StartCoroutine(Waith4(0.3f));
    }

    public void OpenKrofnica()
    {
        // Clears this key here, and WaithKrofna also sets LopticaSkace to 0 before scene 19.
        PlayerPrefs.DeleteKey("brojacZaReklameDonut");
        Zvuk();
        StartCoroutine(WaithKrofna(0.3f));
    }

    public void OpenStrela()
    {
        // Shows the same MiniLoad4Lok interstitial as Brick but deletes no key; scene 6 follows.
        adsUnity.ShowInterstitial("MiniLoad4Lok");
        Zvuk();
        StartCoroutine(Waith5(0.3f));
    }

    public void OpenKola()
    {
        // Clears dodajNovac before Waith6 loads scene 8.
        PlayerPrefs.DeleteKey("dodajNovac");
        Zvuk();
        StartCoroutine(Waith6(0.3f));
    }

    public void OpenX_Ox()
    {
        PlayerPrefs.DeleteKey("brojacZaReklameXOX");
        // Uses MiniLoad6Lok, a different placement key from the other two openers that show an
        // interstitial.
        adsUnity.ShowInterstitial("MiniLoad6Lok");
        Zvuk();
        StartCoroutine(Waith7(0.3f));
    }

    public void Bubbles()
    {
        // Clears PareBubbles before Waith8 loads scene 11.
        PlayerPrefs.DeleteKey("PareBubbles");
        Zvuk();
        StartCoroutine(Waith8(0.3f));
    }

    /// <summary>
    /// Circle game, scene 2. Every Waith coroutine repeats these steps and differs only in its
    /// extra writes, its wait length, its scene index and its label.
    /// </summary>
    private IEnumerator Waith1(float time)
    {        
        // Writes firstLaunch only when the key is missing, so an existing value is never
        // overwritten.
        if (!PlayerPrefs.HasKey("firstLaunch"))
            PlayerPrefs.SetInt("firstLaunch", 1);

        // The two manager calls come before PlayerPrefs.Save so the flush to disk includes
        // whatever they store; reversing the order would leave their writes pending until a later
        // Save.
        Managers.Player.AutoSavePlayerPrefs();
        Managers.Room.SaveLastRoom();
        PlayerPrefs.Save();
        // WaitForSeconds uses scaled time, so with Time.timeScale at 0 this wait, and the scene
        // load after it, would never finish.
        yield return new WaitForSeconds(0.3f);

        // Loads by build index, so reordering scenes in the build settings changes which game
        // opens.
        Application.LoadLevel(2);
        
        // Outside the editor, calls the current Android activity's Java method with a game label;
        // the using blocks dispose both Java references afterwards.
        if (!Application.isEditor)
            using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    obj_Activity.Call("callFlurry_single", "CircleGame");
                }
            }
    }

    /// <summary>
    /// Jump game, scene 3. It is the only coroutine that saves twice.
    /// </summary>
    private IEnumerator Waith2(float time)
    {        
        if (!PlayerPrefs.HasKey("firstLaunch"))
            PlayerPrefs.SetInt("firstLaunch", 1);        

        // Removes CircleCoinsTap before the jump game starts.
        PlayerPrefs.DeleteKey("CircleCoinsTap");

        Managers.Player.AutoSavePlayerPrefs();
        Managers.Room.SaveLastRoom();
        PlayerPrefs.Save();
        // Sets the static flag and mirrors it to PlayerPrefs as 1. A second Save follows because
        // this write comes after the first one.
        UIController.prviUlaz = true;
        PlayerPrefs.SetInt("prviUlaz",UIController.prviUlaz?1:0);
        PlayerPrefs.Save();
        yield return new WaitForSeconds(0.3f);

        Application.LoadLevel(3);          
        
        if (!Application.isEditor)
            using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    obj_Activity.Call("callFlurry_single", "JumpGame");
                }
            }        
    }

    /// <summary>
    /// Cat-fly game, scene 4, with a 0.25 s wait.
    /// </summary>
    private IEnumerator Waith3(float time)
    {        
        if (!PlayerPrefs.HasKey("firstLaunch"))
            PlayerPrefs.SetInt("firstLaunch", 1);

        // Logs the three need values to the console; the prints do not affect the flow.
        print(Managers.Player.play.value);
        print(Managers.Player.sleep.value);
        print(Managers.Player.eat.value);

        Managers.Player.AutoSavePlayerPrefs();
        Managers.Room.SaveLastRoom();
        PlayerPrefs.Save();
        yield return new WaitForSeconds(0.25f);

        Application.LoadLevel(4);

        if (!Application.isEditor)
            using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    obj_Activity.Call("callFlurry_single", "CatFlyGame");
                }
            }
    }

    /// <summary>
    /// Satici game, scene 5, with a 0.25 s wait.
    /// </summary>
    private IEnumerator Waith4(float time)
    {        
        if (!PlayerPrefs.HasKey("firstLaunch"))
            PlayerPrefs.SetInt("firstLaunch", 1);
            
        Managers.Player.AutoSavePlayerPrefs();
        Managers.Room.SaveLastRoom();
        PlayerPrefs.Save();
        yield return new WaitForSeconds(0.25f);

        Application.LoadLevel(5);

        if (!Application.isEditor)
            using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    obj_Activity.Call("callFlurry_single", "SaticiGame");
                }
            }        
    }

    /// <summary>
    /// Archer game, scene 6, with a 0.25 s wait.
    /// </summary>
    private IEnumerator Waith5(float time)
    {        
        if (!PlayerPrefs.HasKey("firstLaunch"))
            PlayerPrefs.SetInt("firstLaunch", 1);

        Managers.Player.AutoSavePlayerPrefs();
        Managers.Room.SaveLastRoom();
        PlayerPrefs.Save();
        yield return new WaitForSeconds(0.25f);

        Application.LoadLevel(6);

        if (!Application.isEditor)
            using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    obj_Activity.Call("callFlurry_single", "ArcherGame");
                }
            }        
    }

    /// <summary>
    /// Cars game, scene 8, with a 0.25 s wait.
    /// </summary>
    private IEnumerator Waith6(float time)
    {        
        if (!PlayerPrefs.HasKey("firstLaunch"))
            PlayerPrefs.SetInt("firstLaunch", 1);

        Managers.Player.AutoSavePlayerPrefs();
        Managers.Room.SaveLastRoom();
        PlayerPrefs.Save();
        yield return new WaitForSeconds(0.25f);

        Application.LoadLevel(8);

        if (!Application.isEditor)
            using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    obj_Activity.Call("callFlurry_single", "CarsGame");
                }
            }        
    }

    /// <summary>
    /// X-O game, scene 10, with a 0.25 s wait.
    /// </summary>
    private IEnumerator Waith7(float time)
    {        
        if (!PlayerPrefs.HasKey("firstLaunch"))
            PlayerPrefs.SetInt("firstLaunch", 1);

        Managers.Player.AutoSavePlayerPrefs();
        Managers.Room.SaveLastRoom();
        PlayerPrefs.Save();
        yield return new WaitForSeconds(0.25f);

        Application.LoadLevel(10);

        if (!Application.isEditor)
            using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    obj_Activity.Call("callFlurry_single", "X_OX_Game");
                }
            }        
    }

    /// <summary>
    /// Bubbles game, scene 11, with a 0.3 s wait.
    /// </summary>
    private IEnumerator Waith8(float time)
    {        
        if (!PlayerPrefs.HasKey("firstLaunch"))
            PlayerPrefs.SetInt("firstLaunch", 1);

        Managers.Player.AutoSavePlayerPrefs();
        Managers.Room.SaveLastRoom();
        PlayerPrefs.Save();
        yield return new WaitForSeconds(0.3f);

        Application.LoadLevel(11);

        if (!Application.isEditor)
            using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    obj_Activity.Call("callFlurry_single", "BubblesGame");
                }
            }            
    }    

    /// <summary>
    /// 2048 game, scene 14.
    /// </summary>
    private IEnumerator Waith2048(float time)
    {
        if (!PlayerPrefs.HasKey("firstLaunch"))
            PlayerPrefs.SetInt("firstLaunch", 1);

        Managers.Player.AutoSavePlayerPrefs();
        Managers.Room.SaveLastRoom();
        PlayerPrefs.Save();
        yield return new WaitForSeconds(0.3f);

        Application.LoadLevel(14);

        if (!Application.isEditor)
            using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    obj_Activity.Call("callFlurry_single", "2048_Game");
                }
            }
    }

    /// <summary>
    /// Draw-lines game, scene 18.
    /// </summary>
    private IEnumerator WaithDraw(float time)
    {
        // Written before the firstLaunch check; both writes are flushed by the same Save below.
        PlayerPrefs.SetInt("DrawPare",0);

        if (!PlayerPrefs.HasKey("firstLaunch"))
            PlayerPrefs.SetInt("firstLaunch", 1);

        Managers.Player.AutoSavePlayerPrefs();
        Managers.Room.SaveLastRoom();
        PlayerPrefs.Save();
        yield return new WaitForSeconds(0.3f);

        Application.LoadLevel(18);

        if (!Application.isEditor)
            using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    obj_Activity.Call("callFlurry_single", "DrawLinesGame");
                }
            }
    }

    /// <summary>
    /// Brick game, scene 17.
    /// </summary>
    private IEnumerator WaithBrick(float time)
    {
        if (!PlayerPrefs.HasKey("firstLaunch"))
            PlayerPrefs.SetInt("firstLaunch", 1);

        // Stored as a float, so it must be read back with GetFloat.
        PlayerPrefs.SetFloat("pareBreak", 0f);
        
        Managers.Player.AutoSavePlayerPrefs();
        Managers.Room.SaveLastRoom();
        PlayerPrefs.Save();
        yield return new WaitForSeconds(0.3f);

        Application.LoadLevel(17);

        if (!Application.isEditor)
            using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    obj_Activity.Call("callFlurry_single", "BrickGame");
                }
            }
    }

    /// <summary>
    /// Birds game, scene 15.
    /// </summary>
    private IEnumerator WaithBirds(float time)
    {        
        if (!PlayerPrefs.HasKey("firstLaunch"))
            PlayerPrefs.SetInt("firstLaunch", 1);

        Managers.Player.AutoSavePlayerPrefs();
        Managers.Room.SaveLastRoom();
        PlayerPrefs.Save();
        yield return new WaitForSeconds(0.3f);

        Application.LoadLevel(15);

        if (!Application.isEditor)
            using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    obj_Activity.Call("callFlurry_single", "BirdsGame");
                }
            }        
    }

    /// <summary>
    /// Donut game, scene 19.
    /// </summary>
    private IEnumerator WaithKrofna(float time)
    {

        if (!PlayerPrefs.HasKey("firstLaunch"))
            PlayerPrefs.SetInt("firstLaunch", 1);
        
        // Reset to 0 so the donut scene starts from that value; it is flushed with the other
        // writes below.
        PlayerPrefs.SetInt("LopticaSkace", 0);

        Managers.Player.AutoSavePlayerPrefs();
        Managers.Room.SaveLastRoom();
        PlayerPrefs.Save();
        yield return new WaitForSeconds(0.3f);

        Application.LoadLevel(19);

        if (!Application.isEditor)
            using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    obj_Activity.Call("callFlurry_single", "DonutGame");
                }
            }
    }
}
