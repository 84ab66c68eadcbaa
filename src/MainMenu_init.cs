using UnityEngine;

/// <summary>
/// Holds no behaviour.
/// </summary>
public class MainMenu_init : MonoBehaviour {

	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
