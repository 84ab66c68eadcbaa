/*
 * Drives a soap variant that spawns its own spheres. While dragged over an object named
 * "soap-collider", with _instantiateCNT at 0, it plays "SapunjaSe" and may instantiate soapSphere
 * beside itself. Each new sphere is parented under EmptySapun at scale 0.3 and recorded in
 * _sopeSpheres. Once 10 are recorded the drag does nothing, movement included, until
 * RestSphereList clears the list. Press and release handle sound, sorting order and the collider
 * swap, and release glides the soap back from a head start of t 0.3.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Soap1 : MonoBehaviour {
    public GameObject soapCollider;
    public GameObject playCollider;
    public GameObject eatCollider;
    public GameObject HeadCollider;
    public GameObject soapSphere;
    public static bool _isSoap = false;
    public GameObject EmptySapun;
    float _instantiateCNT;
    public float retrunSpeed = 1.3f;
    Vector3 _startPosition;
    Vector3 _screenPoint;
    Vector3 _offset;
    private Coroutine _returnToStart;
    private GameObject _newSphere;
    private List<GameObject> _sopeSpheres;
    public GameObject soapClone;
	private AudioSource _soapSound;

    public  void Awake()
    {
        _isSoap = false;
        _startPosition = gameObject.transform.position;
        _instantiateCNT = 0;
        _sopeSpheres = new List<GameObject>();
		_soapSound = GetComponent<AudioSource>();
    }

    void OnMouseDown()
    {
	    if (_returnToStart != null)
	    {
		    StopCoroutine(_returnToStart);
	    }
	    if (!Managers.Player.wc.numberTwo)
	    {
		    if (Managers.Player.isAwake)
		    {
			    _soapSound.Play();
		    }
	    }

		_screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
        _offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, _screenPoint.z));
        soapCollider.SetActive(true);
        playCollider.SetActive(false);
        eatCollider.SetActive(false);
        HeadCollider.SetActive(false);

        // Sorting order is 1 while held and 0 after release.
        GetComponent<SpriteRenderer>().GetComponent<Renderer>().sortingOrder=1;
    }
    void OnMouseDrag()
    {
	    if (!Managers.Player.wc.numberTwo)
	    {
		    if(!Managers.Room.OpenPause && Managers.Player.isAwake)
		    {

			    Vector3 curScreenPoint = new Vector3(Input.mousePosition.x,Input.mousePosition.y, _screenPoint.z);


			    if (_sopeSpheres.Count < 10)
			    {
				    RaycastHit hit;
				    Ray ray = Camera.main.ScreenPointToRay(curScreenPoint);
				    if (Physics.Raycast(ray, out hit))
				    {

					    // _instantiateCNT starts at 0 in Awake and the lines below only change it
					    // when it is already positive, so the shown code keeps spawning allowed.
					    if (hit.transform.name == "soap-collider" && _instantiateCNT == 0)
					    {
						    Managers.Player.anim.Play("SapunjaSe");
						    int roll = Random.Range(0, 10);
						    // Rolls 4 through 9 spawn, so 6 in 10 qualifying drag frames add a
						    // sphere.
						    if (roll > 3)
						    {
							    _newSphere = Instantiate(soapSphere,
								    new Vector3(gameObject.transform.position.x, gameObject.transform.position.y,
										    gameObject.transform.position.z - 0.4f), gameObject.transform.rotation) as GameObject;
							    _newSphere.transform.parent = EmptySapun.transform;
							    _newSphere.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
							    // Each recorded sphere counts toward the 10 that stop the drag.
							    _sopeSpheres.Add(_newSphere);
							    _isSoap = true;
						    }
					    }

					    if (_instantiateCNT > 0)
					    {
						    _instantiateCNT = 3;
					    }
				    }

				    Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + _offset;

				    float xMouse = curPosition.x;
				    float yMouse = curPosition.y;

				    curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, _screenPoint.z);

				    curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint);
            
				    transform.position = curPosition;
			    }
		    }
	    }
    }

    public  void OnMouseUp()
    {
	    GetComponent<SpriteRenderer>().GetComponent<Renderer>().sortingOrder = 0;
		_soapSound.Stop();
		_returnToStart = StartCoroutine(MoveFromTo(gameObject.transform, gameObject.transform.position, _startPosition, retrunSpeed));

		// Unlike Soap, this variant also switches soapCollider off on release.
		soapCollider.SetActive(false);
        playCollider.SetActive(true);
        eatCollider.SetActive(true);
        HeadCollider.SetActive(true);
    }

    //RETURN TO POSITION
    public  IEnumerator ReturnToStartPostion()
    {
        gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, _startPosition, Time.smoothDeltaTime);
        yield return new WaitForSeconds(0.1f);
    }

    //MOVES TO START POSITION
    IEnumerator MoveFromTo(Transform objectToMove, Vector3 a, Vector3 b, float speed)
    {
        float step = (speed / (a - b).magnitude) * Time.fixedDeltaTime;
        // Starting at 0.3 puts the soap 30% of the way home on the first update. The step has no
        // ×20 factor, so with speed 1.3 and distance 2.6 it is 0.01 per fixed update, about 70
        // updates in all.
        float t = 0.3f;
        while (t <= 1.0f)
        {
            t += step;
            objectToMove.position = Vector3.Lerp(a, b, t);
            yield return new WaitForFixedUpdate(); 
        }
        objectToMove.position = b;
    }
    public  void RestSphereList()
    {
        _sopeSpheres.Clear();
    }

    private void OnTriggerEnter(Collider col)
    {
        // Only logs on contact with a NePropadaj object.
        if (col.gameObject.tag == "NePropadaj")
        {
            print("nepropadaj");
        }

    }
    private void OnTriggerExit(Collider col)
    {
    }
}
