/*
 * Menu button that shows its pressed sprite and plays its sound while held. On release it either
 * spawns the exit dialog or loads the Level scene.
 */
using UnityEngine;

public class OnClickScript : MonoBehaviour {

	private GUISkin skin;
	public Transform ExitObject;
	public string Level;
	
	private SpriteRenderer render;
	public Sprite normal;
	public Sprite pressed;
	public bool isQuit;



	// Use this for initialization
	void Start () {
		render = GetComponent<SpriteRenderer>();
	}

	/// <summary>
	/// Shared by every OnClickScript, so one Escape press spawns a single dialog even with several
	/// buttons in the scene.
	/// </summary>
	public static bool shExit=false;
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape) && shExit==false) { 
			shExit=true;
			Instantiate(ExitObject,new Vector3(0,0,-2), Quaternion.identity);
		}
	}


	void OnMouseUpAsButton () {
		if (isQuit) {

			Instantiate(ExitObject,new Vector3(0,0,-2), Quaternion.identity);

		}  else if (Level == "Scene") {
			PlayerPrefs.SetInt("gameCount", PlayerPrefs.GetInt("gameCount", 1) + 1);
			Application.LoadLevel (Level);
		}
		else
			Application.LoadLevel (Level);


		}
	void OnMouseDown () {
		GetComponent<AudioSource>().Play ();
		render.sprite = pressed;

	}

	void OnMouseUp () {
		render.sprite = normal;
	}


}
