/*
 * Loads the saved language into MENU_MANAGER.LANGUAGE, with 0 when the key is missing, and shows
 * RUS for 0 and ENG for 1. In scene 0 it reapplies the choice every frame, so menu language
 * switches show at once. Elsewhere it disables itself on the first LateUpdate.
 */
using UnityEngine;

public class LANG_CHANGE : MonoBehaviour {
	public string RUS;
	public string ENG;
	// Use this for initialization
	void Awake () {
		MENU_MANAGER.LANGUAGE = PlayerPrefs.GetInt ("LANGUAGE");
		if (MENU_MANAGER.LANGUAGE == 0) {
			GetComponent<UnityEngine.UI.Text>().text = "" + RUS;
		}
		
		if (MENU_MANAGER.LANGUAGE == 1) {
			GetComponent<UnityEngine.UI.Text>().text = "" + ENG;
		}
	}

	void LateUpdate () {
		if (Application.loadedLevel == 0) {
			if(MENU_MANAGER.LANGUAGE == 0) GetComponent<UnityEngine.UI.Text>().text = "" + RUS;
			if(MENU_MANAGER.LANGUAGE == 1) GetComponent<UnityEngine.UI.Text>().text = "" + ENG;
		} else GetComponent<LANG_CHANGE> ().enabled = false;
	}
}
