/*
 * Forces the main camera's aspect to width / height, 9:16 by default, on Awake.
 */
using UnityEngine;

public class KAMERA : MonoBehaviour {
    public float width = 9f;
    public float height = 16f;

    void Awake()
    {
        Camera.main.aspect = width / height;
    }
}
