/*
 * Locks the screen to landscape-left as soon as the object wakes.
 */
using UnityEngine;

public class Landscape : MonoBehaviour
{
  
  
   void Awake()
    {
        Screen.orientation = ScreenOrientation.LandscapeLeft;

    }
   


    void Start()
    {

       
        
    }

  





}
