/*
 * A radar for layer-9 colliders. Outside free ride it flags UPD_SPEED_POS on its first entry only;
 * in free ride it hands EVENTS_MANAGMENT its ID and thresholds on every entry.
 */
using UnityEngine;

public class SPEED_CAM : MonoBehaviour {
	public int ID;
	public int SPEED_MIN, SPEED_MED, SPEED_HIGH;
	bool enter_player;

	void OnTriggerEnter (Collider car2) {
		if (car2.gameObject.layer != 9) return;
		if (!MENU_MANAGER.FREE_MODE_RIDE) {
			if (enter_player == false) {
				enter_player = true;
				RACING_MANAGMENT.UPD_SPEED_POS = true;
			}
			return;
		}
		EVENTS_MANAGMENT.CAM_SPD_ID = ID;
		EVENTS_MANAGMENT.CAM_SPD_MIN = SPEED_MIN;
		EVENTS_MANAGMENT.CAM_SPD_MED = SPEED_MED;
		EVENTS_MANAGMENT.CAM_SPD_HIGH = SPEED_HIGH;
		// Bitwise | runs all three checks, so every newly reached level is stored (key e.g.
		// RADAR_SPEED0MED); the result is true if any level is new.
		EVENTS_MANAGMENT.CAM_SPD_REC = RECORD("SMALL", SPEED_MIN) | RECORD("MED", SPEED_MED) | RECORD("HIGH", SPEED_HIGH);
		EVENTS_MANAGMENT.SPEED_CAM = true;
	}

	bool RECORD (string level, int speed) {
		if (RCC_CarControllerV3.SPEED_ < speed || PlayerPrefs.GetInt("RADAR_SPEED" + ID + level) == 1) return false;
		PlayerPrefs.SetInt("RADAR_SPEED" + ID + level, 1);
		PlayerPrefs.Save();
		return true;
	}
}
