/*
 * Runs a draggable shower. Pressing it starts the sound and particles and spawns Unistivac.
 * Dragging moves it inside a clamped box and raises the player's wc value. Releasing glides it
 * back to where it started. On release it pays 3 coins once per wc swing: MozeNovcici blocks
 * repeat awards until a later press finds wc more than 40 away from WcBroj. Release also counts
 * the visible sope-sphere objects, and two delayed checks, ProveriJosJednom after 1.5 s and Brojac
 * after 2 s, rewrite the static Soap.KolkoBalonceta that Soap increments and pick the player
 * animation.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class ShowerController:MonoBehaviour
{
	/// <summary>
	/// Number of sope-sphere objects with an enabled MeshRenderer, recounted on release and again
	/// 1.5 s later; Brojac reads it.
	/// </summary>
	int BrojacSapun = 0;
	public GameObject SapunicaBrojac;
	public ParticleSystem emit;
	public Soap soap;
	/// <summary>
	/// True from the first drag frame until release.
	/// </summary>
	public static bool MrdaTus;
	Vector3 _startPosition;
	public float retrunSpeed = 1.3f;
	Vector3 _screenPoint;
	Vector3 _offset;
	private Coroutine _returnToStart;
	private float _removeCNT;
	AudioSource _showerSound;

	public GameObject Unistivac;
	private GameObject[] respown;
	public Animator Novcici;
	public Animator Novcici1;
	public Animator Novcici2;
	public static bool MozeNovcici;
	/// <summary>
	/// wc value recorded at the last coin award; a later press compares wc against it to re-enable
	/// MozeNovcici.
	/// </summary>
	public float WcBroj;
	public void Awake()
	{
		BrojacSapun = 0;
		_startPosition = gameObject.transform.position;
		_removeCNT = 0;
		_showerSound = GetComponent<AudioSource>();
	}

	private void OnMouseDown()
	{
		if (_returnToStart != null)
		{
			StopCoroutine(_returnToStart);
		}
		// Example: with WcBroj 20 and wc now 65, the change is 45, which is over 40, so the next
		// release may award coins again.
		var wcChange = Mathf.Abs(Managers.Player.wc.value - WcBroj);
		Debug.Log(wcChange+"BRojRacunaj");
		if (wcChange > 40)
		{
			MozeNovcici = false;
		}
		// Cancels the check still pending from the last release so it can't reset KolkoBalonceta
		// during this drag. The name matches because Brojac is started by string.
		StopCoroutine("Brojac");
		_showerSound.Play();
		emit.enableEmission = true;
		_screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		// Offset between the object and the cursor in the object's own screen depth, so the grab
		// point stays under the pointer during the drag.
		_offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, _screenPoint.z));
		Instantiate(Unistivac, new Vector3(transform.position.x, transform.position.y, -20), Quaternion.identity);

		if (Managers.Player.isAwake)
		{
			Managers.Player.anim.Play("SapunjaSe");
		}
	}
	private void OnMouseDrag()
	{
		MrdaTus = true;
		if (!Managers.Room.OpenPause)
		{
			Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, _screenPoint.z);
			Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + _offset;
			// Keeps the shower within x -5.79..1 and y 5..9 in world units.
			curPosition.y = Mathf.Clamp(curPosition.y, 5f, 9f);
			curPosition.x = Mathf.Clamp(curPosition.x, -5.79f, 1f);
			transform.position = curPosition;
			// Range gives 0..9; rolls 0, 1 and 2 spawn, so about 3 in 10 drag frames create a
			// Unistivac.
			int roll = UnityEngine.Random.Range(0, 10);
			if (roll < 3)
			{
				Instantiate(Unistivac, new Vector3(curPosition.x, curPosition.y, -4.6f), Quaternion.identity);
			}
			// Added once per drag frame, so the total grows with the number of frames dragged
			// rather than with time.
			Managers.Player.wc.IncWCValue( 3f);
			_removeCNT = 0;
			_removeCNT += Time.deltaTime;
		}
	}
	public void ShowerBAck()
	{
	}
	public void OnMouseUp()
	{
		// Coins need more than 3 sphere hits from Soap, no award since wc last moved over 40, wc
		// at most 95 and an awake player.
		if ( Soap.KolkoBalonceta > 3 && !MozeNovcici && Managers.Player.wc.value <= 95 && Managers.Player.isAwake)
		{
			Debug.Log("GDeSI");
			Managers.Coin.AddCoins(3);
			Novcici.SetInteger("Moze", 1);
			Novcici1.SetInteger("Moze",2);
			Novcici2.SetInteger("Moze",3);
			MozeNovcici = true;
			Debug.Log("BROJNAMOUSEUP"+WcBroj);
			WcBroj = Managers.Player.wc.value;
		}
		BrojacSapun = 0;
			respown = GameObject.FindGameObjectsWithTag("sope-sphere");
		foreach (var VARIABLE in respown)
		{
			if (VARIABLE.GetComponent<MeshRenderer>().enabled)
			{
				BrojacSapun += 1;
			}
			else
			{
				BrojacSapun -= 1;
			}
		}
		_showerSound.Stop();
		emit.enableEmission = false;
		// Kept so a new press can stop the glide back partway.
		_returnToStart = StartCoroutine(MoveFromTo(gameObject.transform, gameObject.transform.position, _startPosition, retrunSpeed));
		soap.RestSphereList();
		ParticleCollider._ParticleCollider = false;
		ShowerBAck();
		MrdaTus = false;
		BrojacSapun = 0;
		// Counts visible spheres only; if no earlier recount runs, this is the value
		// ProveriJosJednom replaces after 1.5 s.
		respown = GameObject.FindGameObjectsWithTag("sope-sphere");
		foreach (var VARIABLE in respown)
		{
			if (VARIABLE.GetComponent<MeshRenderer>().enabled)
			{
				BrojacSapun += 1;
			}
		}
		// Both are started by name, but only Brojac is stopped by name on the next press.
		StartCoroutine("ProveriJosJednom");
		StartCoroutine("Brojac");
	}
	IEnumerator ProveriJosJednom()
	{
		yield return new WaitForSeconds(1.5f);
		BrojacSapun = 0;
		respown = GameObject.FindGameObjectsWithTag("sope-sphere");
		foreach (var VARIABLE in respown)
		{
			if (VARIABLE.GetComponent<MeshRenderer>().enabled)
			{
				BrojacSapun += 1;
			}
		}

		if (Managers.Player.isAwake)
		{
			// No visible spheres leaves the player bathing ("kupanjac") with the hit count at 0.
			// Otherwise the count becomes 1, so the next release needs at least 3 more hits to
			// pass the >3 test.
			if (BrojacSapun <= 0)
			{
				Managers.Player.anim.Play("kupanjac");
				Soap.KolkoBalonceta = 0;
			}
			else
			{
				Soap.KolkoBalonceta = 1;
				Managers.Player.anim.Play("WcIdle");
			}
		}
	}
	/// <summary>
	/// Takes one Lerp step toward the start, by smoothDeltaTime as the fraction, then waits 0.1 s
	/// and ends without looping.
	/// </summary>
	public IEnumerator ReturnToStartPostion()
	{
		gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, _startPosition,
			Time.smoothDeltaTime);

		yield return new WaitForSeconds(0.1f);
	}
	IEnumerator MoveFromTo(Transform objectToMove, Vector3 a, Vector3 b, float speed)
	{

		// Example: speed 1.3, distance 2.6 and fixedDeltaTime 0.02 give a step of 0.2, so it
		// arrives in about six fixed updates. Equal endpoints give an infinite step, so the loop
		// runs once.
		float step = (speed / (a - b).magnitude) * Time.fixedDeltaTime * 20;
		float t = 0;
		while (t <= 1.0f)
		{
			t += step; // Goes from 0 to 1, incrementing by step each time
			objectToMove.position = Vector3.Lerp(a, b, t); // Move objectToMove closer to b

			yield return new WaitForFixedUpdate();        // Leave the routine and return here in the next fixed update
		}
		objectToMove.position = b;
		// Position was just set to b, so "animacija" plays once the glide completes.
		if (objectToMove.transform.position.y == b.y)
		{
			Debug.Log("KADDDD");
			GetComponent<Animator>().Play("animacija");
		}
	}

	public void Stvori()
	{
		Instantiate(Unistivac, new Vector3(transform.position.x, transform.position.y, -10), Quaternion.identity);
	}
	public IEnumerator Brojac()
	{
		yield return new WaitForSeconds(2f);

		// Zeroes the hit count only with no visible spheres, an awake player and a base-layer
		// state that is neither "wc ulazi" nor "wc izlazi".
		if (BrojacSapun <= 0 && Managers.Player.isAwake)
		{
			if (!Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("wc ulazi"))
			{
				if (!Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("wc izlazi"))
				{
					Soap.KolkoBalonceta = 0;
					yield break;
				}
			}
		}
		Debug.Log(BrojacSapun + "KolkiJebRojac");
		
	}
}
