/*
 * Sets the car body material's reflection cubemap from the loaded scene index and the night flag,
 * then sets up headlights differently for AI and player cars. In scene 2, and on AI cars, the
 * script disables itself in Start. So only a player car outside scene 2 runs Update, which toggles
 * smoke objects by GAME_MANAGMENT.CAR in free ride and copies the static HEAD_LIGHT flag onto the
 * light objects.
 */
using UnityEngine;


public class HEADLIGHT_CONTROL : MonoBehaviour {

	/// <summary>
	/// Static, so one value is shared by every instance, and any code can switch the lights.
	/// </summary>
	public static bool HEAD_LIGHT;
	public GameObject HEAD_LIGHT_OBJ;
	public GameObject HEAD_LIGHT_OBJ_PROJECTOR;
	public Material LIGHT_PROJECTOR_MATERIAL;

	public GameObject LIGHT_SMOKE;
	public GameObject HARD_SMOKE;

	public Material CAR_MAT;//material

	public Cubemap CUBEMAP_GARAGE;//Cubemap для сцены garage
	public Cubemap CUBEMAP_SUMMER;//Cubemap для сцены summer
	public Cubemap CUBEMAP_SUMMER_NIGHT;//Cubemap для сцены summer_night
	public Cubemap CUBEMAP_DESERT;//Cubemap для сцены desert
	public Cubemap CUBEMAP_DESERT_NIGHT;//Cubemap для сцены desert_night
	public Cubemap CUBEMAP_SNOW;//Cubemap для сцены snow
	public Cubemap CUBEMAP_SNOW_NIGHT;//Cubemap для сцены show_night


	// Use this for initialization
	void Start () {
		
		// Reset to 1 before the scene-2 return; 1 falls in neither smoke band in Update.
		GAME_MANAGMENT.CAR = 1f;
		if (Application.loadedLevel == 2) {
			CAR_MAT.SetTexture("_Cube", CUBEMAP_GARAGE);
			enabled = false;
			return;
		}
		if (Application.loadedLevel == 3) {
			if(!GAME_MANAGMENT.NIGHT) CAR_MAT.SetTexture("_Cube", CUBEMAP_SUMMER);
			else CAR_MAT.SetTexture("_Cube", CUBEMAP_SUMMER_NIGHT);
		}
		
		if (Application.loadedLevel == 4) {
			if(!GAME_MANAGMENT.NIGHT) CAR_MAT.SetTexture("_Cube", CUBEMAP_SNOW);
			else CAR_MAT.SetTexture("_Cube", CUBEMAP_SNOW_NIGHT);
		}
		
		if (Application.loadedLevel == 5) {
			if(!GAME_MANAGMENT.NIGHT) CAR_MAT.SetTexture("_Cube", CUBEMAP_DESERT);
			else CAR_MAT.SetTexture("_Cube", CUBEMAP_DESERT_NIGHT);
		}
		if(gameObject.GetComponent<RCC_AICarController> ()){
			if(GAME_MANAGMENT.NIGHT){
				LIGHT_PROJECTOR_MATERIAL.SetColor("_Color", new Color
				                                  (0.3f,0.3f,0.3f,0.3f));
				HEAD_LIGHT_OBJ.SetActive(true);
			}
			HEAD_LIGHT_OBJ_PROJECTOR.SetActive(false);
			enabled = false;
		} else {
			// Only these three time strings turn the lights on, and nothing here turns them off,
			// so a day start keeps whatever HEAD_LIGHT already held.
			if(GAME_MANAGMENT.CURRENT_TIME == "CLEAR_NIGHT" || GAME_MANAGMENT.CURRENT_TIME == "CLOUD_LOW_NIGHT" || GAME_MANAGMENT.CURRENT_TIME == "CLOUD_HIGH_NIGHT") HEAD_LIGHT = true;
			if(Application.loadedLevel == 2) {
				HEAD_LIGHT = false;
				HEAD_LIGHT_OBJ.SetActive(false);
				HEAD_LIGHT_OBJ_PROJECTOR.SetActive(false);
			}

		}
	}
	
	// Update is called once per frame
	void Update () {
		if(gameObject.GetComponent<RCC_AICarController> ()){
			HEAD_LIGHT_OBJ_PROJECTOR.SetActive(false);
		}
		if (MENU_MANAGER.FREE_MODE_RIDE) {
			// Bands by example: 0.3 shows light smoke only; 0.1 hides light smoke and shows hard
			// smoke; exactly 0.2, or 0.5 and above, shows neither.
			if (GAME_MANAGMENT.CAR < 0.5f & GAME_MANAGMENT.CAR > 0.2f) {
				LIGHT_SMOKE.SetActive (true);
			} else {
				LIGHT_SMOKE.SetActive (false);
			}

			if (GAME_MANAGMENT.CAR < 0.2f) {
				LIGHT_SMOKE.SetActive (false);
				HARD_SMOKE.SetActive (true);
			} else {
				HARD_SMOKE.SetActive (false);
			}
		}

		if(HEAD_LIGHT){
			// The material is a shared asset, so this color reaches every renderer using it: grey
			// 0.4 by day, full white at night.
			if(!GAME_MANAGMENT.NIGHT) LIGHT_PROJECTOR_MATERIAL.SetColor("_Color", new Color
		                                                             (0.4f,0.4f,0.4f,1f));
			else LIGHT_PROJECTOR_MATERIAL.SetColor("_Color", new Color
			                                                            (1f,1f,1f,1f));
			HEAD_LIGHT_OBJ.SetActive(true);
			HEAD_LIGHT_OBJ_PROJECTOR.SetActive(true);
		} else {
			HEAD_LIGHT_OBJ.SetActive(false);
			HEAD_LIGHT_OBJ_PROJECTOR.SetActive(false);
		}
	}
}
