/*
 * When an object named "COLLIDER(Clone)" enters, sets one static event flag chosen by IS_GIFT,
 * then destroys this pickup.
 */
using UnityEngine;

public class GRAY_PICKUP : MonoBehaviour {
	public bool IS_GIFT;
	private void OnTriggerEnter (Collider car2){

		if(car2.gameObject.name == "COLLIDER(Clone)"){
			if(IS_GIFT) EVENTS_MANAGMENT.GRAY_PICKUP2 = true;
			else EVENTS_MANAGMENT.GRAY_PICKUP = true;
			Destroy (gameObject);
		}

	}


}
