/*
 * Attaches a public integer ID, 1 by default, to its GameObject.
 */
using UnityEngine;

public class PickerID : MonoBehaviour {
    public int ID = 1;
}
