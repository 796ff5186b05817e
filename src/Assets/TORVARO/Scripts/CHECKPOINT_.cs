/*
 * On a layer-9 entry, publishes ADD_SEC, advances LOOK_STRELKA.POS and hides itself, so it counts
 * once.
 */
using UnityEngine;

public class CHECKPOINT_ : MonoBehaviour {
	public static int ADD_SEC_;
	public int ADD_SEC;

	void OnTriggerEnter (Collider car2) {
		if (car2.gameObject.layer == 9) {
			ADD_SEC_ = ADD_SEC;
			LOOK_STRELKA.POS += 1;
			gameObject.SetActive(false);
		}
	}
}
