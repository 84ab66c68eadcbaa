/*
 * Fades the child "HPLabel" text out, then destroys the object.
 */
using UnityEngine;

public class HPParticleScript : MonoBehaviour {

    GameObject HPLabel;
    public float Alpha = 1.0f;
    public float FadeSpeed = 1f;
	// Use this for initialization
	void Start () {
        HPLabel = gameObject.transform.FindChild("HPLabel").gameObject;
	}
	
	void FixedUpdate () {
        // With FadeSpeed 1 and a 0.02 s step, alpha keeps 98% per step and falls below 0.005 after
        // about 262 steps, roughly 5.2 s.
        Alpha = Mathf.Lerp(Alpha, 0, FadeSpeed * Time.deltaTime);
        Color C = HPLabel.GetComponent<TextMesh>().color;
        HPLabel.GetComponent<TextMesh>().color = new Color(C.r, C.g, C.b, Alpha);
        if(Alpha < 0.005f)
            Destroy(gameObject);
	}
}
