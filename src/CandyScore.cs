/*
 * Counts candies for the current run in scoreCandy, which Start resets to 0, and keeps a running
 * total NoviNovac that is loaded from and saved to the PlayerPrefs key "ScoreNovi". AddPoint,
 * called by each picked candy, raises both counts and saves the total. Update shows the run count
 * on this object's TextMesh.
 */
using UnityEngine;

public class CandyScore : MonoBehaviour
{

    public static int scoreCandy = 0;

    private static CandyScore instance;

    GUISkin skin;

    private CandyScript candy;

    public static int NoviNovac;

    public static void AddPoint()
    {
        CandyScore.scoreCandy++;
        NoviNovac++;
        PlayerPrefs.SetInt("ScoreNovi", NoviNovac);
      }

    // Use this for initialization
    void Start()
    {
        NoviNovac = PlayerPrefs.GetInt("ScoreNovi", 0);
        instance = this;
        GameObject pickups = GameObject.FindGameObjectWithTag("candy");
        if (pickups == null)
        {
            Debug.LogError("Couldn't find... . ");
        }

      

        CandyScore.scoreCandy = 0;

        if (pickups != null) candy = pickups.GetComponent<CandyScript>();
    }

    public void OnDestroy()
    {
        Debug.Log("scoreCandy se ovde resetuje");
    }
    // Update is called once per frame   
    void Update()
    {
        GetComponent<TextMesh>().text = CandyScore.scoreCandy + string.Empty;
    }
}
