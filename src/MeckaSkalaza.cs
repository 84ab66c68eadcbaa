/*
 * Every five seconds, checks Managers.Level.level and sets the Mecka object to the small scale and
 * local position at level 5 or below, or to the large ones above 5. The animator is enabled in
 * both cases.
 */
using UnityEngine;
using System.Collections;

public class MeckaSkalaza : MonoBehaviour {
    public GameObject Mecka;
    public Animator anim;

    public Vector3 MeckaMala;
    public Vector3 MackaVelia;
    public Vector3 MackaPozicijaMala;
    public Vector3 mackaPozicijaVelika;
	// Use this for initialization
	void Start () {
        // Started by its name string, so StopCoroutine("Skaliraj") can stop it; the loop never
        // exits on its own.
        StartCoroutine("Skaliraj");
	}

    IEnumerator Skaliraj()
    {
        while(true)
        {
            if(Managers.Level.level<= 5)
            {
                anim.enabled = true;
                Mecka.transform.localScale = MeckaMala;
                Mecka.transform.localPosition = MackaPozicijaMala;
            }
                else if(Managers.Level.level>5)
            {
                anim.enabled = true;
                Mecka.transform.localScale = MackaVelia;
                Mecka.transform.localPosition = mackaPozicijaVelika;
            }
            yield return new WaitForSeconds(5);
        }
    }
}
