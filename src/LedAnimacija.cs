/*
 * Holds an Animator assigned in the Inspector; Start does nothing.
 */
using UnityEngine;

public class LedAnimacija : MonoBehaviour {

	public Animator Led;
	void Start () {
	
	}
	

}
