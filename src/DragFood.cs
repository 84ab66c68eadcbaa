/*
 * Lets the player drag a food item to the pet and handles feeding and refusal. A press records the
 * grab offset, opens the pet's mouth and enables the eat collider. A press on a hidden item opens
 * the supermarket instead. While the item is dragged it moves with the pointer and gradually sinks
 * deeper from the camera. When eat is at 95 or more, the pet plays its refusal animation and the
 * quadrant is stored in Polozaj. The static fields KliknutMis, HranaKoja and Smanjuj are shared
 * with EatFood: release lets EatFood consume the item, EatFood sets Smanjuj so Update shrinks it,
 * and Cekaj then refills the inventory or glides the item back.
 */
using System.Collections;
using static Managers;
using UnityEngine;

public class DragFood : MonoBehaviour
{
	private Vector3 _startPosition;

	private Vector3 _screenPoint;

	private Vector3 _screenPoint1;

	private Vector3 _offset;

	private Coroutine _returnToStart;

	private Animator _anim;

	public GameObject Food;

	/// <summary>
	/// World units per second used by MoveFromTo when the item glides back to its start.
	/// </summary>
	public float retrunSpeed = 1.3f;

	public float collisionDole;

	private GameObject heldFood;

	/// <summary>
	/// Set true on release and cleared on press; EatFood only feeds while it is true, so food is
	/// never eaten mid-drag.
	/// </summary>
	public static bool KliknutMis = false;

	/// <summary>
	/// Name of the pressed object; EatFood looks the object up again by this name.
	/// </summary>
	public static string HranaKoja;

	public bool Animacija1;

	public static bool vucemHranu;

	public static bool Smanjuj;

	private int Width;

	private int Height;

	public Vector3 HranaPoz;

	/// <summary>
	/// Screen quadrant of the refused food: 1 right-low, 2 left-high, 3 right-high, 4 left-low.
	/// </summary>
	public static int Polozaj;

	private bool mrda;

	private bool najeden;

	/// <summary>
	/// Ensures the dip-and-rise motion in Update happens once per grab; OnMouseUp clears it.
	/// </summary>
	private bool hranapodignuta;

	public void Awake()
	{
		Width = Screen.width;
		Height = Screen.height;
		Smanjuj = false;
		_startPosition = gameObject.transform.position;
	}

	public void Start()
	{
		Smanjuj = false;
		_anim = Player.anim;
		Animacija1 = true;
		vucemHranu = false;
	}

