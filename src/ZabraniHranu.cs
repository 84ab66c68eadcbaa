using UnityEngine;

public class ZabraniHranu : MonoBehaviour
{
    public GameObject Hrana;
    // Start is called before the first frame update
    void Start()
    {
        if (!Managers.Room.livingRoom.activeInHierarchy)
        {
            // When the living room is inactive the food is moved far outside the scene rather than
            // disabled.
            Hrana.transform.position = new Vector3(1000, 1000, 1000);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
