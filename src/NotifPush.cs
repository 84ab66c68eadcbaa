using UnityEngine;

/// <summary>
/// This component has no behaviour; Start is empty.
/// </summary>
public class NotifPush : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }
}
