/*
 * Opens the WC on a tap that left the camera still. The press stores CameraMrda's x, and the
 * release calls goToWC only when the main camera's x equals it exactly.
 */
using UnityEngine;

public class gotowc : MonoBehaviour {
    private Vector2 CurrentPosition;
    private Vector3 cameraAtPress;
    public GameObject CameraMrda;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	public void Update () {
        CurrentPosition = Input.mousePosition;
	}
    public void OnMouseDown()
    {
        cameraAtPress.x = CameraMrda.transform.position.x;
    }
    public void OnMouseUp()
    {
        // Any pan between press and release changes the camera's x and cancels the room change.
        if (cameraAtPress.x == Camera.main.transform.position.x)
        {
            Debug.Log("Kliknuto");
            Managers.Room.goToWC();
        }
    }
}
