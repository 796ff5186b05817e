/*
 * Raises the static ENTER_ on the first layer-9 entry; this instance ignores later ones.
 */
using UnityEngine;

public class CHECKPOINT : MonoBehaviour {
	public static bool ENTER_;
	bool enter_player;

	void OnTriggerEnter (Collider car2) {
		if (car2.gameObject.layer == 9 && enter_player == false) {
			ENTER_ = true;
			enter_player = true;
		}
	}
}
