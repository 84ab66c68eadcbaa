/*
 * Keeps the run's score in a static counter that AddPoint raises, lifting the high score with it.
 * Start reloads the high score from PlayerPrefs and zeroes the score. OnDestroy writes the high
 * score back, and Update shows the score in this object's TextMesh.
 */
using UnityEngine;

public class Score : MonoBehaviour {

	public static int score = 0;
	
	private static int highScore;
    

	private GUISkin skin;

	private static Score instance;
	private BirdMove bird;

	public static void AddPoint(){ 
		score ++;
		if (score > highScore){
			highScore = score;
		}
	}

	// Use this for initialization
	void Start () {

		skin = Resources.Load("ScoreSkin") as GUISkin;

		instance = this;

		GameObject gameMaster = GameObject.FindGameObjectWithTag("Player");

		if (gameMaster == null){
			Debug.LogError("Couldn't find an object with tag 'Player' . ");
		}
		bird = gameMaster.GetComponent<BirdMove>();

		score = 0;
		highScore = PlayerPrefs.GetInt("highScore", 0);
	}

	void OnDestroy(){
		instance = null;
		PlayerPrefs.SetInt ("highScore", highScore);
	}

	// Update is called once per frame
	void Update () {

		GetComponent<TextMesh>().text=score+"";
	}

}
