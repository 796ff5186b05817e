/*
 * Sets FINISH_ once when a layer-9 collider enters after more than two checkpoints.
 */
using UnityEngine;

public class FINISH : MonoBehaviour {
	public static bool FINISH_;

	void OnTriggerEnter (Collider car2) {
		if (car2.gameObject.layer == 9 && !FINISH_ && RACING_MANAGMENT.CLASSIC_CHEKPOINT > 2) {
			FINISH_ = true;
		}
	}
}
