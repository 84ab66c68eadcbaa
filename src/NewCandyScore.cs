using UnityEngine;

public class NewCandyScore: MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Reads the candy count every frame, so spending shows at once.
		GetComponent<TextMesh>().text=PlayerPrefs.GetInt("scoreCandy")+"";
	}
}
