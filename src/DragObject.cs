/*
 * Drags a shower curtain sideways, with x clamped between minPosition and maxPosition and y and z
 * fixed. The Animator is turned off while dragging so it does not override the position, and on
 * again at release. Nothing reacts while Player.wc.numberTwo is set. OpenCurtain and CloseCurtain
 * play the sound and animation only on a real state change, which they track in _isCurtainOpen.
 */
using static Managers;
using UnityEngine;

public class DragObject : MonoBehaviour
{
	public AudioClip Anim_1;

	public AudioClip Anim_2;

	public AudioSource _audioSrc;

	private Vector3 screenPoint;

	private Vector3 offset;

	private Animator anim;

	private bool _isCurtainOpen;

	public float minPosition = -3.3f;

	public float maxPosition = -2.64f;

	public void Awake()
	{
		anim = GetComponent<Animator>();
	}

	private void OnMouseDown()
	{
		if (!Player.wc.numberTwo)
		{
			anim.enabled = false;
			screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
			offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		}
	}

	private void OnMouseDrag()
	{
		if (!Player.wc.numberTwo)
		{
			_audioSrc.clip = Anim_1;
			Vector3 mousePos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
			Vector3 curPosition = Camera.main.ScreenToWorldPoint(mousePos) + offset;
			// Example: with the defaults, a pointer that puts x at -2.0 is clamped to -2.64.
			Vector3 clampedPosition = new Vector3(Mathf.Clamp(curPosition.x, minPosition, maxPosition), transform.position.y, transform.position.z);
			transform.position = clampedPosition;
		}
	}

	public void OnMouseUp()
	{
		if (!Player.wc.numberTwo)
		{
			anim.enabled = true;
		}
	}

	public void OpenCurtain()
	{
		if (!_isCurtainOpen)
		{
			Room.GlobalAudioSource.clip = Room.ShowerCurtainClose;
			Room.GlobalAudioSource.Play();
			anim.Play("zavesaOtvori");
		}
		// The Anim_1 clip plays on every call, even when the curtain was already open.
		PlayAnim_1();
		_isCurtainOpen = true;
	}

	public void CloseCurtain()
	{
		if (_isCurtainOpen)
		{
			Room.GlobalAudioSource.clip = Room.ShowerCurtainClose;
			Room.GlobalAudioSource.Play();
			anim.Play("zavesaZatvori");
		}
		_isCurtainOpen = false;
	}

	public void PlayAnim_1()
	{
		_audioSrc.clip = Anim_1;
		_audioSrc.volume = 1f;
		_audioSrc.Play();
	}

	public void PlayAnim_2()
	{
		_audioSrc.clip = Anim_2;
		// Anim_2 plays at half the volume of Anim_1.
		_audioSrc.volume = 0.5f;
		_audioSrc.Play();
	}
}
