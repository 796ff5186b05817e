/*
 * When an object named COLLIDER(Clone) enters, sets EVENTS_MANAGMENT.TIME_PICKUP and hides itself.
 */
using UnityEngine;

public class TIME_PICKUP : MonoBehaviour {

	void OnTriggerEnter(Collider car2) {
		if(car2.gameObject.name == "COLLIDER(Clone)") {
			EVENTS_MANAGMENT.TIME_PICKUP = true;
			this.gameObject.SetActive(false);
		}
	}
}
