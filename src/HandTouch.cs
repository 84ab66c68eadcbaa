/*
 * A click on the hand plays "2_2_brani_se" while the character is awake and the bedroom, kitchen
 * and guitar are closed. Two seconds later it shows Grebe at a room-specific position.
 */
using UnityEngine;
using System.Collections;

public class HandTouch : MonoBehaviour
{
    public GameObject Grebe;
    void OnStart() 
    {
        

    }
    



    public void OnMouseDown()
    {
        if (Managers.Player.isAwake && !Managers.Room.BedRoom.activeInHierarchy && PlayGuitar.isOpen == false && !Managers.Room.Kitchen.activeInHierarchy)
        {
                StartCoroutine(GrebeStart(2f));
                Managers.Player.anim.Play("2_2_brani_se");
            } 
        }
    IEnumerator GrebeStart(float time)
    {
        yield return new WaitForSeconds(time);
        // The room is checked after the wait; outside the living room and WC, Grebe is left
        // unchanged.
        if (Managers.Room.livingRoom.activeInHierarchy)
        {
            Grebe.SetActive(true);
            Grebe.GetComponent<RectTransform>().localPosition = new Vector3(-170, -280, 0f);
        }
        else if (Managers.Room.WC.activeInHierarchy)
        {
            Grebe.SetActive(true);
            Grebe.GetComponent<RectTransform>().localPosition = new Vector3(-170, -260, 0f);
        }
    }
}
