using UnityEngine;

/// <summary>
/// Holds two scene references assigned in the inspector; no behaviour runs here.
/// </summary>
public class Vrti : MonoBehaviour {

	public GameObject Vrteska;
	public GameObject Vrteska1;
	// Use this for initialization
	void Start () {
		
	}
}
