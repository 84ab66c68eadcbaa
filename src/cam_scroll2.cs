/*
 * Drives horizontal drag scrolling. This object is the pan target: a mouse drag moves it with
 * decaying momentum and it is clamped to ±22, while the main camera moves 15% of the remaining gap
 * toward it each frame. A press and release that moves under 4 pixels counts as a tap and raycasts
 * for the house and the chest. When released, the target is pulled inside ±18, and after 5 seconds
 * without a press it jumps to a fixed centre position.
 */
using UnityEngine;

public class cam_scroll2 : MonoBehaviour {

    private Vector3 firstClick;


    private float panSpeed = 0;

    private Vector3 pos;
    private float kolikoWPJeScenaSiroka = 22f;
    private float Scena_ZonaIvice = 18f;
    private float mouseDelta;



    private float Timer = 0;


    // Update is called once per frame
    void Update()
    {

        //camera follow

        pos = Camera.main.transform.position;
        // Example: with the camera at 10 and the target at 0, the camera goes to 8.5, then 7.225.
        // Because the gap shrinks per frame, the easing speed depends on frame rate.
        pos.x = pos.x - (pos.x - transform.position.x) * 0.15f;
        Camera.main.transform.position = pos;


        //horizontal follow
        if (Input.GetMouseButtonDown(0))
        {
            panSpeed = 0;
            firstClick = Input.mousePosition;
        }
        else if (Input.GetMouseButton(0))
        {
            // The Mouse X delta is scaled by 0.15. A held frame with zero delta keeps 85% of the
            // last speed, so a still finger slows the pan gradually.
            mouseDelta = Input.GetAxis("Mouse X") * 0.15f;

            if (mouseDelta != 0)
                panSpeed = mouseDelta;
            else
                panSpeed = panSpeed * 0.85f;
             
        }
        else
            panSpeed = panSpeed * 0.85f;

        // The speed is negated, so the target moves against the drag direction.
        transform.Translate(-panSpeed, 0, 0);

        // rubberband
        pos = transform.position;
        // Hard limit of ±22 at all times; the tighter ±18 below applies only while the button is
        // up.
        pos.x = Mathf.Clamp(transform.position.x, -kolikoWPJeScenaSiroka, kolikoWPJeScenaSiroka);
        transform.position = pos;

        //klik na neki objekat

        if (Input.GetMouseButtonUp(0)) 
        {  
            // Compares against the press position in screen pixels; a move of 4 or more is treated
            // as a drag, not a tap.
            if (Mathf.Abs(firstClick.x - Input.mousePosition.x) < 4.0f)
            {                
                RaycastHit hit;
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                if (Physics.Raycast(ray, out hit))
                {
                    string hitName = hit.transform.name;
                    Debug.Log("sta kliknuo "+ hitName);
                    if(hitName.Equals("SobaKucica"))
                    {
                        Managers.Room.GoToLivingRoom2();
                    }
                    
                    if(hitName.Equals("Chest"))
                    {
                        // GameObject.Find returns an active object with this name, which then
                        // receives Otvori.
                        GameObject.Find("Chest").SendMessage("Otvori", string.Empty);
                    }
                }
            }
        }

        // elstic boundry
        if (!Input.GetMouseButton(0))
        {
            if (transform.position.x < -Scena_ZonaIvice)
            {
                pos = transform.position;
                pos.x =  -Scena_ZonaIvice;
                transform.position = pos;
            }

            if (transform.position.x > Scena_ZonaIvice)
            {
                pos = transform.position;
                pos.x = Scena_ZonaIvice;
                transform.position = pos;
            }

            // Time is counted only while the button is up; any press resets it in the else branch.
            Timer += Time.deltaTime;
            if (Timer > 5.0f)
            {
                Debug.Log("ProsloVreme");
                BackToCentar();
                Timer = 0;

            }
        }
        else Timer = 0;
    }

    void BackToCentar()
    {

        Debug.Log(panSpeed);
        panSpeed = 0;
        float izracun= 20.0f * Time.deltaTime;
        // Also replaces y and z, so the target's height and depth are overwritten along with x.
        transform.position = new Vector3(-0.05f, 22.2f, -5.40004f);
    }
}
