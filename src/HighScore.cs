using UnityEngine;

public class HighScore : MonoBehaviour {
   

	// Use this for initialization
	void Start () {

	}

    // Update is called once per frame
    void Update()
    {
        // Shows 0 until highScore is saved, and reads the value again every frame.
        GetComponent<TextMesh>().text = "Best Score  " + PlayerPrefs.GetInt("highScore") + string.Empty;
    }
}
