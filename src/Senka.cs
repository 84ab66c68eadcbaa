/*
 * Each LateUpdate hides Senka1 while the kitchen or the bedroom is active, and shows it in every
 * other case.
 */
using UnityEngine;

public class Senka : MonoBehaviour
{
    public GameObject Senka1;
    // Use this for initialization
    void Start()
    {

    }

    void LateUpdate()
    {
        if (Managers.Room.Kitchen.activeInHierarchy || Managers.Room.BedRoom.activeInHierarchy)
        {
            Senka1.SetActive(false);
        }
        else
        {
            Senka1.SetActive(true);
        }
    }
}
