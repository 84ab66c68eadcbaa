using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Purchasing;

public class DialogScriptNoGui : MonoBehaviour {

    public DialogScriptNoGui()
    {}

    void Start()
    {
       
    }

    public void Open()
    { }

    
    void OnMouseUpAsButton()
    {
        
    }
    
}
