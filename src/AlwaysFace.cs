/*
 * Gives the object's 3D Rigidbody an upward velocity of 4 units per second once, at start, and
 * logs a message.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class AlwaysFace : MonoBehaviour {
    public float Speed;
    public bool JustOnStart;
	// Use this for initialization
	void Start () {
        Debug.Log("OVDEEEEEEEE");
        gameObject.GetComponent<Rigidbody>().velocity = new Vector3(0.0f, 4.0f, 0.0f);
	}
}
