/*
 * Declares an OnGUI hook, a window callback and a public Open method, all with empty bodies.
 */
using UnityEngine;

public class DialogScript : MonoBehaviour {

    void OnGUI()
    {
        
    }

    void DialogWindow(int windowID)
    {
        
    }

    public void Open()
    {

    }
}
