/*
 * Outside the editor, asks the Purchaser on the object named Ads to refresh prices with
 * OsveziCene, then copies Purchaser's five static local price strings into the Text components on
 * text1 to text5. In the editor the labels keep their existing text.
 */
using UnityEngine;
using UnityEngine.UI;

public class PrikazijLocCenu : MonoBehaviour {

    public GameObject text1;
    public GameObject text2;
    public GameObject text3;
    public GameObject text4;
    public GameObject text5;
	void Start () {
        
        if (!Application.isEditor) { 
        GameObject.Find("Ads").GetComponent<Purchaser>().OsveziCene();
        text1.GetComponent<Text>().text = Purchaser.kProductIDNonConsumable_localPrice_1;
        text2.GetComponent<Text>().text = Purchaser.kProductIDNonConsumable_localPrice_2;
        text3.GetComponent<Text>().text = Purchaser.kProductIDNonConsumable_localPrice_3;
        text4.GetComponent<Text>().text = Purchaser.kProductIDNonConsumable_localPrice_4;
        text5.GetComponent<Text>().text = Purchaser.kProductIDNonConsumable_localPrice_5;
        }
        
	}
}
