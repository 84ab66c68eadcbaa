/*
 * Drives horizontal drag scrolling in a wider scene than cam_scroll2. The target is clamped to ±32
 * and pulled inside ±30 when released, and the camera eases 10% of the gap per frame. A tap under
 * 4 pixels raycasts for the two doors and the chest. After 5 seconds without a press, the target
 * jumps back to a fixed centre position.
 */
using UnityEngine;

public class cam_scroll3 : MonoBehaviour {

    private Vector3 firstClick;

    private Vector3 pos;
    private float kolikoWPJeScenaSiroka = 32f;
    private float Scena_ZonaIvice = 30f;
    private float mouseDelta;

    private float Timer = 0;
    private float panSpeed = 0;

    // Update is called once per frame
    void Update()
    {

        //camera follow
        pos = Camera.main.transform.position;
        
        // Example: with the camera at 10 and the target at 0, the camera goes to 9, then 8.1,
        // which is slower than the 15% in cam_scroll2.
        pos.x = pos.x - (pos.x - transform.position.x) * 0.1f;
        Camera.main.transform.position = pos;

        //horizontal follow
        if (Input.GetMouseButtonDown(0))
        {
            panSpeed = 0;
            firstClick = Input.mousePosition;
        }

        else if (Input.GetMouseButton(0))
        {
            // While the button is held, a frame with zero delta keeps 85% of the last speed, and a
            // non-zero delta replaces it outright.
            mouseDelta = Input.GetAxis("Mouse X") * 0.15f;

            if (mouseDelta != 0)
                panSpeed = mouseDelta;
            else
                panSpeed = panSpeed * 0.85f;
        }

        else
            panSpeed = panSpeed * 0.85f;


        transform.Translate(-panSpeed, 0, 0);

        // rubberband
        pos = transform.position;
        // Hard limit of ±32; the ±30 edge below applies only while the button is up.
        pos.x = Mathf.Clamp(transform.position.x, -kolikoWPJeScenaSiroka, kolikoWPJeScenaSiroka);
        transform.position = pos;

        //klik na neki objekat
        if (Input.GetMouseButtonUp(0))
        {
            // Only horizontal movement is measured, so a vertical swipe still counts as a tap.
            if (Mathf.Abs(firstClick.x - Input.mousePosition.x) < 4.0f)
            {
                RaycastHit hit;
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                if (Physics.Raycast(ray, out hit))
                {
                    string hitName = hit.transform.name;
                    Debug.Log("sta kliknuo " + hitName);
                    // Each name is checked separately; a hit on one door calls only that room
                    // change.
                    if(hitName.Equals("vrata-wc"))
                    {
                        Managers.Room.goToWC();
                    }
                    if (hitName.Equals("vrata1"))
                    {
                        Managers.Room.goToBedRoom();
                    }
                    if(hitName.Equals("LivingChest"))
                    {
                        // Sends Otvori to an active object named LivingChest found by
                        // GameObject.Find.
                        GameObject.Find("LivingChest").SendMessage("Otvori", string.Empty);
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
                pos.x = -Scena_ZonaIvice;
                transform.position = pos;
            }

            if (transform.position.x > Scena_ZonaIvice)
            {
                pos = transform.position;
                pos.x = Scena_ZonaIvice;
                transform.position = pos;
                // On frames where momentum pushes the target past +30, the timer gets an extra
                // deltaTime, so recentring can come sooner; the left edge has no such extra step.
                Timer += Time.deltaTime;
            }
            

            Timer += Time.deltaTime;
            if (Timer > 5.0f)
            {
                BackToCentar();
                Timer = 0;
            }
        }
        else Timer = 0;
    }

    void BackToCentar()
    {

        Debug.Log(panSpeed);
      
        float izracun = 20.0f * Time.deltaTime;
        // Unlike cam_scroll2, panSpeed is not reset here. Any leftover momentum keeps moving the
        // target after it jumps to the centre.
        transform.position = new Vector3(-0.05000051f, 22.2f, -5.40004f);
    }
}
