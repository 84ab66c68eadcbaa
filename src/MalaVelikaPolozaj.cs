/*
 * Switches a table, a plate group and three food objects between two preset layouts set in the
 * Inspector. Manje applies the small set and Veliko the large set. The table and the foods are
 * moved to world positions, while the plates only change scale.
 */
using UnityEngine;

public class MalaVelikaPolozaj : MonoBehaviour {
    public GameObject Sto;
    public RectTransform Tanjiri;
    public GameObject Food1;
    public GameObject Food2;
    public GameObject Food3;

    public Vector3 StoKadJeMala;
    public Vector3 TanjiriMali;
    public Vector3 Food1KadJeMala;
    public Vector3 Food2KadJeMala;
    public Vector3 Food3KadJeMala;
    
    public Vector3 StoKadJeVelika;
    public Vector3 TanjiriVeliki;
    public Vector3 Food1KadJeVelika;
    public Vector3 Food2KadJeVelika;
    public Vector3 Food3KJeVelika;

    // Use this for initialization
    void Start () {
	
	}

    public void Manje()
    {
        Sto.transform.position = StoKadJeMala;
        // Only the plates' scale is set, so their position stays wherever the layout already has
        // it.
        Tanjiri.transform.localScale = TanjiriMali;
        Food1.transform.position = Food1KadJeMala;
        Food2.transform.position = Food2KadJeMala;
        Food3.transform.position = Food3KadJeMala;
    }
    public void Veliko()
    {
        Sto.transform.position = StoKadJeVelika;
        Tanjiri.transform.localScale = TanjiriVeliki;
        Food1.transform.position = Food1KadJeVelika;
        Food2.transform.position = Food2KadJeVelika;
        Food3.transform.position = Food3KJeVelika;
    }
}
