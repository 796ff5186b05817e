/*
 * A fuel trigger removed outside free ride: the player collider entering hides OBJ and raises
 * FUEL_PICKUP, and leaving shows OBJ again.
 */
using UnityEngine;

public class FUEL_PICKUP : MonoBehaviour {
	public GameObject OBJ;

	// Use this for initialization
	void Start () {
		if(!MENU_MANAGER.FREE_MODE_RIDE)Destroy(gameObject);
		
	}

	
	void OnTriggerEnter (Collider car2) {
		if (car2.gameObject.name  == "COLLIDER(Clone)") {
			OBJ.SetActive(false);
			EVENTS_MANAGMENT.FUEL_PICKUP= true;
			
		}
	}

	void OnTriggerExit (Collider car2) {
		if (car2.gameObject.name  == "COLLIDER(Clone)") {
			OBJ.SetActive(true);
			
		}
	}
}
