/*
 * Drives a draggable soap. Pressing it shows Room.Tus unless the player has numberTwo set, turns
 * on ZvukKolajder and every sope-sphere's SphereCollider so the soap's trigger can reach them, and
 * swaps the play, eat and head colliders for soapCollider. Dragging follows the pointer only when
 * numberTwo is unset, the game isn't paused and the player is awake. Release stops the sound,
 * glides the soap back through MoveFromTo and restores the colliders and Balonciki.
 * ShowerController reads and resets KolkoBalonceta and calls RestSphereList on its own release.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// Soap dragged over the pet. When its trigger touches a sope-sphere it reveals the sphere and
/// counts it in KolkoBalonceta.
/// </summary>
public class Soap : MonoBehaviour
{
	public GameObject soapCollider;
	public GameObject playCollider;
	public GameObject eatCollider;
	public GameObject HeadCollider;
	public GameObject soapSphere;
	public GameObject tus;
	public float retrunSpeed = 1.3f;
	Vector3 _startPosition;
	Vector3 _screenPoint;
	Vector3 _offset;
	private Coroutine _returnToStart;
	private List<GameObject> _sopeSpheres;
	public static bool _isSoap = false;
	public GameObject EmptySapun;
	private float _instantiateCNT;
	private GameObject _newSphere;
	public GameObject Balonciki;
	private AudioSource _soapSound;
	/// <summary>
	/// Static and shared with ShowerController. It rises on every trigger entry, so touching the
	/// same sphere again counts again.
	/// </summary>
	public static int KolkoBalonceta = 0;
	private GameObject[] respown;

	public GameObject soapClone;
	public void Awake()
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
			Managers.Room.Tus.SetActive(true);
		}
		Managers.Room.ZvukKolajder.SetActive(true);
		Balonciki.SetActive(false);
		respown = GameObject.FindGameObjectsWithTag("sope-sphere");
		foreach (var VARIABLE in respown)
		{
			VARIABLE.GetComponent<SphereCollider>().enabled = true;
		}
		// Draws the held soap above other sprites; release sets it back to 26.
		GetComponent<SpriteRenderer>().sortingOrder = 150;
		_screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		_offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, _screenPoint.z));
		soapCollider.SetActive(true);
		playCollider.SetActive(false);
		eatCollider.SetActive(false);
		HeadCollider.SetActive(false);
	}
	void OnMouseDrag()
	{
		if (!Managers.Player.wc.numberTwo)
		{
			if(!Managers.Room.OpenPause && Managers.Player.isAwake)
			{
				Vector3 curScreenPoint = new Vector3( Input.mousePosition.x,  Input.mousePosition.y, _screenPoint.z);

				// The whole drag, movement included, is gated on the list holding fewer than 10;
				// RestSphereList empties it.
				if (_sopeSpheres.Count < 10)
				{
					RaycastHit hit;
					Ray ray = Camera.main.ScreenPointToRay(curScreenPoint);
					if (Physics.Raycast(ray, out hit))
					{
						if (_instantiateCNT > 0)
							{
								_instantiateCNT = 3;
							}
					}

					Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + _offset;

					float xMouse = curPosition.x;
					float yMouse = curPosition.y;

					curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, _screenPoint.z);

					// Recomputed without _offset, so the soap's centre snaps under the pointer
					// rather than keeping the grab point.
					curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint);
					
					transform.position = curPosition;
				}
			}
		}
	}

	public void OnMouseUp()
	{
		_soapSound.Stop();
		GetComponent<SpriteRenderer>().sortingOrder = 26;
		// Stored so a new press can stop the glide.
		_returnToStart = StartCoroutine(MoveFromTo(gameObject.transform, gameObject.transform.position, _startPosition, retrunSpeed));
		playCollider.SetActive(true);
		eatCollider.SetActive(true);
		HeadCollider.SetActive(true);
		Balonciki.SetActive(true);

			Managers.Room.ZvukKolajder.SetActive(false);
	}

	//RETURN TO POSITION
	public IEnumerator ReturnToStartPostion()
	{
		gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, _startPosition,
			Time.smoothDeltaTime);
		yield return new WaitForSeconds(0.1f);
	}

	//MOVES TO START POSITION
	IEnumerator MoveFromTo(Transform objectToMove, Vector3 a, Vector3 b, float speed)
	{
		// Example: speed 1.3, distance 2.6 and fixedDeltaTime 0.02 give a step of 0.01. Starting t
		// at 0.5 jumps halfway on the first update, then takes about 50 fixed updates to reach b.
		float step = (speed / (a - b).magnitude) * Time.fixedDeltaTime;
		float t = 0.5f;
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
		if (col.gameObject.tag == "Zvuk" && !Managers.Player.wc.numberTwo)
		{
			Managers.Player.anim.Play("KupaSe");
			if (!_soapSound.isPlaying)
			{
				_soapSound.Play();
			}
		}
		// Makes the sphere visible and plays its "Raste" animation; ShowerController later counts
		// visible spheres by this enabled renderer.
		if (col.gameObject.tag == "sope-sphere")
		{
			KolkoBalonceta += 1;
			col.gameObject.GetComponent<MeshRenderer>().enabled = true;
			col.gameObject.GetComponent<Animator>().Play("Raste");
		}
	}

	private void OnTriggerExit(Collider col)
	{
		// Leaving a Zvuk object stops the scrubbing sound that entering it started.
		if (col.gameObject.tag == "Zvuk")
		{
			_soapSound.Stop();
		}
	}
}
