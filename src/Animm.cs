using UnityEngine;

public class Animm : MonoBehaviour
{

    /// <summary>
    /// Nothing runs here; the empty constructor and Start do no work.
    /// </summary>
    public  Animm()
    {
    }

    private void Start()
    {
    }

}
