/*
 * A serializable pair of a container object and the Text that shows its count.
 */
using static Managers;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class FoodContainer
{
	public GameObject container;

	public Text count;
}
