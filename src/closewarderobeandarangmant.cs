/*
 * Close leaves both wardrobe mode and arrangement mode through their managers.
 */
using UnityEngine;

public class closewarderobeandarangmant : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	public void Close()
	{
		Managers.Wardrobe.WardrobeMode (false);
		Managers.Arrangement.ArrangementMode (false);
	}
}
