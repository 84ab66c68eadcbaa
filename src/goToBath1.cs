using UnityEngine;

/// <summary>
/// Start and OnMouseDown have empty bodies, so clicking this object's collider has no effect.
/// </summary>
public class goToBath1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	void OnMouseDown () {

	}
	
}
