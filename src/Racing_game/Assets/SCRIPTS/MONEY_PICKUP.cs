/*
 * Sets a static money-pickup flag and hides this object when the collider named "COLLIDER(Clone)"
 * enters its trigger.
 */
using UnityEngine;

public class MONEY_PICKUP : MonoBehaviour {

	void OnTriggerEnter(Collider car2) {
		if(car2.gameObject.name == "COLLIDER(Clone)") {
			EVENTS_MANAGMENT.MONEY_PICKUP = true;
			this.gameObject.SetActive(false);
		}
	}
}
