/*
 * Lets the mouse slide this object along its local x axis between XlockMin and XlockMax, with
 * sounds from the attached AudioSource. While it is dragged, Update clamps x. After release it
 * latches if x passed 92% of XlockMax and settles near that end; otherwise it eases back to x = 0.
 * OnMouseDrag does nothing while Managers.Player.wc.numberTwo is true.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class DragHor : MonoBehaviour
{
    public float XlockMin;
    public float XlockMax;

    private Vector3 screenPoint;
    private Vector3 offset;
    private float lockedYPosition;

    private AudioSource doorSrc;

    public AudioClip doorClick;
    public AudioClip zakacenSnd;
    public AudioClip doorSlide;

    bool dragIsOn;

    private float zvukPoz;

    private bool VracajNazad;
    private bool zakaciga;

    private bool pustiZvuk;

    private Vector3 velocity = Vector3.zero;
    public float smoothTime=0.5f;
    public float smoothTime2=0.1f;
    private void OnEnable()
    {
        doorSrc = GetComponent<AudioSource>();
        dragIsOn = false;

        // On enable, x is clamped and y and z are zeroed. If the object was latched when disabled,
        // the source plays and the latch is cleared, so Update eases it back to 0.
        transform.localPosition = new Vector3(Mathf.Clamp(transform.localPosition.x, XlockMin, XlockMax), 0, 0);

        if (zakaciga) doorSrc.Play();
        pustiZvuk = true;
        zakaciga = false;
    }

    void Start()
    {  
        dragIsOn = false;
        pustiZvuk = true;
        doorSrc = GetComponent<AudioSource>();
    }

    void OnMouseDown()
    {
        doorSrc.Stop();      
        doorSrc.PlayOneShot(doorClick);

        lockedYPosition = 0;
        screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
        // Screen y is fixed at lockedYPosition here and in OnMouseDrag, so vertical mouse motion
        // is ignored. The offset keeps the object from jumping to the cursor.
        offset = gameObject.transform.localPosition - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, lockedYPosition, screenPoint.z));
        
        
    }

    void OnMouseDrag()
    {
        if (!Managers.Player.wc.numberTwo)
        {
            dragIsOn = true;
            if (dragIsOn)
        {
            Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, lockedYPosition, screenPoint.z);
            Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
            transform.localPosition = curPosition;
            // Sets the playback start for the slide sound used on release; at x = 10 it is 44240 /
            // 10 - 3000 = 1424 samples.
            zvukPoz = 44240 / transform.localPosition.x - 3000f;

        }
        }
        
    }
	void Update(){
		if (dragIsOn) {
			transform.localPosition = new Vector3 (Mathf.Clamp (transform.localPosition.x, XlockMin, XlockMax), 0, 0);
		} else { 
			if (!zakaciga) { 
				transform.localPosition = Vector3.SmoothDamp(transform.localPosition, new Vector3(-0f,0,0),ref velocity,smoothTime);                   
			} else {
				// The latched target is 0.97 * XlockMax, e.g. 9.7 for XlockMax = 10, which stays
				// above the 9.2 latch threshold.
				transform.localPosition = Vector3.SmoothDamp(transform.localPosition, new Vector3((XlockMax * 0.97f), 0, 0),ref velocity,smoothTime2);            
			}
		}
	}

    private void OnMouseUp()
    {
        dragIsOn = false;
        if (transform.localPosition.x > (XlockMax * .92f)) zakaciga = true;
        else zakaciga = false;

        // A release at x <= 1 makes no sound. Otherwise an unlatched release plays the slide clip
        // from zvukPoz, and a latched one plays zakacenSnd once; pustiZvuk is set again by an
        // unlatched release or by OnEnable.
        if (transform.localPosition.x > 1)
        {
            if (!zakaciga)
            {
                
                
                    doorSrc.timeSamples = Mathf.RoundToInt(zvukPoz);
                
        
                doorSrc.Play();
                pustiZvuk = true;
            }           
              else if(pustiZvuk){  doorSrc.PlayOneShot(zakacenSnd); pustiZvuk = false;  }            
        }
            
    }
}
