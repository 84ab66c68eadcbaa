using UnityEngine;

public class DialogScript : MonoBehaviour {

    public DialogScript()
    {
        
    }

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
