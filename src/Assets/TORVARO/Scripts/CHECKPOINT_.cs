using UnityEngine;

public class CHECKPOINT_ : MonoBehaviour {
	public static int ADD_SEC_;
	public int ADD_SEC;
	bool enter_player;

	void OnTriggerEnter (Collider car2) {
		if (car2.gameObject.layer == 9 && enter_player == false) {
			enter_player = true;
			ADD_SEC_ = ADD_SEC;
			LOOK_STRELKA.POS += 1;
			gameObject.SetActive(false);
		}
	}
}
