/*
 * Clicking opens the supermarket unless the pause menu or arrangement mode is active.
 */
using static Managers;
using UnityEngine;

public class ClickOnFridge : MonoBehaviour
{
	public void OnMouseDown()
	{
		if (!Room.OpenPause && !Arrangement.isActiveArrangment) Room.goToSupermarket();
	}
}
