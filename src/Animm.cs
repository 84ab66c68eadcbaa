using UnityEngine;

public class Animm : MonoBehaviour
{

    /// <summary>
    /// Nothing runs here; Start does no work.
    /// </summary>
    private void Start()
    {
    }

}
