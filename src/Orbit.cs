using UnityEngine;

public class Orbit : MonoBehaviour {
    public float degreesPerSecond = 10f; // Object will orbit 10 degress around the origin each second

    void Update () {
        // Turns around the world origin about world Y. deltaTime keeps the rate independent of
        // frame rate.
        transform.RotateAround(Vector3.zero, Vector3.up, degreesPerSecond * Time.deltaTime);
    }
}
