/*
 * When the device reports no network, either locks the Button on this object or hides the whole
 * object, depending on IS_BUTTON. It checks once in Awake, then every 15th frame.
 */
using UnityEngine;

public class INTERNTER_CHECK : MonoBehaviour {

	// Use this for initialization
	public bool IS_BUTTON;
	void Awake () {
		if (Application.internetReachability == NetworkReachability.NotReachable) {
			if(IS_BUTTON) gameObject.GetComponent<UnityEngine.UI.Button>().interactable = false;
			else gameObject.SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(Time.frameCount % 15 == 0){
			if (Application.internetReachability == NetworkReachability.NotReachable) {
				if(IS_BUTTON) gameObject.GetComponent<UnityEngine.UI.Button>().interactable = false;
				else gameObject.SetActive(false);
			}
		}
		// Nothing in this class sets interactable back to true, so once locked the button stays
		// locked.
		if(IS_BUTTON && MENU_MANAGER.MULTIPLAYER_MODE){
			gameObject.GetComponent<UnityEngine.UI.Button>().interactable = false;
		}
	}
}
