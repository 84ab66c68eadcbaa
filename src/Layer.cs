/*
 * Moves this particle system's renderer to sorting layer "fire", order 10, at start.
 */
using UnityEngine;

public class Layer : MonoBehaviour {



	void Start () {
		GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingLayerName = "fire";
		GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = 10;

	}

}
