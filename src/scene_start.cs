/*
 * Scales the sprite tagged Background to fill the orthographic camera view. The view height is 2 ×
 * orthographicSize, the width follows the screen aspect, and each scale axis is view size over
 * sprite size.
 */
using UnityEngine;

public class scene_start : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GameObject pozadina = GameObject.FindGameObjectWithTag("Background");
		SpriteRenderer rend_poz = pozadina.GetComponent<SpriteRenderer>();

		float visinaRacunar = Camera.main.orthographicSize * 2;
		// With size 5 on a 1920×1080 screen, this gives a view 10 units high and about 17.78 wide.
		float duzinaRacunar = visinaRacunar / Screen.height * Screen.width;
		pozadina.transform.localScale = new Vector3(duzinaRacunar / rend_poz.sprite.bounds.size.x, visinaRacunar / rend_poz.sprite.bounds.size.y,1);
	}

}
