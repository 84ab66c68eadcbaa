/*
 * Drives the shop panels from flags. Button handlers set OpenPanel, freecoinsbool and
 * buycoinspanelbool, and Update applies those flags to the panels on every frame. Opening the shop
 * hides the banner, the pet's touch colliders and the main buttons. Closing it restores them, and
 * the main buttons come back after a delay.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Audio;
using System.Collections.Generic;

public class Ui : MonoBehaviour {
	public AudioMixer mixer;
	public GameObject ShopPanelMain;
	public GameObject BuyCoinsPanel, SettingsButton;
	public GameObject Icons;
	public GameObject OpenBuyCoinsPanel,Rooms;
	
	public static bool OpenPanel;
	
	public bool freecoinsbool,buycoinspanelbool;

	public Xylophone xili { get; private set; }

	void Start () {
	OpenPanel = false;
		freecoinsbool = false;
		buycoinspanelbool = false;
	
	}
	
	// Update is called once per frame
	void Update () {
		// Because these run every frame, a SetActive call made elsewhere on these panels is
		// overwritten on the next frame.
		funcOpenPanel();
		OpenFreePanelFunc();
		OpenCoinsPanelFunc();
		
	}
	
	void funcOpenPanel(){	
// While PlayGuitar.isOpen is true, the shop, room and icon objects keep whatever state they had.
if (!PlayGuitar.isOpen){
	if(OpenPanel == true){
		ShopPanelMain.SetActive(true);
		Rooms.SetActive(false);
		Icons.SetActive(false);
	}
	else if(OpenPanel == false){
		ShopPanelMain.SetActive(false);
		Rooms.SetActive(true);
		Icons.SetActive(true);
			}
		}
	}
	
	void DeacRooms(){
	
	
	}
	
	void OpenFreePanelFunc(){
		if(freecoinsbool == true){
			BuyCoinsPanel.SetActive(true);
		}
		else if(freecoinsbool == false){
			BuyCoinsPanel.SetActive(false);		
				}
			}
	
	void OpenCoinsPanelFunc(){
		if(buycoinspanelbool == true){
			OpenBuyCoinsPanel.SetActive(true);
		}
		else if(buycoinspanelbool == false){
			OpenBuyCoinsPanel.SetActive(false);
				}
			}
	
	
	public void OpenShop(){
		// The shop opens only when the stored ImaProdaja value is "Da", and a missing key counts
		// as "Da"; arrangement or wardrobe mode also blocks it.
		string imaProdaja = PlayerPrefs.GetString("ImaProdaja","Da");
		if(imaProdaja.Equals("Da") && !Managers.Arrangement.isActiveArrangment  && !Managers.Wardrobe.isActiveWarderobe)
		{
			adsUnity.HideBanner();
			// OpenShop shows BuyCoinsPanel through freecoinsbool; OpenBuyCoinsPanel needs OpenBuy.
			freecoinsbool = true;
			Ui.OpenPanel = true;
			Managers.Room.headCollider.SetActive(false);
			Managers.Room.eatCollider.SetActive(false);
			Managers.Room.playCollider.SetActive(false);
			Managers.Room.footCollider.SetActive(false);
			Managers.Room.ButonsMain.SetActive(false);
			SettingsButton.SetActive(false);
		}
	}
	
	public void OpenFree(){
		freecoinsbool = true;
			}
	
	public void OpenBuy(){
		buycoinspanelbool = true;
	
	}
	
	public  void CloseMain()
	{
		Ui.OpenPanel = false;
		Managers.Room.headCollider.SetActive(true);
		Managers.Room.eatCollider.SetActive(true);
		Managers.Room.playCollider.SetActive(true);
		Managers.Room.footCollider.SetActive(true);
		SettingsButton.SetActive(true);
		if(Managers.Room.Presvlacenje1.activeInHierarchy){
		Managers.Room.goToLivingRoom();
		}
		// The main buttons return after 0.2 s, and stay hidden if the changing room is still
		// active at that point.
		StartCoroutine(Close(0.2f));

	
	}

	
	public void CloseBUYfree()
	{
		
		adsUnity.ShowBanner();
			freecoinsbool = false;
			buycoinspanelbool = false;
			CloseMain();
			
			
	}
	IEnumerator Close(float Time)
	{
		yield return new WaitForSeconds(Time);
		if(!Managers.Room.Presvlacenje1.activeInHierarchy){
		Managers.Room.ButonsMain.SetActive(true);
		}
	}

}