	private void OnMouseDown()
	{
		HranaKoja = name;
		// GameObject.Find returns the first active object with this name, so items with the same
		// name would resolve to one of them.
		heldFood = GameObject.Find(HranaKoja);
		KliknutMis = false;
		Player.eat.daljede = true;
		if (gameObject.GetComponent<MeshRenderer>().enabled && Player.isAwake)
		{
			_anim.Play("OtvorenaUsta");
		}
		// Stops a glide-back still in progress so it does not fight the new drag.
		if (_returnToStart != null)
		{
			StopCoroutine(_returnToStart);
		}
		// Restarting Stop makes the two-second window count from this latest press.
		StopCoroutine("Stop");
		StartCoroutine("Stop");
		Player.eatCollider.SetActive(true);
		// A hidden renderer marks an already eaten slot, so clicking it opens the supermarket
		// unless a pause, arrangement, level-up or interstitial screen is open.
		if (!gameObject.GetComponent<MeshRenderer>().enabled && !Room.OpenPause && !Arrangement.isActiveArrangment && !Managers.Level.levelUpCanvas.activeInHierarchy && !Room.InterStitial.activeInHierarchy)
		{
			Room.goToSupermarket();
		}
		_screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		// The offset keeps the point that was grabbed under the pointer instead of snapping the
		// item's centre to it.
		_offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, _screenPoint.z));
	}

	private void OnMouseDrag()
	{
		Player.eat.daljede = true;
		vucemHranu = true;
		najeden = false;
		_screenPoint1 = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		// Food is refused at eat 95 and above, the same limit below which EatFood accepts food.
		if (Player.eat.value >= 95f && Player.isAwake && gameObject.GetComponent<MeshRenderer>().enabled)
		{
			mrda = true;
			// Example: on a 1080x1920 screen the split is x 540 (integer halving) and y about
			// 1129.4, so a point at (700, 1300) gives Polozaj 3.
			if (_screenPoint1.x > Width / 2)
			{
				if (_screenPoint1.y > Height / 1.7f)
				{
					Polozaj = 3;
					// NeceDaJede starts only when neither refusal state is already playing, so it
					// is not restarted on every drag frame.
					if (!Player.anim.GetCurrentAnimatorStateInfo(0).IsName("NeceDaJede") && !Player.anim.GetCurrentAnimatorStateInfo(0).IsName("NeceJedeGlavno"))
					{
						Animacija1 = true;
					}
					else
					{
						Animacija1 = false;
					}
					if (Animacija1)
					{
						Player.anim.Play("NeceDaJede");
						Animacija1 = false;
					}
				}
				else
				{
					Polozaj = 1;
					if (!Player.anim.GetCurrentAnimatorStateInfo(0).IsName("NeceDaJede") && !Player.anim.GetCurrentAnimatorStateInfo(0).IsName("NeceJedeGlavno"))
					{
						Animacija1 = true;
					}
					else
					{
						Animacija1 = false;
					}
					if (Animacija1)
					{
						Player.anim.Play("NeceDaJede");
						Animacija1 = false;
					}
				}
			}
			else if (_screenPoint1.y > Height / 1.7f)
			{
				Polozaj = 2;
				if (!Player.anim.GetCurrentAnimatorStateInfo(0).IsName("NeceDaJede") && !Player.anim.GetCurrentAnimatorStateInfo(0).IsName("NeceJedeGlavno"))
				{
					Animacija1 = true;
				}
				else
				{
					Animacija1 = false;
				}
				if (Animacija1)
				{
					Player.anim.Play("NeceDaJede");
					Animacija1 = false;
				}
			}
			else
			{
				Polozaj = 4;
				if (!Player.anim.GetCurrentAnimatorStateInfo(0).IsName("NeceDaJede") && !Player.anim.GetCurrentAnimatorStateInfo(0).IsName("NeceJedeGlavno"))
				{
					Animacija1 = true;
				}
				else
				{
					Animacija1 = false;
				}
				if (Animacija1)
				{
					Player.anim.Play("NeceDaJede");
					Animacija1 = false;
				}
			}
		}
		else
		{
			najeden = true;
		}
		if (!Room.OpenPause)
		{
			Vector3 mousePos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, _screenPoint.z);
			Vector3 curPosition = Camera.main.ScreenToWorldPoint(mousePos) + _offset;
			float dragY = curPosition.y;
			// Depth grows by one unit per second until it passes 2.3, pushing the held item away
			// from the camera over time.
			if (_screenPoint.z <= 2.3f)
			{
				_screenPoint.z += 1f * Time.deltaTime;
			}
			// The height check uses the depth from before this frame's increase, while the move
			// uses the new depth; below 0.08 the item keeps its last position.
			if (dragY > 0.08f)
			{
				Vector3 mousePos2 = new Vector3(Input.mousePosition.x, Input.mousePosition.y, _screenPoint.z);
				Vector3 curPosition2 = Camera.main.ScreenToWorldPoint(mousePos2) + _offset;
				transform.position = curPosition2;
			}
		}
	}

	private void Update()
	{
		if (vucemHranu && heldFood != null)
		{
			// The first frame drops the item 0.1, and vratinapocpoz raises it 0.035 and then 0.065
			// over 0.1 seconds, so the net height change is zero.
			if (Smanjuj)
			{
				if (!hranapodignuta)
				{
					hranapodignuta = true;
					StartCoroutine(vratinapocpoz());
					Debug.Log("koliko puta pozvan inum");
					heldFood.transform.localPosition = new Vector3(heldFood.transform.localPosition.x, heldFood.transform.localPosition.y - 0.1f, heldFood.transform.localPosition.z);
				}
				// At 1.7 per second, the default scale of about 0.306 falls below 0.02 in about
				// 0.17 seconds, which is why shrinking then stops.
				heldFood.transform.localScale = new Vector3(heldFood.transform.localScale.x - Time.deltaTime * 1.7f, heldFood.transform.localScale.y - Time.deltaTime * 1.7f, heldFood.transform.localScale.z - Time.deltaTime * 1.7f);
				if (heldFood.transform.localScale.x < 0.02f)
				{
					Smanjuj = false;
				}
			}
			else
			{
				// While dragged without being eaten, the item is held at its default scale every
				// frame.
				heldFood.transform.localScale = new Vector3(0.3063395f, 0.3063395f, 0.3063395f);
			}
		}
	}

	private IEnumerator vratinapocpoz()
	{
		yield return new WaitForSeconds(0.05f);
		heldFood.transform.localPosition = new Vector3(heldFood.transform.localPosition.x, heldFood.transform.localPosition.y + 0.035f, heldFood.transform.localPosition.z);
		yield return new WaitForSeconds(0.05f);
		heldFood.transform.localPosition = new Vector3(heldFood.transform.localPosition.x, heldFood.transform.localPosition.y + 0.065f, heldFood.transform.localPosition.z);
	}

	public void OnMouseUp()
	{
		hranapodignuta = false;
		KliknutMis = true;
		CharacterSoundPlayer.kliknuto = false;
		StartCoroutine("Cekaj");
	}

	public IEnumerator ReturnToStartPostion()
	{
		// Moves only one fraction of the way (Time.smoothDeltaTime) and then waits; it does not
		// loop.
		gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, _startPosition, Time.smoothDeltaTime);
		yield return new WaitForSeconds(0.1f);
	}

	private IEnumerator MoveFromTo(Transform objectToMove, Vector3 a, Vector3 b, float speed)
	{
		// Example: speed 1.3 over distance 2 with a fixed step of 0.02 gives a step of 0.013,
		// about 77 physics steps (roughly 1.5 seconds). A zero distance finishes after one step.
		float step = speed / (a - b).magnitude * Time.fixedDeltaTime;
		float t = 0f;
		while (t <= 1f)
		{
			t += step;
			objectToMove.position = Vector3.Lerp(a, b, t);
			yield return new WaitForFixedUpdate();
		}
		// Snaps exactly onto b, since t usually overshoots 1 slightly.
		objectToMove.position = b;
	}

	private IEnumerator Stop()
	{
		// Blocks MikControl's hit reaction for two seconds after the last grab of food.
		MikControl.udarac = true;
		yield return new WaitForSeconds(2f);
		MikControl.udarac = false;
	}

	private IEnumerator ZatvarajUsta()
	{
		yield return new WaitForSeconds(0.1f);
		// After 0.1 seconds, if the pet is still in any mouth-open or food-bringing state, it is
		// returned to Idle.
		if (Player.anim.GetCurrentAnimatorStateInfo(0).IsName("OtvorenaUsta") || Player.anim.GetCurrentAnimatorStateInfo(0).IsName("prinese hranu glavno 1") || Player.anim.GetCurrentAnimatorStateInfo(0).IsName("OtvorenaUsta 0") || Player.anim.GetCurrentAnimatorStateInfo(0).IsName("prinese hranu glavno 1 1") || Player.anim.GetCurrentAnimatorStateInfo(0).IsName("prinese hrana pocetna 1") || Player.anim.GetCurrentAnimatorStateInfo(0).IsName("prinese hranu glavno 1 0"))
		{
			Player.anim.Play("Idle");
		}
	}

	private IEnumerator Cekaj()
	{
		Player.eat.daljede = false;
		Animacija1 = true;
		// During this 0.2 second wait vucemHranu stays true, so Update can finish the roughly 0.17
		// second shrink that EatFood starts after release.
		yield return new WaitForSeconds(0.2f);
		vucemHranu = false;
		Smanjuj = false;
		// EatFood.HranaMars hides the renderer of eaten food, so a hidden item is reset in place
		// and the inventory is refilled; otherwise the item glides back.
		if (!gameObject.GetComponent<MeshRenderer>().enabled)
		{
			gameObject.transform.position = _startPosition;
			gameObject.transform.localScale = new Vector3(0.3063395f, 0.3063395f, 0.3063395f);
			Inventory.InstantiateItem();
			Inventory.FillEmptySlots();
		}
		else
		{
			_returnToStart = StartCoroutine(MoveFromTo(gameObject.transform, gameObject.transform.position, _startPosition, retrunSpeed));
		}
		Player.eatCollider.SetActive(false);
		if (Player.isAwake)
		{
			// mrda marks a drag that showed the refusal animation, which is cleared back to Idle
			// here.
			if (mrda)
			{
				mrda = false;
				Player.anim.Play("Idle");
			}
			StartCoroutine("ZatvarajUsta");
		}
		else
		{
			Player.anim.Play("SpavaSoba");
		}
	}
}
