/*
 * Runs the end-of-run panels. BirdMove sends DajPare1 here on death: it offers DoubleCoins when a
 * reward video is available and candies were collected, and otherwise shows the game-over panel.
 * Odgledano saves the run's candies a second time and shows the thanks panel with the extra count.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DajPare : MonoBehaviour
{
    public GameObject GameOverObject;
    public GameObject DoubleCoins;
    public GameObject AreYouSure;
    public GameObject Thanksforwatching;

   
    int duplinovac;
   


    public void DajPare1()
    {
        if(adsUnity.IMA_rewardVideo)
        {
            if(CandyScore.scoreCandy > 0)
            {
                DoubleCoins.SetActive(true);
                GameOverObject.SetActive(false);
                Thanksforwatching.SetActive(false);
            }
            else
            {
                Debug.Log("CandyScore.scoreCandy = 0"); 
                GameOverObject.SetActive(true);
            }
        }
        else
        {
           Debug.Log("nemavideo");
            GameOverObject.SetActive(true);
        }
    }

    public void ZoviReklamu()
    {
       adsUnity.ShowInterstitial("AdvBirds");
    }

    public void gledajVideoZaDupliCoins()
    {
        Debug.Log("!!! DOUBLE COINS CLICKED !!!");
        DoubleCoins.SetActive(false);
        adsUnity.ShowRewardVide0("DupliCoinsBirds");
        // The thanks panel appears 2.7 seconds after the video is requested, whether or not it was
        // watched.
        StartCoroutine(izbaciPanel());

      
    }
    IEnumerator izbaciPanel()
    {
        yield return new WaitForSeconds(2.7f);
        Thanksforwatching.SetActive(true);


    }
        public void Reset()
    {
        Application.LoadLevel("Scene");
        // These statics outlive the scene load, so setting them after LoadLevel still affects the
        // new run.
        rightScript.brBombonica = 0;
        BirdMove.pravacPticeDesno = true;
       
    }


    public void Odgledano()
    {
        // NoviNovac already includes this run's candies through AddPoint, so adding scoreCandy
        // counts them twice. A total of 10 and a run of 3 give NoviNovac 13 and a saved value of
        // 16.
        PlayerPrefs.SetInt("ScoreNovi", CandyScore.NoviNovac + CandyScore.scoreCandy);
        PlayerPrefs.Save();

        DoubleCoins.SetActive(false);
        Thanksforwatching.SetActive(true);
        Text.text = CandyScore.scoreCandy.ToString() + "  EXTRA";
       
        if (!Application.isEditor)
        {
            // Outside the editor, this calls a method on the current Android activity.
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    //Call flurry
                    jo.Call("callFlurry_single", "DoubleCoins_Birds");
                }
            }
        }
      }
    public Text Text;
}
