/*
 * Declares Start, a public Open method and a click handler, all with empty bodies, so a click does
 * nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Purchasing;

public class DialogScriptNoGui : MonoBehaviour {

    void Start()
    {
       
    }

    public void Open()
    { }

    
    void OnMouseUpAsButton()
    {
        
    }
    
}
