/*
 * Static radio state: a selection flag and the chosen station number.
 */
using UnityEngine;

public class RADIO_MANAGER : MonoBehaviour {
	public static bool RADIO_STATION_SELECT;
	public static int RADIO_STATION;
}
