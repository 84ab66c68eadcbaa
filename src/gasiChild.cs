/*
 * Each method marks one room's item as clicked on the room manager, hides the matching object on
 * the level manager and resets that room's counter to 0. The five methods differ only in which
 * room's fields they touch.
 */
using UnityEngine;

public class gasiChild : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
    public void GasiStvari()
    {
        Managers.Room.KliknuDnevnu = true;
        Managers.Level.CetkaDnevna.SetActive(false);
        Managers.Level.StvariDnevna = 0;
    }
    public void GasiStvariKujna ()
    {
        Managers.Room.KliknuKujnu = true;
        Managers.Level.KujnaCetka.SetActive(false);
        Managers.Level.StvariKujna = 0;
    } 
    public void GasiStvariWc()
    {
        Managers.Room.KliknuWc = true;
        Managers.Level.WcCetka.SetActive(false);
        Managers.Level.StvariWc = 0;
    }
    public void GasiStvariSpavaca()
    {
        Managers.Room.KliknuSpavaca = true;
        Managers.Level.SpavacaCetka.SetActive(false);
        Managers.Level.StvariSpavaca = 0;
    }
    public void GasiGarderobu()
    {
        Managers.Room.KliknuoGarderoba = true;
        Managers.Level.WarderobeIcon.SetActive(false);
        Managers.Level.Garderoba = 0;
    }
}
