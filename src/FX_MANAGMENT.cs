/*
 * Turns static flags set by other code into effects each frame: the police effect, slow motion
 * with radial blur on long fast jumps, and water or dirt effects above speed 10.
 */
using UnityEngine;

public class FX_MANAGMENT : MonoBehaviour {

	public GameObject CAMERA, DIRT_FX,RAIN_FX, POLICE_FX;
	public static bool POLICE_ALERT, POLICE_NEAR, IN_WATER2, IN_WATER, IN_SAND, IN_DIRT, IN_AIR, IN_DRIFT, IN_SPEED;
	float in_air_time;
	// Use this for initialization
	void Start () {
		POLICE_NEAR =false;
		POLICE_FX.SetActive(false);
		IN_WATER2= false;
		IN_WATER= false;
		IN_SAND= false;
		IN_DIRT= false;
		IN_AIR= false;
		IN_DRIFT= false;
		IN_SPEED= false;
	}
	
	// Update is called once per frame
	void Update () {
	
		if (POLICE_NEAR) {
			POLICE_FX.SetActive(true);
		} else {
			POLICE_FX.SetActive(false);
		}
		if (IN_AIR) {
			
			in_air_time= in_air_time+Time.deltaTime;
			// Needs more than 0.5 s airborne and speed above 20; setting the timer to 1 keeps it
			// past the threshold.
			if (in_air_time > 0.5f && RCC_CarControllerV3.SPEED_ > 20) {
				// A timeScale of zero is left untouched.
				if(Time.timeScale>0){
					Time.timeScale= 0.6f;
				}
				CAMERA.GetComponent<CameraFilterPack_Blur_Radial_Fast>().enabled=true;
				in_air_time=1f;
			}
			
		} else {
			// Runs on the first grounded frame after a flight, because the timer is zeroed here.
			if(in_air_time>0f){
				if(Time.timeScale>0){
					Time.timeScale=1.2f;
				}
				in_air_time=0;
				CAMERA.GetComponent<CameraFilterPack_Blur_Radial_Fast>().enabled=false;
			}
			
		}

		if (RCC_CarControllerV3.SPEED_ >10) {
			if (IN_WATER || IN_WATER2)
				RAIN_FX.SetActive(true);
			if (IN_DIRT) {
				DIRT_FX.SetActive(true);
			}
		}
	}
}
