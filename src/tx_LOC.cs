/*
 * Each enable writes TextManager.GetText(STRING) into the Text, or into the TextMesh when
 * textMeshbool is set; LoadLanguage toggles the parents to rerun it.
 */
using UnityEngine;
using UnityEngine.UI;

public class tx_LOC : MonoBehaviour {
	
	public string STRING;
    public bool textMeshbool;
	void OnEnable()
    {
        if (!textMeshbool)
            gameObject.GetComponent<Text>().text = TextManager.GetText(STRING);
        else
            gameObject.GetComponent<TextMesh>().text = TextManager.GetText(STRING);
        
	}
}
