/*
 * Runs the driving HUD and free-ride systems for the player's car. It turns drift, airtime and
 * high-speed streaks into points and records, schedules timed drift, air and speed challenges and
 * a police chase challenge, and pays their rewards into PlayerPrefs money, XP and level. Update
 * drives everything each frame: after a two-second wait it finds the player car, runs the
 * free-ride challenge logic, and calls FUEL, DRIFT, AIR, SPEED and WATER in that order before it
 * handles speed-camera and pickup requests. Other code talks to it through public static flags
 * such as SPEED_CAM, FUEL_PICKUP, MONEY_PICKUP, GRAY_PICKUP and POLICE_EVENT. When damage, fuel or
 * water stops the car, a recovery panel appears, and the public _FOR_ADS and _FOR_MONEY methods
 * restore control, the money variants charging the cost shown on that panel.
 */
using UnityEngine;
using UnityEngine.UI;
using CnControls;

/// <summary>
/// Unity calls Start once before the first Update. The public GameObject, Image and Text fields are
/// used without null checks, so each must be assigned in the Inspector.
/// </summary>
public class EVENTS_MANAGMENT : MonoBehaviour {

	[Header("MAP OBJ")]
	public GameObject MAP_CAN;
	public GameObject MAP_JOY;
	public GameObject MAP_CAMERA;
	public GameObject MAP_ROAD;
	/// <summary>
	/// MAP is the open state that OPEN_MAP toggles. mapl mirrors it for Update's panning check. pe
	/// holds the terrain's heightmap pixel error, captured in Start so that closing the map can
	/// restore it.
	/// </summary>
	private bool MAP;
	private bool mapl;
	private float pe;

	[Header("EVENT_WATER OBJ")]

	[Header("EVENT_BENZ OBJ")]
	public Text BENZIN_TEXT;
	public Text WATER_TEXT;
	public Text POLICE_TEXT;
	public Text DAMAGE_TEXT;

	/// <summary>
	/// Recovery costs. Each is computed when its panel opens, in FUEL or WATER, and is later
	/// deducted by the matching _FOR_MONEY method. From level 2 up they rise by 200 per level over
	/// a base.
	/// </summary>
	private int BENZIN_TEXT_COST;
	private int WATER_TEXT_COST;
	private int POLICE_TEXT_COST;
	private int DAMAGE_TEXT_COST;


	[Header("REKLAMA OBJ")]
	public GameObject REKLAMA_UI;
	public Text REKLAMA_UI_SEC;
	private float TIMER_REKLAMA;
	private int TIMER_REKLAMA_SEC;

	[Header("FREE RIDE RECORD")]
	public GameObject NEWREC_UI;
	public Text NEWREC_TYPE;
	public Text NEWREC_SCORE;
	/// <summary>
	/// Seconds left to show the new-record banner. CHECK_REC sets it to 3, and Update hides the
	/// banner once it drops below 0.1.
	/// </summary>
	private float REC_TIME;

	[Header("SPEED CAMERA UI OBJ")]
	public GameObject SPEED_CAMS;
	public GameObject START_FREERIDE_UI;
	public GameObject EVENT_DRIFT_COMPLETE;
	public GameObject EVENT_AIR_COMPLETE;
	public GameObject EVENT_SPEED_COMPLETE;
	public GameObject EVENT_CHASE_COMPLETE;

	[Header("EVENT_1_DRIFT OBJ")]
	public GameObject EVENT_DRIFT_OBJ;
	public GameObject EVENT_AIR_OBJ;
	public GameObject EVENT_SPEED_OBJ;
	public GameObject EVENT_CHASE_OBJ;
	public Image EVENT_DRIFT_FILL;
	public Image EVENT_AIR_FILL;
	public Image EVENT_SPEED_FILL;
	public Image EVENT_CHASE_FILL;
	public Image EVENT_DRIFT_TIME;
	public Image EVENT_AIR_TIME;
	public Image EVENT_SPEED_TIME;
	public Text EVENT_DRIFT_TXT;
	public Text EVENT_AIR_TXT;
	public Text EVENT_SPEED_TXT;
	public Text EVENT_CHASE_TXT;

	[Header("SPEED CAMERA UI OBJ")]
	public GameObject SPEED_EFFECT;
	public GameObject SPEED_CAM_UI;
	public Image SPEED_CAM_UI_star_min;
	public Image SPEED_CAM_UI_star_med;
	public Image SPEED_CAM_UI_star_high;
	public Text SPEED_CAM_UI_min_TXT;
	public Text SPEED_CAM_UI_min_MED;
	public Text SPEED_CAM_UI_min_HIGH;
	/// <summary>
	/// Speed-camera data, assigned outside this class before SPEED_CAM is raised. The three
	/// thresholds are shown as text, CAM_SPD_REC enables the star panel, and CAM_SPD_ID is spliced
	/// into the RADAR_SPEED PlayerPrefs keys.
	/// </summary>
	public static int CAM_SPD_MIN;
	public static int CAM_SPD_MED;
	public static int CAM_SPD_HIGH;
	public static bool CAM_SPD_REC;
	public static int CAM_SPD_ID;

	[Header("MONEY PANEL OBJ")]
	public GameObject PANEL_UI;
	public Text PANEL_MONEY;
	public Text PANEL_DET;
	public Image PANEL_XP;
	public Text PANEL_LV;
	public GameObject BENZIN_UI;
	public GameObject DAMAGE_UI;
	public GameObject POLICE_UI;
	public GameObject WATER_UI;
	public GameObject canvas_LIGHT_BUTTON;

	/// <summary>
	/// Looked up once by Update after a two-second delay, or set again through FIND_CAR. FUEL,
	/// WATER and the recovery handlers all dereference it, so it must be set before they run.
	/// </summary>
	private GameObject PLAYER_CAR;

	[Header("WATER OBJ")]
	public GameObject WATER_FILL_OBJ;
	public Image WATER_DANGER_FILL_IMG;
	/// <summary>
	/// Water danger level. It climbs from 0 to 1 over four seconds in water, then is parked at 99
	/// once the car is lost so that the fill branch stops. grayfx_amount is the grayscale fade,
	/// from 0 to 1.
	/// </summary>
	private float water_fill;
	public CameraFilterPack_Color_GrayScale grayscale_Fx;
	private float grayfx_amount;


	[Header("EFFECT OBJ")]
	public GameObject IN_DRIFT;
	public GameObject IN_AIR;
	public GameObject IN_SPEED;
	public GameObject DRIFT_OBJ;
	public GameObject AIR_OBJ;
	public GameObject SPEED_OBJ;
	public Text DRIFT_TEXT;
	public Text AIR_TEXT;
	public Text SPEED_TEXT;
	public Text TIME_ADD_SEC_TXT;
	public GameObject DRIFT_TEXT_ALL;
	public GameObject AIR_TEXT_ALL;
	public GameObject SPEED_TEXT_ALL;
	/// <summary>
	/// Streak timers. Each _time_show value accumulates while its streak is active and gates the
	/// display. air_time, speed_time and drift_time only ever grow, so they feed session-long
	/// totals. drift_time_new is the current drift's counted time, and each _time_off value
	/// measures time since its streak ended.
	/// </summary>
	private float drift_time;
	private float drift_time_off;
	private float drift_time_new;
	private float drift_time_show;
	private float air_time;
	private float air_time_off;
	private float air_time_new;
	private float air_time_show;
	private float speed_time;
	private float speed_time_show;
	private float speed_time_new;
	private float speed_time_off;

	/// <summary>
	/// Totals shown after each streak ends. Each is recomputed from its ever-growing _time field
	/// rather than added to.
	/// </summary>
	public int DRIFT_SCORES;
	public int AIR_SCORES;
	public int SPEED_SCORES;
	private bool DRIFT_SCORE_ADD;
	private bool AIR_SCORE_ADD;
	private bool SPEED_SCORE_ADD;
	private int DRIFT_SCORE_CUR;
	private int AIR_SCORE_CUR;
	private int SPEED_SCORE_CUR;

	[Header("OTHER OBJ")]
	public GameObject FUEL_PICKUP_OBJ;
	public GameObject MONEY_PICKUP_OBJ;
	public Text MONEY_PICKUP_TXT;
	public GameObject TIME_PICKUP_OBJ;
	/// <summary>
	/// Seconds left for each pickup indicator. In the last half second the indicator slides off to
	/// the right, and the fuel timer also drives the gradual refill.
	/// </summary>
	private float fuel_pickup_timer;
	private float money_pickup_timer;
	private float time_pickup_timer;
	public Image FUEL_IMG;
	public Image CAR_IMG;
	public GameObject FUEL_LOW;

	/// <summary>
	/// SPEED_CAM, FUEL_PICKUP, MONEY_PICKUP, TIME_PICKUP, GRAY_PICKUP and GRAY_PICKUP2 are one-shot
	/// requests, each handled on the frame it is seen true and then cleared. The first three of the
	/// pickup flags are handled inside FUEL, which runs only once PLAYER_CAR is set.
	/// GENERATE_POLICE is only ever set here.
	/// </summary>
	public static bool SPEED_CAM;
	public static bool FUEL_PICKUP;
	public static bool MONEY_PICKUP;
	public static bool TIME_PICKUP;
	public static bool GRAY_PICKUP;
	public static bool GRAY_PICKUP2;
	public static bool GENERATE_POLICE;


	/// <summary>
	/// timer1 delays the player-car lookup by two seconds. panel_timer keeps the money panel
	/// highlighted and is reset to 7 on every payout or charge.
	/// </summary>
	private float timer1;
	private float panel_timer;

	public AudioClip MONEY_PICK;
	public AudioClip TIME_PICK;
	/// <summary>
	/// Seconds shown on the time-pickup banner. When it is 0 or less, the banner falls back to a
	/// fixed +3 text.
	/// </summary>
	public static int TIME_ADD_;

	/// <summary>
	/// spd_timer fades the speed-camera flash over 1.9 seconds, and st_timer keeps the star panel
	/// visible for 5 seconds.
	/// </summary>
	private float spd_timer;
	private float st_timer;

	/// <summary>
	/// Challenge scheduler. EVENT_TIMER rises by 1 every 15 seconds and starts a challenge at 4.99.
	/// IN_EVENT blocks a new challenge while any challenge runs.
	/// </summary>
	private float EVENT_TIMER;
	private int RND_EVENT;
	public static bool IN_EVENT;

	/// <summary>
	/// Challenge progress runs from 0 to 1, and passing 0.99 completes the challenge.
	/// </summary>
	private float EVENT_DRIFT_SCORE;
	private float EVENT_AIR_SCORE;
	private float EVENT_SPEED_SCORE;
	private float EVENT_CHASE_SCORE;

	/// <summary>
	/// Remaining challenge time runs from 1 to 0 and shrinks by 6 / reward per second, so a
	/// challenge lasts reward / 6 seconds: a 3000 reward gives 500 seconds.
	/// </summary>
	private float EVENT_DRIFT_TIME_;
	private float EVENT_AIR_TIME_;
	private float EVENT_SPEED_TIME_;

	/// <summary>
	/// Base reward, drawn as 500 × Random.Range(2, 10), which gives one of 1000, 1500 … 4500. It
	/// also sets the duration and how fast progress fills, and is multiplied by 1, 2 or 3 in scenes
	/// 3, 4 and 5.
	/// </summary>
	private int EVENT_DRIFT_NAGRAD_;
	private int EVENT_AIR_NAGRAD_;
	private int EVENT_SPEED_NAGRAD_;
	private int EVENT_CHASE_NAGRAD_;

	/// <summary>
	/// CMPT counts down the 4 seconds a completion banner stays visible. POLICE_EVENT requests a
	/// chase challenge.
	/// </summary>
	private float CMPT;
	public static bool POLICE_EVENT;


	/// <summary>
	/// Best stored score for each kind, loaded from PlayerPrefs in free ride and raised by
	/// CHECK_REC.
	/// </summary>
	private float AIR_REC;
	private float SPEED_REC;
	private float DRIFT_REC;

	/// <summary>
	/// Score of the most recently finished streak of each kind, which CHECK_REC compares against
	/// the records.
	/// </summary>
	private float AIR_;
	private float SPEED_;
	private float DRIFT_;



	/// <summary>
	/// Every static flag is reset here because statics outlive the scene. The terrain pixel error
	/// is captured before OPEN_MAP can change it.
	/// </summary>
	private void Start () {

		pe = Terrain.activeTerrain.heightmapPixelError;
		POLICE_EVENT = false;
		IN_EVENT = false;
		GENERATE_POLICE = false;
		SPEED_CAM = false;
		TIME_ADD_ = 0;
		DRIFT_SCORES = 0;
		AIR_SCORES = 0;
		SPEED_SCORES = 0;
		GRAY_PICKUP2 = false;
		GRAY_PICKUP = false;
		FUEL_PICKUP = false;
		MONEY_PICKUP = false;
		TIME_PICKUP = false; 
		water_fill = 0;
		grayscale_Fx.enabled = false;
		grayfx_amount = 0;
		// In free ride the bars show GAME_MANAGMENT's stored CAR and FUEL values. They start green
		// until FUEL recolours them on a frame whose count is divisible by 100.
		if(MENU_MANAGER.FREE_MODE_RIDE){
			FUEL_IMG.fillAmount = GAME_MANAGMENT.FUEL;
			CAR_IMG.fillAmount = GAME_MANAGMENT.CAR;
		
			CAR_IMG.color = new Color(0, 1, 0, 0.8f);
			FUEL_IMG.color = new Color(0, 1, 0, 0.8f);

			// A negative start value delays the first challenge beyond the usual 75 seconds. From
			// -5, the timer needs (4.99 + 5) × 15 ≈ 150 seconds to reach 4.99.
			EVENT_TIMER = Random.Range(-3,-10);
		}

		// Headlights start on at night. The light button's normal colour is translucent green when
		// the lights are on and translucent white when they are off, matching LIGHTS.
		if (GAME_MANAGMENT.NIGHT) {
			HEADLIGHT_CONTROL.HEAD_LIGHT = true;
			Button bt1 = canvas_LIGHT_BUTTON.GetComponent<Button>();
			ColorBlock cb = bt1.colors;
			
			cb.normalColor = new Color(0, 1, 0, 0.4f);
			
			bt1.colors = cb;
		} else {
			HEADLIGHT_CONTROL.HEAD_LIGHT = false;
			Button bt = canvas_LIGHT_BUTTON.GetComponent<Button>();
			ColorBlock cb = bt.colors;
			
			cb.normalColor = new Color(1, 1, 1, 0.4f);
			
			bt.colors = cb;
		}





	
		if(MENU_MANAGER.FREE_MODE_RIDE){
			// In multiplayer free ride, clearing MENU_MANAGER.EVENTS_ switches challenges off,
			// because Update checks it before any challenge logic.
			if(MENU_MANAGER.MULTIPLAYER_MODE){
				MENU_MANAGER.EVENTS_ = false;}
			// Missing PlayerPrefs keys read as 0, so a fresh save starts with zero records, money
			// and level.
			AIR_REC = PlayerPrefs.GetFloat ("AIR_REC");
			SPEED_REC = PlayerPrefs.GetFloat ("SPEED_REC");
			DRIFT_REC = PlayerPrefs.GetFloat ("DRIFT_REC");
			// LANGUAGE 0 selects the non-English labels, and every other value uses English.
			if(MENU_MANAGER.LANGUAGE == 0){	
				PANEL_DET.text = PlayerPrefs.GetInt("GRAY_DET") + " ДЕТ";
				PANEL_MONEY.text = PlayerPrefs.GetInt("MONEY") + " $";
				PANEL_XP.fillAmount = PlayerPrefs.GetFloat("XP_LEVEL");
				PANEL_LV.text = PlayerPrefs.GetInt("LEVEL") + " ур";
			}else{
				PANEL_DET.text = PlayerPrefs.GetInt("GRAY_DET") + " DET";
				PANEL_MONEY.text = PlayerPrefs.GetInt("MONEY") + " $";
				PANEL_XP.fillAmount = PlayerPrefs.GetFloat("XP_LEVEL");
				PANEL_LV.text = PlayerPrefs.GetInt("LEVEL") + " lv";
			}
		}
	}

	/// <summary>
	/// Compares the last streak of each kind with its stored record. When the streak is higher, it
	/// reports the score to Social, stores and saves it, and shows the banner for 3 seconds. It is
	/// called every frame once a streak's off-timer passes 0.99, but the record then equals the
	/// score, so each score is reported only once. If several kinds beat their records together,
	/// the banner shows the last kind checked, drift.
	/// </summary>
	void CHECK_REC(){
		if(MENU_MANAGER.FREE_MODE_RIDE){
			// A score must exceed 9 to count: a 9-point airtime never becomes a record. Reading
			// the stored value back makes AIR_REC match what PlayerPrefs holds. The Social
			// callback's result is ignored.
			if(AIR_ > AIR_REC & AIR_ > 9){
				Social.ReportScore((int)AIR_, "LEADERBOARD_ID_AIR", (bool success) => {});
				if(MENU_MANAGER.LANGUAGE == 0){
					NEWREC_SCORE.text = "" + AIR_ + " очков";
					NEWREC_TYPE.text = "ВОЗДУХ";
				}else{
					NEWREC_SCORE.text = "" + AIR_ + " points";
					NEWREC_TYPE.text = "AIR";
				}
				PlayerPrefs.SetFloat ("AIR_REC", AIR_);
				AIR_REC = PlayerPrefs.GetFloat ("AIR_REC");
				PlayerPrefs.Save ();
				NEWREC_UI.SetActive(true);
				REC_TIME = 3;
			}
			if(SPEED_ > SPEED_REC & SPEED_ > 9){
				Social.ReportScore((int)SPEED_, "LEADERBOARD_ID_SPEED", (bool success) => {});

				if(MENU_MANAGER.LANGUAGE == 0){
					NEWREC_SCORE.text = "" + SPEED_ + " очков";
					NEWREC_TYPE.text = "СКОРОСТЬ";
				}else{
					NEWREC_SCORE.text = "" + SPEED_ + " points";
					NEWREC_TYPE.text = "SPEED";
				}
				PlayerPrefs.SetFloat ("SPEED_REC", SPEED_);
				SPEED_REC = PlayerPrefs.GetFloat ("SPEED_REC");
				PlayerPrefs.Save ();
				NEWREC_UI.SetActive(true);
				REC_TIME = 3;
			}
			if(DRIFT_ > DRIFT_REC & DRIFT_ > 9){
				Social.ReportScore((int)DRIFT_, "LEADERBOARD_ID_DRIFT", (bool success) => {});

				if(MENU_MANAGER.LANGUAGE == 0){
					NEWREC_SCORE.text = "" + DRIFT_ + " очков";
					NEWREC_TYPE.text = "ДРИФТ";
				}else{
					NEWREC_SCORE.text = "" + DRIFT_ + " points";
					NEWREC_TYPE.text = "DRIFT";
				}
				PlayerPrefs.SetFloat ("DRIFT_REC", DRIFT_);
				DRIFT_REC = PlayerPrefs.GetFloat ("DRIFT_REC");
				PlayerPrefs.Save ();
				NEWREC_UI.SetActive(true);
				REC_TIME = 3;
			}
		}
	}

	/// <summary>
	/// Toggles a top-down map. Opening nearly pauses the game with timeScale 0.001, mutes audio and
	/// lowers the terrain pixel error to 2. Closing reverses each step and sets timeScale to 1.2,
	/// not 1. Outside free ride MAP never becomes true, so every call runs the closing branch.
	/// </summary>
	public void OPEN_MAP(){
		if(MENU_MANAGER.FREE_MODE_RIDE){
			MAP = !MAP;
		}
		if(MAP){
			MAP_CAN.SetActive(false);
			mapl = true;
			// The map camera is placed 400 units up, directly above the main camera's x and z.
			MAP_CAMERA.transform.position = new Vector3(Camera.main.transform.position.x, 400, Camera.main.transform.position.z);
			MAP_JOY.SetActive(true);
			Time.timeScale = 0.001f;
			Terrain.activeTerrain.heightmapPixelError = 2;
			AudioListener.volume = 0;
			MAP_CAMERA.SetActive(true);
			MAP_ROAD.SetActive(false);
		}else if(!MAP){
			MAP_CAMERA.transform.position = new Vector3(Camera.main.transform.position.x, 400, Camera.main.transform.position.z);
			MAP_CAN.SetActive(true);
			mapl = false;
			MAP_JOY.SetActive(false);
			Time.timeScale = 1.2f;
			MAP_ROAD.SetActive(true);
			Time.timeScale = 1.2f;
			AudioListener.volume = 1;
			Terrain.activeTerrain.heightmapPixelError = pe;
			MAP_CAMERA.SetActive(false);
		
		}
	}

	/// <summary>
	/// Lets other code refresh PLAYER_CAR from MULTIPLAYER.CAR at any time, since Update looks it
	/// up only once.
	/// </summary>
	public void FIND_CAR(){
		PLAYER_CAR = MULTIPLAYER.CAR;
	}

	/// <summary>
	/// Runs in a fixed order each frame: map panning, the light key and the record banner come
	/// first. Next are the car lookup and, once a car exists, the challenge block and the five
	/// system methods. Speed-camera, panel-timer and grey-part pickup handling come last. A failed
	/// challenge returns early, which skips everything after it for that frame.
	/// </summary>
	private void Update () {

		// Panning moves 5 units per frame along the map camera's own axes and is not scaled by
		// deltaTime, so it still works while timeScale is 0.001. The height is pinned to 400
		// first.
		if(mapl == true & Time.timeScale < 0.1f){
			MAP_CAMERA.transform.position = new Vector3(MAP_CAMERA.transform.position.x, 400, MAP_CAMERA.transform.position.z);
			if(	SimpleJoystick.GetSimpleJoystick ("JOY").VerticalAxis > 0f){
				MAP_CAMERA.transform.Translate(Vector3.up * 5);
			}
			if(	SimpleJoystick.GetSimpleJoystick ("JOY").VerticalAxis < 0f){
				MAP_CAMERA.transform.Translate(Vector3.down * 5);
			}
			if(	SimpleJoystick.GetSimpleJoystick ("JOY").HorizontalAxis < 0f){
				MAP_CAMERA.transform.Translate(Vector3.left * 5);
			}
			if(	SimpleJoystick.GetSimpleJoystick ("JOY").HorizontalAxis > 0f){
				MAP_CAMERA.transform.Translate(Vector3.right * 5);
			}
		}


		// The CHANGE_LIGHT input button does the same as the on-screen light button.
		if (Input.GetButtonDown ("CHANGE_LIGHT")) {
			LIGHTS();
		}
		if (REC_TIME > 0) {
			REC_TIME -= Time.deltaTime;
			if(REC_TIME < 0.1f){
				NEWREC_UI.SetActive(false);
				REC_TIME = 0;
			}
		}
		// For the first two seconds only the timer advances. At 1.9 seconds the car is looked up
		// once and timer1 is pinned at 2, so later frames go straight to the car branch. If the
		// lookup finds nothing, PLAYER_CAR stays null and that branch does not run.
		if (timer1 < 2) {
			timer1 += Time.deltaTime;
			if(timer1 > 1.9f){
				if(MENU_MANAGER.MULTIPLAYER_MODE){
					PLAYER_CAR = MULTIPLAYER.CAR;
				}else{
					PLAYER_CAR = GameObject.FindGameObjectWithTag ("Player");}
				timer1 = 2;
			}

		} else if (PLAYER_CAR != null) {
			if(MENU_MANAGER.FREE_MODE_RIDE == true){
				PANEL_UI.SetActive (true);
				// In free ride, while panel_timer is below 2, the money and level text are forced
				// white, so a payout's green highlight lasts about 5 of its 7 seconds.
				if (panel_timer < 2) {
					PANEL_MONEY.color = new Color (1, 1, 1, 1);
					PANEL_LV.color = new Color (1, 1, 1, 1);
				}
			}

			if (MENU_MANAGER.FREE_MODE_RIDE == true & MENU_MANAGER.EVENTS_ == true) {
				// Hides every completion banner once the 4-second CMPT countdown ends.
				if (CMPT > 0) {
					CMPT -= Time.deltaTime;
					if (CMPT < 0.1f) {
						CMPT = 0;
						EVENT_DRIFT_COMPLETE.SetActive (false);
						EVENT_AIR_COMPLETE.SetActive (false);
						EVENT_SPEED_COMPLETE.SetActive (false);
						EVENT_CHASE_COMPLETE.SetActive (false);
					}
				}
				// Each timed challenge runs only while its object is active and time remains.
				// Every frame it checks completion first, then car or fuel failure, then timeout.
				if (EVENT_DRIFT_OBJ.activeInHierarchy == true & EVENT_DRIFT_TIME_ > 0) {
					// With a reward of 2000 this removes 0.003 per second, so the time bar empties
					// in about 333 seconds.
					EVENT_DRIFT_TIME_ -= Time.deltaTime / EVENT_DRIFT_NAGRAD_ * 6;
					EVENT_DRIFT_TIME.fillAmount = EVENT_DRIFT_TIME_;
					if (EVENT_DRIFT_SCORE < 1) {
						EVENT_DRIFT_FILL.fillAmount = EVENT_DRIFT_SCORE;
					}
					// Completion pays the reward scaled by scene, adds 0.25 XP and clears the
					// challenge state. EVENT_TIMER restarts negative, so the next challenge is
					// further off.
					if (EVENT_DRIFT_SCORE > 0.99f) {
						Social.ReportProgress("ACHIEVEMENT_ID_DRIFT_EVENT", 100.0f, (bool success) => {});

						EVENT_DRIFT_COMPLETE.SetActive(true);
						CMPT = 4;

						PANEL_UI.SetActive (true);
						panel_timer = 7;
						// Scenes 3, 4 and 5 pay 1×, 2× and 3× the base, and any other scene adds
						// no money while the rest of the completion still runs. For example, a
						// base of 1500 in scene 4 adds 3000.
						if (Application.loadedLevel == 3) {
							PlayerPrefs.SetInt ("MONEY", PlayerPrefs.GetInt ("MONEY") + EVENT_DRIFT_NAGRAD_);
						}
						if (Application.loadedLevel == 4) {
							PlayerPrefs.SetInt ("MONEY", PlayerPrefs.GetInt ("MONEY") + EVENT_DRIFT_NAGRAD_ * 2);
						}
						if (Application.loadedLevel == 5) {
							PlayerPrefs.SetInt ("MONEY", PlayerPrefs.GetInt ("MONEY") + EVENT_DRIFT_NAGRAD_ * 3);
						}

						PANEL_MONEY.color = new Color (0, 1, 0, 1);
						PANEL_MONEY.text = "" + PlayerPrefs.GetInt ("MONEY") + " $";
						// Four completions add 1.0 XP, which passes 0.99, raises LEVEL by one and
						// resets XP to 0. In this drift branch the level rises only while it is
						// below 100.
						PlayerPrefs.SetFloat ("XP_LEVEL", PlayerPrefs.GetFloat ("XP_LEVEL") + 0.25f);
						if (PlayerPrefs.GetFloat ("XP_LEVEL") > 0.99f & PlayerPrefs.GetInt ("LEVEL") < 100) {
							PlayerPrefs.SetInt ("LEVEL", PlayerPrefs.GetInt ("LEVEL") + 1);
							PlayerPrefs.SetFloat ("XP_LEVEL", 0);
						}
						PANEL_XP.fillAmount = PlayerPrefs.GetFloat ("XP_LEVEL");
						if (MENU_MANAGER.LANGUAGE == 0) {
							PANEL_LV.text = "" + PlayerPrefs.GetInt ("LEVEL") + " ур";
						} else {
							PANEL_LV.text = "" + PlayerPrefs.GetInt ("LEVEL") + " lv";
						}
						PlayerPrefs.Save ();

						// Random.Range(0, 3) gives 0, 1 or 2, so TIMER_REKLAMA_SEC is set to 5 one
						// time in three.
						int rs = Random.Range (0, 3);
						if (rs == 1) {
							TIMER_REKLAMA_SEC = 5;
						}

						IN_EVENT = false;
						EVENT_DRIFT_SCORE = 0;
						EVENT_DRIFT_NAGRAD_ = 0;
						EVENT_DRIFT_TIME_ = 0;
						EVENT_TIMER = Random.Range (-5, -15);
						SPEED_CAMS.SetActive (true);
						EVENT_DRIFT_OBJ.SetActive (false);
					}
					// A wrecked car or an empty tank cancels the challenge without a reward, and
					// return then skips the rest of Update for this frame.
					if (GAME_MANAGMENT.CAR < 0.01f | GAME_MANAGMENT.FUEL < 0.01f) {
						IN_EVENT = false;
						EVENT_DRIFT_SCORE = 0;
						EVENT_DRIFT_TIME_ = 0;
						EVENT_TIMER = Random.Range (-5, -15);
						SPEED_CAMS.SetActive (true);
						EVENT_DRIFT_OBJ.SetActive (false);
						return;
					}
					// Running out of time ends the challenge the same way.
					if (EVENT_DRIFT_TIME_ < 0.01f) {
						IN_EVENT = false;
						EVENT_DRIFT_SCORE = 0;
						EVENT_DRIFT_TIME_ = 0;
						EVENT_TIMER = Random.Range (-5, -15);
						SPEED_CAMS.SetActive (true);
						EVENT_DRIFT_OBJ.SetActive (false);
						return;
					}
				}

				// Air challenge: the same flow as drift, with progress fed by AIR.
				if (EVENT_AIR_OBJ.activeInHierarchy == true & EVENT_AIR_TIME_ > 0) {
					EVENT_AIR_TIME_ -= Time.deltaTime / EVENT_AIR_NAGRAD_ * 6;
					EVENT_AIR_TIME.fillAmount = EVENT_AIR_TIME_;
					if (EVENT_AIR_SCORE < 1) {
						EVENT_AIR_FILL.fillAmount = EVENT_AIR_SCORE;
					}
					if (EVENT_AIR_SCORE > 0.99f) {
						Social.ReportProgress("ACHIEVEMENT_ID_AIR_EVENT", 100.0f, (bool success) => {});

						EVENT_AIR_COMPLETE.SetActive(true);
						CMPT = 4;
						
						PANEL_UI.SetActive (true);
						panel_timer = 7;
						if (Application.loadedLevel == 3) {
							PlayerPrefs.SetInt ("MONEY", PlayerPrefs.GetInt ("MONEY") + EVENT_AIR_NAGRAD_);
						}
						if (Application.loadedLevel == 4) {
							PlayerPrefs.SetInt ("MONEY", PlayerPrefs.GetInt ("MONEY") + EVENT_AIR_NAGRAD_ * 2);
						}
						if (Application.loadedLevel == 5) {
							PlayerPrefs.SetInt ("MONEY", PlayerPrefs.GetInt ("MONEY") + EVENT_AIR_NAGRAD_ * 3);
						}

						PANEL_MONEY.color = new Color (0, 1, 0, 1);
						PANEL_MONEY.text = "" + PlayerPrefs.GetInt ("MONEY") + " $";
						PlayerPrefs.SetFloat ("XP_LEVEL", PlayerPrefs.GetFloat ("XP_LEVEL") + 0.25f);
						if (PlayerPrefs.GetFloat ("XP_LEVEL") > 0.99f) {
							PlayerPrefs.SetInt ("LEVEL", PlayerPrefs.GetInt ("LEVEL") + 1);
							PlayerPrefs.SetFloat ("XP_LEVEL", 0);
						}
						PANEL_XP.fillAmount = PlayerPrefs.GetFloat ("XP_LEVEL");
						if (MENU_MANAGER.LANGUAGE == 0) {
							PANEL_LV.text = "" + PlayerPrefs.GetInt ("LEVEL") + " ур";
						} else {
							PANEL_LV.text = "" + PlayerPrefs.GetInt ("LEVEL") + " lv";
						}
						PlayerPrefs.Save ();

						int rs = Random.Range (0, 3);
						if (rs == 1) {
							TIMER_REKLAMA_SEC = 5;
						}
						
						IN_EVENT = false;
						EVENT_AIR_SCORE = 0;
						EVENT_AIR_NAGRAD_ = 0;
						EVENT_AIR_TIME_ = 0;
						EVENT_TIMER = Random.Range (-5, -15);
						SPEED_CAMS.SetActive (true);
						EVENT_AIR_OBJ.SetActive (false);
					}
					if (GAME_MANAGMENT.CAR < 0.01f | GAME_MANAGMENT.FUEL < 0.01f) {
						IN_EVENT = false;
						EVENT_AIR_SCORE = 0;
						EVENT_AIR_TIME_ = 0;
						EVENT_TIMER = Random.Range (-5, -15);
						SPEED_CAMS.SetActive (true);
						EVENT_AIR_OBJ.SetActive (false);
						return;
					}
					if (EVENT_AIR_TIME_ < 0.01f) {
						IN_EVENT = false;
						EVENT_AIR_SCORE = 0;
						EVENT_AIR_TIME_ = 0;
						EVENT_TIMER = Random.Range (-5, -15);
						SPEED_CAMS.SetActive (true);
						EVENT_AIR_OBJ.SetActive (false);
						return;
					}
				}

				// Speed challenge: the same flow, with progress fed by SPEED.
				if (EVENT_SPEED_OBJ.activeInHierarchy == true & EVENT_SPEED_TIME_ > 0) {
					EVENT_SPEED_TIME_ -= Time.deltaTime / EVENT_SPEED_NAGRAD_ * 6;
					EVENT_SPEED_TIME.fillAmount = EVENT_SPEED_TIME_;
					if (EVENT_SPEED_SCORE < 1) {
						EVENT_SPEED_FILL.fillAmount = EVENT_SPEED_SCORE;
					}
					if (EVENT_SPEED_SCORE > 0.99f) {
						Social.ReportProgress("ACHIEVEMENT_ID_SPEED_EVENT", 100.0f, (bool success) => {});

						EVENT_SPEED_COMPLETE.SetActive(true);
						CMPT = 4;
						
						PANEL_UI.SetActive (true);
						panel_timer = 7;
						if (Application.loadedLevel == 3) {
							PlayerPrefs.SetInt ("MONEY", PlayerPrefs.GetInt ("MONEY") + EVENT_SPEED_NAGRAD_);
						}
						if (Application.loadedLevel == 4) {
							PlayerPrefs.SetInt ("MONEY", PlayerPrefs.GetInt ("MONEY") + EVENT_SPEED_NAGRAD_ * 2);
						}
						if (Application.loadedLevel == 5) {
							PlayerPrefs.SetInt ("MONEY", PlayerPrefs.GetInt ("MONEY") + EVENT_SPEED_NAGRAD_ * 3);
						}

						PANEL_MONEY.color = new Color (0, 1, 0, 1);
						PANEL_MONEY.text = "" + PlayerPrefs.GetInt ("MONEY") + " $";
						PlayerPrefs.SetFloat ("XP_LEVEL", PlayerPrefs.GetFloat ("XP_LEVEL") + 0.25f);
						if (PlayerPrefs.GetFloat ("XP_LEVEL") > 0.99f) {
							PlayerPrefs.SetInt ("LEVEL", PlayerPrefs.GetInt ("LEVEL") + 1);
							PlayerPrefs.SetFloat ("XP_LEVEL", 0);
						}
						PANEL_XP.fillAmount = PlayerPrefs.GetFloat ("XP_LEVEL");
						if (MENU_MANAGER.LANGUAGE == 0) {
							PANEL_LV.text = "" + PlayerPrefs.GetInt ("LEVEL") + " ур";
						} else {
							PANEL_LV.text = "" + PlayerPrefs.GetInt ("LEVEL") + " lv";
						}
						PlayerPrefs.Save ();

						// Range(0, 4) makes this one chance in four instead of one in three.
						int rs = Random.Range (0, 4);
						if (rs == 1) {
							TIMER_REKLAMA_SEC = 5;
						}
						
						IN_EVENT = false;
						EVENT_SPEED_SCORE = 0;
						EVENT_SPEED_NAGRAD_ = 0;
						EVENT_SPEED_TIME_ = 0;
						EVENT_TIMER = Random.Range (-5, -15);
						SPEED_CAMS.SetActive (true);
						EVENT_SPEED_OBJ.SetActive (false);
					}
					if (GAME_MANAGMENT.CAR < 0.01f | GAME_MANAGMENT.FUEL < 0.01f) {
						IN_EVENT = false;
						EVENT_SPEED_SCORE = 0;
						EVENT_SPEED_TIME_ = 0;
						EVENT_TIMER = Random.Range (-5, -15);
						SPEED_CAMS.SetActive (true);
						EVENT_SPEED_OBJ.SetActive (false);
						return;
					}
					if (EVENT_SPEED_TIME_ < 0.01f) {
						IN_EVENT = false;
						EVENT_SPEED_SCORE = 0;
						EVENT_SPEED_TIME_ = 0;
						EVENT_TIMER = Random.Range (-5, -15);
						SPEED_CAMS.SetActive (true);
						EVENT_SPEED_OBJ.SetActive (false);
						return;
					}
				}
				// The chase has no time bar; instead progress grows with time at reward / 240000
				// per second. A 2000 reward completes after 120 seconds, and higher rewards finish
				// faster.
				if (EVENT_CHASE_OBJ.activeInHierarchy ==true){
					if(EVENT_CHASE_SCORE < 1){
						EVENT_CHASE_FILL.fillAmount = EVENT_CHASE_SCORE;
						EVENT_CHASE_SCORE += Time.deltaTime / 60 * EVENT_CHASE_NAGRAD_ / 4000;
					}
					if (EVENT_CHASE_SCORE > 0.99f) {
						Social.ReportProgress("ACHIEVEMENT_ID_CHASE_EVENT", 100.0f, (bool success) => {});

						EVENT_CHASE_COMPLETE.SetActive(true);
						CMPT = 4;
						
						PANEL_UI.SetActive (true);
						panel_timer = 7;
						if (Application.loadedLevel == 3) {
							PlayerPrefs.SetInt ("MONEY", PlayerPrefs.GetInt ("MONEY") + EVENT_CHASE_NAGRAD_);
						}
						if (Application.loadedLevel == 4) {
							PlayerPrefs.SetInt ("MONEY", PlayerPrefs.GetInt ("MONEY") + EVENT_CHASE_NAGRAD_ * 2);
						}
						if (Application.loadedLevel == 5) {
							PlayerPrefs.SetInt ("MONEY", PlayerPrefs.GetInt ("MONEY") + EVENT_CHASE_NAGRAD_ * 3);
						}

						PANEL_MONEY.color = new Color (0, 1, 0, 1);
						PANEL_MONEY.text = "" + PlayerPrefs.GetInt ("MONEY") + " $";
						PlayerPrefs.SetFloat ("XP_LEVEL", PlayerPrefs.GetFloat ("XP_LEVEL") + 0.25f);
						if (PlayerPrefs.GetFloat ("XP_LEVEL") > 0.99f) {
							PlayerPrefs.SetInt ("LEVEL", PlayerPrefs.GetInt ("LEVEL") + 1);
							PlayerPrefs.SetFloat ("XP_LEVEL", 0);
						}
						PANEL_XP.fillAmount = PlayerPrefs.GetFloat ("XP_LEVEL");
						if (MENU_MANAGER.LANGUAGE == 0) {
							PANEL_LV.text = "" + PlayerPrefs.GetInt ("LEVEL") + " ур";
						} else {
							PANEL_LV.text = "" + PlayerPrefs.GetInt ("LEVEL") + " lv";
						}
						PlayerPrefs.Save ();

						int rs = Random.Range (0, 3);
						if (rs == 1) {
							TIMER_REKLAMA_SEC = 5;
						}
						
						IN_EVENT = false;
						EVENT_CHASE_SCORE = 0;
						EVENT_CHASE_NAGRAD_ = 0;
						EVENT_TIMER = Random.Range (-5, -15);
						SPEED_CAMS.SetActive (true);
						EVENT_CHASE_OBJ.SetActive (false);
					}
					// The chase fails when the police alert ends, or when the car is wrecked, out
					// of fuel or sunk, which is when WATER_UI is showing.
					if(FX_MANAGMENT.POLICE_ALERT == false){
						IN_EVENT = false;
						EVENT_CHASE_SCORE = 0;
						
						EVENT_TIMER = Random.Range (-5, -15);
						SPEED_CAMS.SetActive (true);
						EVENT_CHASE_OBJ.SetActive (false);
						return;
					}
					if (GAME_MANAGMENT.CAR < 0.01f | GAME_MANAGMENT.FUEL < 0.01f | WATER_UI.activeInHierarchy == true) {
						IN_EVENT = false;
						EVENT_CHASE_SCORE = 0;
						
						EVENT_TIMER = Random.Range (-5, -15);
						SPEED_CAMS.SetActive (true);
						EVENT_CHASE_OBJ.SetActive (false);
						return;
					}
				}

				// A requested chase starts only when no other challenge is running, and the
				// request is then cleared. EVENT_TIMER resets to 0.
				if (POLICE_EVENT == true & IN_EVENT == false) {
					EVENT_TIMER = 0;
					IN_EVENT = true;
					EVENT_CHASE_SCORE = 0;
					EVENT_CHASE_FILL.fillAmount = EVENT_DRIFT_SCORE;
					EVENT_CHASE_NAGRAD_ = Random.Range(2, 10)*500;
					if (Application.loadedLevel == 3) {
						EVENT_CHASE_TXT.text = "" + EVENT_CHASE_NAGRAD_ + " $";
					}
					if (Application.loadedLevel == 4) {
						EVENT_CHASE_TXT.text = "" + EVENT_CHASE_NAGRAD_ * 2 + " $";
					}
					if (Application.loadedLevel == 5) {
						EVENT_CHASE_TXT.text = "" + EVENT_CHASE_NAGRAD_ * 3 + " $";
					}
					EVENT_CHASE_OBJ.SetActive(true);
					SPEED_CAMS.SetActive (false);
					POLICE_EVENT = false;
				}

				// Random challenges are scheduled only while idle, with the start panel hidden and
				// no police activity. From 0, the timer takes 4.99 × 15 ≈ 75 seconds.
				if (EVENT_TIMER < 5 & IN_EVENT == false & START_FREERIDE_UI.activeInHierarchy == false
				    & FX_MANAGMENT.POLICE_ALERT == false & POLICE_EVENT == false) {
					EVENT_TIMER += Time.deltaTime / 15;
					if (EVENT_TIMER > 4.99f) {
						EVENT_TIMER = 0;
						// Range(0, 3) picks drift, air or speed; the chase never starts from here.
						RND_EVENT = Random.Range (0, 3);
						if (RND_EVENT == 0) {
							IN_EVENT = true;
							EVENT_DRIFT_SCORE = 0;
							EVENT_DRIFT_TIME_ = 1;
							EVENT_DRIFT_FILL.fillAmount = EVENT_DRIFT_SCORE;
							EVENT_DRIFT_TIME.fillAmount = EVENT_DRIFT_TIME_;
							// Range's integer upper bound is exclusive, so the base is 1000 to
							// 4500 in steps of 500. The displayed text shows it already multiplied
							// for the scene.
							EVENT_DRIFT_NAGRAD_ = Random.Range(2, 10)*500;
							if (Application.loadedLevel == 3) {
								EVENT_DRIFT_TXT.text = "" + EVENT_DRIFT_NAGRAD_ + " $";
							}
							if (Application.loadedLevel == 4) {
								EVENT_DRIFT_TXT.text = "" + EVENT_DRIFT_NAGRAD_ * 2 + " $";
							}
							if (Application.loadedLevel == 5) {
								EVENT_DRIFT_TXT.text = "" + EVENT_DRIFT_NAGRAD_ * 3 + " $";
							}
							EVENT_DRIFT_OBJ.SetActive (true);
							SPEED_CAMS.SetActive (false);
						}
						if (RND_EVENT == 1) {
							IN_EVENT = true;
							EVENT_AIR_SCORE = 0;
							EVENT_AIR_TIME_ = 1;
							EVENT_AIR_FILL.fillAmount = EVENT_AIR_SCORE;
							EVENT_AIR_TIME.fillAmount = EVENT_AIR_TIME_;
							EVENT_AIR_NAGRAD_ = Random.Range(2, 10)*500;
							if (Application.loadedLevel == 3) {
								EVENT_AIR_TXT.text = "" + EVENT_AIR_NAGRAD_ + " $";
							}
							if (Application.loadedLevel == 4) {
								EVENT_AIR_TXT.text = "" + EVENT_AIR_NAGRAD_ * 2 + " $";
							}
							if (Application.loadedLevel == 5) {
								EVENT_AIR_TXT.text = "" + EVENT_AIR_NAGRAD_ * 3 + " $";
							}
							EVENT_AIR_OBJ.SetActive (true);
							SPEED_CAMS.SetActive (false);
						}
						if (RND_EVENT == 2) {
							IN_EVENT = true;
							EVENT_SPEED_SCORE = 0;
							EVENT_SPEED_TIME_ = 1;
							EVENT_SPEED_FILL.fillAmount = EVENT_SPEED_SCORE;
							EVENT_SPEED_TIME.fillAmount = EVENT_SPEED_TIME_;
							EVENT_SPEED_NAGRAD_ = Random.Range(2, 10)*500;
							if (Application.loadedLevel == 3) {
								EVENT_SPEED_TXT.text = "" + EVENT_SPEED_NAGRAD_ + " $";
							}
							if (Application.loadedLevel == 4) {
								EVENT_SPEED_TXT.text = "" + EVENT_SPEED_NAGRAD_ * 2 + " $";
							}
							if (Application.loadedLevel == 5) {
								EVENT_SPEED_TXT.text = "" + EVENT_SPEED_NAGRAD_ * 3 + " $";
							}
							EVENT_SPEED_OBJ.SetActive (true);
							SPEED_CAMS.SetActive (false);
						}
					}
				}
			}	

			// These run every frame once the car exists, in or out of free ride. FUEL itself
			// limits its fuel and damage handling to free ride.
			FUEL ();
			DRIFT ();
			AIR ();
			SPEED ();
			WATER ();

		}

		// The flash uses spd_timer directly as its alpha, fading as the timer counts down from
		// 1.9.
		if (spd_timer > 0) {
			spd_timer -= Time.deltaTime;
			SPEED_EFFECT.GetComponent<SpriteRenderer> ().color = new Color (0, 0.7f, 1, spd_timer);
			if (spd_timer < 0.1f) {
				SPEED_EFFECT.SetActive (false);
				spd_timer = 0;
			}
		}
		if (st_timer > 0) {
			st_timer -= Time.deltaTime;
			if (st_timer < 0.1f) {
				SPEED_CAM_UI.SetActive (false);
				st_timer = 0;
			}
		}
		// A speed-camera hit plays the TIME_PICK clip and flashes the effect. When CAM_SPD_REC is
		// set, it also shows the star panel for 5 seconds.
		if (SPEED_CAM == true) {
			AudioSource.PlayClipAtPoint (TIME_PICK, Camera.main.transform.position);
			SPEED_EFFECT.SetActive (true);
			spd_timer = 1.9f;
			if (CAM_SPD_REC == true) {
				SPEED_CAM_UI.SetActive (true);
				st_timer = 5;
				// Each tier whose RADAR_SPEED key holds 1 lights its star, reports its achievement
				// and adds 0.25 XP, so all three tiers give 0.75 XP in one pass. Tiers that don't
				// qualify are dimmed to translucent black. Each key is RADAR_SPEED, then
				// CAM_SPD_ID, then SMALL, MED or HIGH.
				if (PlayerPrefs.GetInt ("RADAR_SPEED"+CAM_SPD_ID+"SMALL") == 1) {
					Social.ReportProgress("ACHIEVEMENT_ID_RADAR_SMALL", 100.0f, (bool success) => {});

					SPEED_CAM_UI_star_min.color = new Color (1, 1, 1, 1);
					SPEED_CAM_UI_min_TXT.color = new Color (1, 1, 1, 1);
					PANEL_MONEY.color = new Color (0, 1, 0, 1);
					PANEL_MONEY.text = "" + PlayerPrefs.GetInt ("MONEY") + " $";
					PlayerPrefs.SetFloat ("XP_LEVEL", PlayerPrefs.GetFloat ("XP_LEVEL") + 0.25f);
					if (PlayerPrefs.GetFloat ("XP_LEVEL") > 0.99f) {
						PlayerPrefs.SetInt ("LEVEL", PlayerPrefs.GetInt ("LEVEL") + 1);
						PlayerPrefs.SetFloat ("XP_LEVEL", 0);
					}
					PANEL_XP.fillAmount = PlayerPrefs.GetFloat ("XP_LEVEL");
					if (MENU_MANAGER.LANGUAGE == 0) {
						PANEL_LV.text = "" + PlayerPrefs.GetInt ("LEVEL") + " ур";
					} else {
						PANEL_LV.text = "" + PlayerPrefs.GetInt ("LEVEL") + " lv";
					}
					PlayerPrefs.Save ();
					PANEL_UI.SetActive (true);
					panel_timer = 7;
				} else {
					SPEED_CAM_UI_min_TXT.color = new Color (0, 0, 0, 0.5f);
					SPEED_CAM_UI_star_min.color = new Color (0, 0, 0, 0.5f);
				}
				if (PlayerPrefs.GetInt ("RADAR_SPEED"+CAM_SPD_ID+"MED") == 1) {
					Social.ReportProgress("ACHIEVEMENT_ID_RADAR_MED", 100.0f, (bool success) => {});

					SPEED_CAM_UI_star_med.color = new Color (1, 1, 1, 1);
					SPEED_CAM_UI_min_MED.color = new Color (1, 1, 1, 1);
					PANEL_MONEY.color = new Color (0, 1, 0, 1);
					PANEL_MONEY.text = "" + PlayerPrefs.GetInt ("MONEY") + " $";
					PlayerPrefs.SetFloat ("XP_LEVEL", PlayerPrefs.GetFloat ("XP_LEVEL") + 0.25f);
					if (PlayerPrefs.GetFloat ("XP_LEVEL") > 0.99f) {
						PlayerPrefs.SetInt ("LEVEL", PlayerPrefs.GetInt ("LEVEL") + 1);
						PlayerPrefs.SetFloat ("XP_LEVEL", 0);
					}
					PANEL_XP.fillAmount = PlayerPrefs.GetFloat ("XP_LEVEL");
					if (MENU_MANAGER.LANGUAGE == 0) {
						PANEL_LV.text = "" + PlayerPrefs.GetInt ("LEVEL") + " ур";
					} else {
						PANEL_LV.text = "" + PlayerPrefs.GetInt ("LEVEL") + " lv";
					}
					PlayerPrefs.Save ();
					PANEL_UI.SetActive (true);
					panel_timer = 7;
				} else {
					SPEED_CAM_UI_min_MED.color = new Color (0, 0, 0, 0.5f);
					SPEED_CAM_UI_star_med.color = new Color (0, 0, 0, 0.5f);
				}
				if (PlayerPrefs.GetInt ("RADAR_SPEED"+CAM_SPD_ID+"HIGH") == 1) {
					Social.ReportProgress("ACHIEVEMENT_ID_RADAR_HIGH", 100.0f, (bool success) => {});

					SPEED_CAM_UI_star_high.color = new Color (1, 1, 1, 1);
					SPEED_CAM_UI_min_HIGH.color = new Color (1, 1, 1, 1);
					PANEL_MONEY.color = new Color (0, 1, 0, 1);
					PANEL_MONEY.text = "" + PlayerPrefs.GetInt ("MONEY") + " $";
					PlayerPrefs.SetFloat ("XP_LEVEL", PlayerPrefs.GetFloat ("XP_LEVEL") + 0.25f);
					if (PlayerPrefs.GetFloat ("XP_LEVEL") > 0.99f) {
						PlayerPrefs.SetInt ("LEVEL", PlayerPrefs.GetInt ("LEVEL") + 1);
						PlayerPrefs.SetFloat ("XP_LEVEL", 0);
					}
					PANEL_XP.fillAmount = PlayerPrefs.GetFloat ("XP_LEVEL");
					if (MENU_MANAGER.LANGUAGE == 0) {
						PANEL_LV.text = "" + PlayerPrefs.GetInt ("LEVEL") + " ур";
					} else {
						PANEL_LV.text = "" + PlayerPrefs.GetInt ("LEVEL") + " lv";
					}
					PlayerPrefs.Save ();
					PANEL_UI.SetActive (true);
					panel_timer = 7;
				} else {
					SPEED_CAM_UI_min_HIGH.color = new Color (0, 0, 0, 0.5f);
					SPEED_CAM_UI_star_high.color = new Color (0, 0, 0, 0.5f);
				}
				// The threshold values are shown for all three tiers, whether reached or not.
				SPEED_CAM_UI_min_TXT.text = "" + CAM_SPD_MIN;
				SPEED_CAM_UI_min_MED.text = "" + CAM_SPD_MED;
				SPEED_CAM_UI_min_HIGH.text = "" + CAM_SPD_HIGH;
				CAM_SPD_REC = false;
			}
			SPEED_CAM = false;
		} 

		// When the 7-second panel window ends, the money and grey-part text turn white again and
		// PlayerPrefs is saved.
		if (panel_timer > 0) {
			panel_timer -= Time.deltaTime;
			if(panel_timer < 0.01f){
				panel_timer = 0;
				PANEL_DET.color = new Color (1, 1, 1, 1);
				PANEL_MONEY.color = new Color (1, 1, 1, 1);
				PlayerPrefs.Save ();
			}
		}

		// Grants a money bonus: 2000 below level 3, otherwise 500 × level / 2 with integer
		// division. Level 10 gives 2500 and level 7 gives 1750.
		if (GRAY_PICKUP2 == true) {
			PANEL_UI.SetActive (true);
			panel_timer = 7;
			AudioSource.PlayClipAtPoint (MONEY_PICK, Camera.main.transform.position);
			MONEY_PICKUP_OBJ.transform.localPosition = new Vector3 (22.5f, 489.6f, -1186.7f);
			MONEY_PICKUP_OBJ.SetActive (true);
			money_pickup_timer = 3;

			int mo = PlayerPrefs.GetInt ("MONEY");
			if(PlayerPrefs.GetInt ("LEVEL") < 3){
				mo += 2000;
				if(MENU_MANAGER.LANGUAGE == 0){
					MONEY_PICKUP_TXT.text = "Получен бонус + 2000 $";
				}else{
					MONEY_PICKUP_TXT.text = "Get bonus + 2000 $";
				}
			}else{

			int mo2 = (500 * PlayerPrefs.GetInt ("LEVEL"))/2;
				if(MENU_MANAGER.LANGUAGE == 0){
					MONEY_PICKUP_TXT.text = "Получен бонус + " + mo2 + " $";
					}else{
					MONEY_PICKUP_TXT.text = "Get bonus + " + mo2 + " $";
					}

				mo += mo2;
			}
			PlayerPrefs.SetInt ("MONEY", mo);
			PANEL_MONEY.text = "" + PlayerPrefs.GetInt ("MONEY") + " $";
			PANEL_MONEY.color = new Color (0, 1, 0, 1);
			PANEL_UI.SetActive (true);
			panel_timer = 7;
			GRAY_PICKUP2 = false;
		}

		// Adds 1 + level / 5 grey parts, with integer division: level 12 adds 3 and level 4 adds
		// 1. The panel text is built from the new total before it is stored.
		if (GRAY_PICKUP == true) {
			AudioSource.PlayClipAtPoint (MONEY_PICK, Camera.main.transform.position);
			PANEL_UI.SetActive (true);
			panel_timer = 7;
			int gr = PlayerPrefs.GetInt ("GRAY_DET") + 1 + PlayerPrefs.GetInt ("LEVEL")/5;
			PANEL_DET.color = new Color (0, 1, 0, 1);
			if (MENU_MANAGER.LANGUAGE == 0) {
				PANEL_DET.text = "" + gr + " ДЕТ";
				PANEL_MONEY.text = "" + PlayerPrefs.GetInt ("MONEY") + " $";
				PANEL_XP.fillAmount = PlayerPrefs.GetFloat("XP_LEVEL");
				PANEL_LV.text = "" + PlayerPrefs.GetInt ("LEVEL") + " ур";
			} else {
				PANEL_DET.text = "" + gr + " DET";
				PANEL_MONEY.text = "" + PlayerPrefs.GetInt ("MONEY") + " $";
				PANEL_XP.fillAmount = PlayerPrefs.GetFloat("XP_LEVEL");
				PANEL_LV.text = "" + PlayerPrefs.GetInt ("LEVEL") + " lv";
			}
			
			PlayerPrefs.SetInt ("GRAY_DET", gr);
			GRAY_PICKUP = false;
		}



	}

	/// <summary>
	/// Flips the shared headlight flag and recolours the light button: translucent green when the
	/// lights are on, translucent white when they are off.
	/// </summary>
	public void LIGHTS(){
		HEADLIGHT_CONTROL.HEAD_LIGHT = !HEADLIGHT_CONTROL.HEAD_LIGHT;

		if (HEADLIGHT_CONTROL.HEAD_LIGHT) {
			Button bt1 = canvas_LIGHT_BUTTON.GetComponent<Button>();
			ColorBlock cb = bt1.colors;
			
			cb.normalColor = new Color(0, 1, 0, 0.4f);
			
			bt1.colors = cb;
		} else {
			Button bt = canvas_LIGHT_BUTTON.GetComponent<Button>();
			ColorBlock cb = bt.colors;
			
			cb.normalColor = new Color(1, 1, 1, 0.4f);
			
			bt.colors = cb;
		}
	}

	/// <summary>
	/// Handles sinking. While IN_WATER2 is set, water_fill rises by a quarter per second, so the
	/// car is lost after about 4 seconds. Past 0.3 a grayscale effect fades in over 2 seconds.
	/// Leaving the water before the fill is full resets it, and the grayscale then fades out at a
	/// third per second and switches off below 0.1.
	/// </summary>
	void WATER(){
		if (water_fill > 0.3) {
			grayscale_Fx.enabled = true;
			grayscale_Fx._Fade = grayfx_amount;
			if(grayfx_amount < 1){
				grayfx_amount += Time.deltaTime/2;
			}
		}
		if (grayfx_amount > 0 & grayscale_Fx.enabled & FX_MANAGMENT.IN_WATER2 == false) {			
			grayfx_amount -= Time.deltaTime/3;
			grayscale_Fx._Fade = grayfx_amount;
			if(grayfx_amount < 0.1f){
				grayscale_Fx.enabled = false;
				grayfx_amount = 0;
			}
		}
			
		
		if (FX_MANAGMENT.IN_WATER2 &  water_fill < 1) {
			WATER_FILL_OBJ.SetActive (true);
			water_fill += Time.deltaTime / 4;
			WATER_DANGER_FILL_IMG.fillAmount = water_fill;
			// At full, the car is stopped and the tow panel is shown. water_fill is set to 99 so
			// the fill branch's < 1 test fails from then on. The hidden fill object keeps the
			// reset branch from running until WATER_FOR_ADS or WATER_FOR_MONEY clears the fill.
			if (water_fill > 0.99f) {
				Social.ReportProgress("ACHIEVEMENT_ID_WATER", 100.0f, (bool success) => {});

				PLAYER_CAR.GetComponent<RCC_CarControllerV3> ().engineRunning = false;
				PLAYER_CAR.GetComponent<RCC_CarControllerV3> ().canControl = false;
				RACING_MANAGMENT.CAR_START = false;
				water_fill = 99;
				WATER_FILL_OBJ.SetActive (false);
				AudioListener.volume = 0;
				WATER_UI.SetActive (true);
				// Tow cost is 500 below level 2, otherwise 500 + 200 × level, so level 5 costs
				// 1500.
				if (PlayerPrefs.GetInt ("LEVEL") < 2) {
					WATER_TEXT_COST = 500;
				} else {
					WATER_TEXT_COST = 500 + PlayerPrefs.GetInt ("LEVEL") * 200;
				}
				if (MENU_MANAGER.LANGUAGE == 0) {
					WATER_TEXT.text = "ЭВАКУАТОР - " + WATER_TEXT_COST + "$";
				} else {
					WATER_TEXT.text = "TOW TRUCK - " + WATER_TEXT_COST + "$";
				}
				if (MENU_MANAGER.MULTIPLAYER_MODE) {
					MULTIPLAYER.IN_WATER_PLAYER = true;
				}

				// Outside free ride, sinking ends the run by setting FINISH.FINISH_.
				if (MENU_MANAGER.FREE_MODE_RIDE == false) {
					FINISH.FINISH_ = true;
				}

			}

		} else if (WATER_FILL_OBJ.activeInHierarchy) {
			// Leaving the water early empties the danger bar.
			water_fill = 0;
			WATER_DANGER_FILL_IMG.fillAmount = water_fill;
			WATER_FILL_OBJ.SetActive (false);
		}


		
	}

	/// <summary>
	/// Scores airtime while FX_MANAGMENT.IN_AIR is set. air_time_show grows by half a unit per
	/// second, and points show once it passes 0.4 (0.8 seconds) with SPEED_ over 30. Points are
	/// round(units × 10000 / 300), so 2 seconds airborne (1.0 unit) shows 33. Dropping below speed
	/// 30 clears IN_AIR.
	/// </summary>
	void AIR(){
		if (FX_MANAGMENT.IN_AIR == true) {
			air_time_show += Time.deltaTime / 2;
			air_time += Time.deltaTime / 2;
			if (air_time_show > 0.4f & RCC_CarControllerV3.SPEED_ > 30) {
				AIR_OBJ.SetActive (true);
				IN_AIR.SetActive (true);
				AIR_TEXT_ALL.SetActive (false);
				air_time_off = 0;

				AIR_TEXT.text = "+ " + (int)Mathf.Round (air_time_show * 10000 / 300);

				AIR_SCORES = (int)Mathf.Round (air_time * 10000 / 300);
				if(MENU_MANAGER.FREE_MODE_RIDE == true & EVENT_AIR_OBJ.activeInHierarchy == true){
					// Air challenge progress adds the current streak's units × 10 / reward each
					// frame. With a reward of 2000 and 1.0 unit, that is 0.005 per frame.
					EVENT_AIR_SCORE += (air_time_show*15)/EVENT_AIR_NAGRAD_ * 2/3;}
				AIR_SCORE_ADD = true;
			}
			if(RCC_CarControllerV3.SPEED_ < 30){
				FX_MANAGMENT.IN_AIR = false;
			}
		} else {
			if (AIR_SCORE_ADD == true) {
				AIR_SCORE_ADD = false;
			}

			// When the streak ends, its displayed points are kept in AIR_ for CHECK_REC.
			if (air_time_show != 0) {
				AIR_ = Mathf.Round (air_time_show * 10000 / 300);
				air_time_show = 0;
			}
			// air_time_off grows by one sixth per second. At 0.5 (3 seconds) the total is shown,
			// and past 0.99 (about 6 seconds) the record is checked and the display hidden. The
			// timer is pinned at 1 but keeps rising, so this last step repeats every frame while
			// the car is grounded.
			air_time_off += Time.deltaTime / 6;
			if (air_time_off > 0.5f) {
				AIR_OBJ.SetActive (false);
				AIR_TEXT_ALL.SetActive (true);
				if (MENU_MANAGER.LANGUAGE == 0) {
					AIR_TEXT_ALL.GetComponent<Text> ().text = "" + AIR_SCORES + " Очков";
				} else {	
					AIR_TEXT_ALL.GetComponent<Text> ().text = "" + AIR_SCORES + " points";
				}
			}
				
			if (air_time_off > 0.99f) {
				CHECK_REC();
				air_time_show = 0;
				AIR_TEXT_ALL.SetActive (false);
				IN_AIR.SetActive (false);
				air_time_off = 1;
			}
			
		}
	}

	/// <summary>
	/// Scores high-speed streaks while FX_MANAGMENT.IN_SPEED is set. speed_time_show grows by a
	/// third of a unit per second, and points show past 0.9 (2.7 seconds). Points are round(units ×
	/// 10), so 6 seconds (2.0 units) shows 20.
	/// </summary>
	void SPEED(){
		if (FX_MANAGMENT.IN_SPEED == true) {
			
			speed_time_show += Time.deltaTime / 3;
			speed_time += Time.deltaTime / 3;
			if (speed_time_show > 0.9f) {
				SPEED_OBJ.SetActive (true);
				IN_SPEED.SetActive (true);
				SPEED_TEXT_ALL.SetActive (false);
				speed_time_off = 0;
				
				SPEED_TEXT.text = "+ " + (int)Mathf.Round (speed_time_show * 10000 / 1000);
				
				SPEED_SCORES = (int)Mathf.Round (speed_time * 10000 / 1000);
				if(MENU_MANAGER.FREE_MODE_RIDE == true & EVENT_SPEED_OBJ.activeInHierarchy == true){
					// Speed challenge progress adds units / (5 × reward) per frame, so 2.0 units
					// with a reward of 2000 adds 0.0002.
					EVENT_SPEED_SCORE += (speed_time_show)/EVENT_SPEED_NAGRAD_ * 10 /50;}
				SPEED_SCORE_ADD = true;
			} 
		} else {
			if (SPEED_SCORE_ADD == true) {
				SPEED_SCORE_ADD = false;
			}

			if (speed_time_show != 0) {
				SPEED_ = Mathf.Round (speed_time_show * 10000 / 1000);
				speed_time_show = 0;
			}
				// After the streak, the total appears at 2.5 seconds, and the record check and
				// hiding come at about 5 seconds.
				speed_time_off += Time.deltaTime / 5;
				if (speed_time_off > 0.5f) {
					SPEED_OBJ.SetActive (false);
					SPEED_TEXT_ALL.SetActive (true);
					if (MENU_MANAGER.LANGUAGE == 0) {
						SPEED_TEXT_ALL.GetComponent<Text> ().text = "" + SPEED_SCORES + " Очков";
					} else {	
						SPEED_TEXT_ALL.GetComponent<Text> ().text = "" + SPEED_SCORES + " points";
					}
				}

				if (speed_time_off > 0.99f) {
				CHECK_REC();
					speed_time_show = 0;
					SPEED_TEXT_ALL.SetActive (false);
					IN_SPEED.SetActive (false);
					speed_time_off = 1;
				}
		}
	}

	/// <summary>
	/// Scores drifts while FX_MANAGMENT.IN_DRIFT is set. After 0.8 seconds of drifting, and only at
	/// SPEED_ over 40, drift_time_new grows by 1 / 1.7 per second. Points are round(units × 10000 /
	/// 140), so 1.7 seconds of counted drift (1.0 unit) shows 71.
	/// </summary>
	void DRIFT(){
		if (FX_MANAGMENT.IN_DRIFT == true) {
			drift_time_show += Time.deltaTime / 2;
			if (drift_time_show > 0.4f & RCC_CarControllerV3.SPEED_>40) {
				drift_time += Time.deltaTime / 1.7f;
				drift_time_new += Time.deltaTime / 1.7f;
				DRIFT_OBJ.SetActive (true);
				IN_DRIFT.SetActive (true);
				DRIFT_TEXT_ALL.SetActive (false);
				drift_time_off = 0;

				DRIFT_TEXT.text = "+ " + (int)Mathf.Round (drift_time_new * 10000 / 140);

				DRIFT_SCORES = (int)Mathf.Round (drift_time * 10000 / 140);
				if(MENU_MANAGER.FREE_MODE_RIDE == true & EVENT_DRIFT_OBJ.activeInHierarchy == true){
					// Drift challenge progress adds the current drift's units / reward each frame,
					// so long single drifts fill it fastest. For example, 1.0 unit with a reward
					// of 1000 adds 0.001 per frame.
					EVENT_DRIFT_SCORE += (drift_time_new)/EVENT_DRIFT_NAGRAD_ * 10 /10;}
				DRIFT_SCORE_ADD = true;
			}
		} else {
			if (DRIFT_SCORE_ADD == true) {
				DRIFT_SCORE_ADD = false;
			}
			if(drift_time_show != 0){
				// The record candidate is the last drift's counted units, not the running total.
				DRIFT_ = Mathf.Round (drift_time_new * 10000 / 140);
				drift_time_show = 0;
			}
			// drift_time_off grows by one eighth per second. At 4 seconds after the drift the
			// total shows and drift_time_new resets, and after about 8 seconds the record is
			// checked.
			drift_time_off += Time.deltaTime / 8;
			if (drift_time_off > 0.5f) {
				drift_time_new = 0;
				DRIFT_OBJ.SetActive (false);
				DRIFT_TEXT_ALL.SetActive (true);
				if (MENU_MANAGER.LANGUAGE == 0) {
					DRIFT_TEXT_ALL.GetComponent<Text> ().text = "" + DRIFT_SCORES + " Очков";
				} else {	
					DRIFT_TEXT_ALL.GetComponent<Text> ().text = "" + DRIFT_SCORES + " points";
				}
			}
				
			if (drift_time_off > 0.99f) {
				CHECK_REC();
				drift_time_show = 0;
				drift_time_new = 0;
				DRIFT_TEXT_ALL.SetActive (false);
				IN_DRIFT.SetActive (false);
				drift_time_off = 1;
			}
		}
	}


	/// <summary>
	/// Recovers from a police stop without charging. It restores control, sets CAR to 0.1, just
	/// above FUEL's 0.01 stop threshold, and raises FUEL_PICKUP so the refill runs. It also sets
	/// GENERATE_POLICE and moves the car to RACE_DATA's stored position, applying only the yaw from
	/// its stored rotation.
	/// </summary>
	public void POLICE_FOR_ADS(){
		POLICE_EVENT = false;
		FX_MANAGMENT.POLICE_NEAR = false;
		bool a = false;
		if (a == false) {
			PLAYER_CAR.GetComponent<RCC_CarControllerV3> ().engineRunning = true;
			PLAYER_CAR.GetComponent<RCC_CarControllerV3> ().canControl = true;
			RACING_MANAGMENT.CAR_START = true;
			POLICE_UI.SetActive (false);
			GAME_MANAGMENT.CAR = 0.1f;

			FUEL_PICKUP = true;
			GENERATE_POLICE = true;
			a = true;
		}
		PLAYER_CAR.transform.position = RACE_DATA.CAR_POSITION;
		PLAYER_CAR.transform.rotation = Quaternion.Euler(0, RACE_DATA.CAR_ROTATION, 0);

	}

	/// <summary>
	/// The same recovery as POLICE_FOR_ADS, but it deducts POLICE_TEXT_COST, floors money at 0,
	/// saves, and shows the new balance in red for the 7-second panel window.
	/// </summary>
	public void POLICE_FOR_MONEY(){
		POLICE_EVENT = false;
		FX_MANAGMENT.POLICE_NEAR = false;
		bool a = false;
		if (a == false) {
			PLAYER_CAR.GetComponent<RCC_CarControllerV3> ().engineRunning = true;
			PLAYER_CAR.GetComponent<RCC_CarControllerV3> ().canControl = true;
			RACING_MANAGMENT.CAR_START = true;
			POLICE_UI.SetActive (false);
			GAME_MANAGMENT.CAR = 0.1f;

			int mo = PlayerPrefs.GetInt ("MONEY");
			// For example, 1200 money against a 1900 fine leaves 0, not -700.
			mo -= POLICE_TEXT_COST;
			if (mo < 0) {
				mo = 0;
			}
			PlayerPrefs.SetInt ("MONEY", mo);

			FUEL_PICKUP = true;

			PlayerPrefs.Save ();
			PANEL_MONEY.text = "" + PlayerPrefs.GetInt ("MONEY") + " $";
			PANEL_MONEY.color = new Color (1, 0, 0, 1);
			PANEL_UI.SetActive (true);
			panel_timer = 7;

			GENERATE_POLICE = true;
			a = true;
		}
		PLAYER_CAR.transform.position = RACE_DATA.CAR_POSITION;
		PLAYER_CAR.transform.rotation = Quaternion.Euler(0, RACE_DATA.CAR_ROTATION, 0);
	}

	/// <summary>
	/// Restores control after a wreck with CAR at 0.1 and a FUEL_PICKUP refill, without moving the
	/// car or charging.
	/// </summary>
	public void DAMAGE_FOR_ADS(){
		bool a = false;
		if (a == false) {
			PLAYER_CAR.GetComponent<RCC_CarControllerV3> ().engineRunning = true;
			PLAYER_CAR.GetComponent<RCC_CarControllerV3> ().canControl = true;
			RACING_MANAGMENT.CAR_START = true;
			DAMAGE_UI.SetActive (false);
			GAME_MANAGMENT.CAR = 0.1f;
			FUEL_PICKUP = true;
			a = true;
		}
	}

	/// <summary>
	/// The same as DAMAGE_FOR_ADS, plus a deduction of DAMAGE_TEXT_COST floored at 0.
	/// </summary>
	public void DAMAGE_FOR_MONEY(){
		bool a = false;
		if (a == false) {
			PLAYER_CAR.GetComponent<RCC_CarControllerV3> ().engineRunning = true;
			PLAYER_CAR.GetComponent<RCC_CarControllerV3> ().canControl = true;
			RACING_MANAGMENT.CAR_START = true;
			DAMAGE_UI.SetActive (false);
			GAME_MANAGMENT.CAR = 0.1f;
			int mo = PlayerPrefs.GetInt ("MONEY");
			mo -= DAMAGE_TEXT_COST;
			if (mo < 0) {
				mo = 0;
			}
			PlayerPrefs.SetInt ("MONEY", mo);
			FUEL_PICKUP = true;

			PlayerPrefs.Save ();
			PANEL_MONEY.text = "" + PlayerPrefs.GetInt ("MONEY") + " $";
			PANEL_MONEY.color = new Color (1, 0, 0, 1);
			PANEL_UI.SetActive (true);
			panel_timer = 7;
			a = true;
		}
	}
	
	/// <summary>
	/// Restarts the car with FUEL at 0.1. It raises no FUEL_PICKUP, so fuel stays at 0.1 rather
	/// than refilling.
	/// </summary>
	public void BENZ_FOR_ADS(){
		bool a = false;
		if (a == false) {
			PLAYER_CAR.GetComponent<RCC_CarControllerV3> ().engineRunning = true;
			PLAYER_CAR.GetComponent<RCC_CarControllerV3> ().canControl = true;
			RACING_MANAGMENT.CAR_START = true;
			BENZIN_UI.SetActive (false);
			GAME_MANAGMENT.FUEL = 0.1f;
			a = true;
		}
	}
	
	/// <summary>
	/// Charges BENZIN_TEXT_COST, floored at 0, and raises FUEL_PICKUP, whose refill raises CAR and
	/// FUEL by half a unit per second.
	/// </summary>
	public void BENZ_FOR_MONEY(){
		bool a = false;
		if (a == false) {
			PLAYER_CAR.GetComponent<RCC_CarControllerV3> ().engineRunning = true;
			PLAYER_CAR.GetComponent<RCC_CarControllerV3> ().canControl = true;
			RACING_MANAGMENT.CAR_START = true;
			BENZIN_UI.SetActive (false);
			GAME_MANAGMENT.FUEL = 0.1f;
			int mo = PlayerPrefs.GetInt ("MONEY");
			mo -= BENZIN_TEXT_COST;
			if (mo < 0) {
				mo = 0;
			}
			PlayerPrefs.SetInt ("MONEY", mo);
			FUEL_PICKUP = true;

			PlayerPrefs.Save ();
			PANEL_MONEY.text = "" + PlayerPrefs.GetInt ("MONEY") + " $";
			PANEL_MONEY.color = new Color (1, 0, 0, 1);
			PANEL_UI.SetActive (true);
			panel_timer = 7;
			a = true;
		}
	}

	/// <summary>
	/// Pulls the car out after sinking. It clears the water flag and fill, and if a police alert
	/// was on it destroys one POLICE_PREFAB object and resets the police flags. It then restores
	/// control with CAR at 0.1, teleports the car to RACE_DATA's position and unmutes the audio
	/// that WATER muted.
	/// </summary>
	public void WATER_FOR_ADS(){
		bool a = false;
		if (a == false) {
			FX_MANAGMENT.IN_WATER2 = false;
			water_fill = 0;
			WATER_FILL_OBJ.SetActive (false);
			if(FX_MANAGMENT.POLICE_ALERT){
				GameObject pol2 = GameObject.FindGameObjectWithTag ("POLICE_PREFAB");
				Destroy (pol2);

				FX_MANAGMENT.POLICE_ALERT = false;
				GENERATE_POLICE = true;
				FX_MANAGMENT.POLICE_NEAR = false;

			}
			PLAYER_CAR.GetComponent<RCC_CarControllerV3> ().engineRunning = true;
			PLAYER_CAR.GetComponent<RCC_CarControllerV3> ().canControl = true;
			RACING_MANAGMENT.CAR_START = true;
			WATER_UI.SetActive (false);
			GAME_MANAGMENT.CAR = 0.1f;
			a = true;
		}
		PLAYER_CAR.transform.position = RACE_DATA.CAR_POSITION;
		PLAYER_CAR.transform.rotation = Quaternion.Euler(0, RACE_DATA.CAR_ROTATION, 0);
		AudioListener.volume = 1;

		FUEL_PICKUP = true;

	}

	/// <summary>
	/// The same recovery, paid with WATER_TEXT_COST; here CAR is set to 1 rather than 0.1.
	/// </summary>
	public void WATER_FOR_MONEY(){
		bool a = false;
		if (a == false) {
			PLAYER_CAR.GetComponent<RCC_CarControllerV3> ().engineRunning = true;
			PLAYER_CAR.GetComponent<RCC_CarControllerV3> ().canControl = true;
			RACING_MANAGMENT.CAR_START = true;
			WATER_UI.SetActive (false);
			FX_MANAGMENT.IN_WATER2 = false;
			water_fill = 0;
			WATER_FILL_OBJ.SetActive (false);
			if(FX_MANAGMENT.POLICE_ALERT){
				GameObject pol2 = GameObject.FindGameObjectWithTag ("POLICE_PREFAB");
				Destroy (pol2);
				
				FX_MANAGMENT.POLICE_ALERT = false;
				GENERATE_POLICE = true;
				FX_MANAGMENT.POLICE_NEAR = false;
				
			}
			int mo = PlayerPrefs.GetInt ("MONEY");
			mo -= WATER_TEXT_COST;
			if (mo < 0) {
				mo = 0;
			}
			PlayerPrefs.SetInt ("MONEY", mo);
			FUEL_PICKUP = true;

			PlayerPrefs.Save ();
			GAME_MANAGMENT.CAR = 1;
			PANEL_MONEY.text = "" + PlayerPrefs.GetInt ("MONEY") + " $";
			PANEL_MONEY.color = new Color (1, 0, 0, 1);
			PANEL_UI.SetActive (true);
			panel_timer = 7;
			a = true;
		}
		PLAYER_CAR.transform.position = RACE_DATA.CAR_POSITION;
		PLAYER_CAR.transform.rotation = Quaternion.Euler(0, RACE_DATA.CAR_ROTATION, 0);
		AudioListener.volume = 1;
	}



	/// <summary>
	/// Handles car condition and pickups. In free ride it refreshes the bars every 100th frame,
	/// stops the car and opens a recovery panel when CAR or FUEL falls below 0.01, and burns fuel
	/// while throttle is applied. Pickup requests and their indicator timers run in any mode.
	/// </summary>
	void FUEL(){
		if (MENU_MANAGER.FREE_MODE_RIDE == true) {
			if (Time.frameCount % 100 == 0) {
				CAR_IMG.fillAmount = GAME_MANAGMENT.CAR;
				// Colour bands: above 0.6 is green, below 0.6 yellow and below 0.4 red; a value of
				// exactly 0.6 keeps the previous colour. The low-fuel warning shows below 0.25.
				if(GAME_MANAGMENT.CAR > 0.6f){
					CAR_IMG.color = new Color(0, 1, 0, 0.8f);
				}
				if(GAME_MANAGMENT.CAR < 0.6f){
					CAR_IMG.color = new Color(1, 1, 0, 0.8f);
				}
				if(GAME_MANAGMENT.CAR < 0.4f){
					CAR_IMG.color = new Color(1, 0, 0, 0.8f);
				}

				if(GAME_MANAGMENT.FUEL > 0.6f){
					FUEL_IMG.color = new Color(0, 1, 0, 0.8f);
				}
				if(GAME_MANAGMENT.FUEL < 0.6f){
					FUEL_IMG.color = new Color(1, 1, 0, 0.8f);
				}
				if(GAME_MANAGMENT.FUEL < 0.4f){
					FUEL_IMG.color = new Color(1, 0, 0, 0.8f);
				}

				if(GAME_MANAGMENT.FUEL < 0.25f){FUEL_LOW.SetActive(true);}else{FUEL_LOW.SetActive(false);}
				
				
			}

			// These checks run every frame while the value stays low, so the panel and its cost
			// are reapplied each frame until a recovery handler raises the value.
			if (GAME_MANAGMENT.CAR < 0.01f) {
				if(MENU_MANAGER.MULTIPLAYER_MODE){
					MULTIPLAYER.IN_DAMAGE_PLAYER = true;
				}

				PLAYER_CAR.GetComponent<RCC_CarControllerV3> ().engineRunning = false;
				PLAYER_CAR.GetComponent<RCC_CarControllerV3> ().canControl = false;
				RACING_MANAGMENT.CAR_START = false;
				// Without a police alert, a wreck costs 1000, plus 200 per level from level 2.
				// During an alert it becomes a fine of 1500, plus 200 per level, and one
				// POLICE_PREFAB object is destroyed. At level 3 these are 1600 and 2100.
				if (FX_MANAGMENT.POLICE_ALERT == false) {
					Social.ReportProgress("ACHIEVEMENT_ID_DAMAGE", 100.0f, (bool success) => {});

					DAMAGE_UI.SetActive (true);
					if (PlayerPrefs.GetInt ("LEVEL") < 2) {
						DAMAGE_TEXT_COST = 1000; 
					} else {
						DAMAGE_TEXT_COST = 1000 + PlayerPrefs.GetInt ("LEVEL") * 200;
					}
					if (MENU_MANAGER.LANGUAGE == 0) {
						DAMAGE_TEXT.text = "ЭВАКУАТОР - " + (DAMAGE_TEXT_COST) + "$";
					} else {	
						DAMAGE_TEXT.text = "TOW TRUCK - " + (DAMAGE_TEXT_COST) + "$";
					}
				} else {
					POLICE_UI.SetActive (true);
					if (PlayerPrefs.GetInt ("LEVEL") < 2) {
						POLICE_TEXT_COST = 1500; 
					} else {
						POLICE_TEXT_COST = 1500+ PlayerPrefs.GetInt ("LEVEL") * 200;
					}
					if (MENU_MANAGER.LANGUAGE == 0) {
						POLICE_TEXT.text = "ШТРАФ - " + (POLICE_TEXT_COST) + "$";
					} else {	
						POLICE_TEXT.text = "PAYMENT - " + (POLICE_TEXT_COST) + "$";
					}
					GameObject pol = GameObject.FindGameObjectWithTag ("POLICE_PREFAB");
					Destroy (pol);
				}
			}

			if (GAME_MANAGMENT.FUEL < 0.01f) {
				if(MENU_MANAGER.MULTIPLAYER_MODE){
					MULTIPLAYER.IN_BENZIN_PLAYER = true;
				}
				Social.ReportProgress("ACHIEVEMENT_ID_FUEL", 100.0f, (bool success) => {});

				PLAYER_CAR.GetComponent<RCC_CarControllerV3> ().engineRunning = false;
				PLAYER_CAR.GetComponent<RCC_CarControllerV3> ().canControl = false;
				RACING_MANAGMENT.CAR_START = false;
				BENZIN_UI.SetActive (true);
				// Fuel cost is 500 below level 2, otherwise 500 + 200 × level.
				if (PlayerPrefs.GetInt ("LEVEL") < 2) {
					BENZIN_TEXT_COST = 500; 
				} else {
					BENZIN_TEXT_COST = 500 + PlayerPrefs.GetInt ("LEVEL") * 200;
				}
				if (MENU_MANAGER.LANGUAGE == 0) {
					BENZIN_TEXT.text = "ПОЛНЫЙ БАК - " + (BENZIN_TEXT_COST) + "$";
				} else {	
					BENZIN_TEXT.text = "FULL TANK - " + (BENZIN_TEXT_COST) + "$";
				}
				
			}


			// FUEL drops by deltaTime / 390, or by deltaTime / 440 in multiplayer, so a full tank
			// lasts 390 or 440 seconds of throttle.
			if (PLAYER_CAR.GetComponent<RCC_CarControllerV3> ().gasInput > 0 && GAME_MANAGMENT.FUEL > 0) {
				if(MENU_MANAGER.MULTIPLAYER_MODE){
					GAME_MANAGMENT.FUEL -= Time.deltaTime / 440;
				}else{
					GAME_MANAGMENT.FUEL -= Time.deltaTime / 390;
				}
				FUEL_IMG.fillAmount = GAME_MANAGMENT.FUEL;
			}
		}
		// A fuel pickup shows its indicator for 3 seconds and sets repairNow on the car
		// controller. The refill itself happens below while fuel_pickup_timer runs.
		if (FUEL_PICKUP == true) {
			FUEL_PICKUP_OBJ.transform.localPosition = new Vector3 (20.6f, 405.8f, -1186.7f);
			FUEL_PICKUP_OBJ.SetActive (true);
			fuel_pickup_timer = 3;
			FUEL_PICKUP = false;
			PLAYER_CAR.GetComponent<RCC_CarControllerV3>().repairNow = true;


		}

		if (MONEY_PICKUP == true) {
			AudioSource.PlayClipAtPoint (MONEY_PICK, Camera.main.transform.position);
			MONEY_PICKUP_OBJ.transform.localPosition = new Vector3 (22.5f, 489.6f, -1186.7f);
			MONEY_PICKUP_OBJ.SetActive (true);
			money_pickup_timer = 3;
			
			int mo = PlayerPrefs.GetInt ("MONEY");
			// The money bonus is 100 below level 3, otherwise 100 × level / 2 with integer
			// division, so level 7 gives 350. The panel updates only in free ride.
			if(PlayerPrefs.GetInt ("LEVEL") < 3){
				mo += 100;
				if(MENU_MANAGER.LANGUAGE == 0){
					MONEY_PICKUP_TXT.text = "Получен бонус + 100 $";
				}else{
					MONEY_PICKUP_TXT.text = "Get bonus + 100 $";
				}
			}else{
				
				int mo2 = (100 * PlayerPrefs.GetInt ("LEVEL"))/2;
				if(MENU_MANAGER.LANGUAGE == 0){
					MONEY_PICKUP_TXT.text = "Получен бонус + " + mo2 + " $";
				}else{
					MONEY_PICKUP_TXT.text = "Get bonus + " + mo2 + " $";
				}
				
				mo += mo2;
			}
			PlayerPrefs.SetInt ("MONEY", mo);
			if (MENU_MANAGER.FREE_MODE_RIDE) {
				PANEL_MONEY.text = "" + PlayerPrefs.GetInt ("MONEY") + " $";
				PANEL_MONEY.color = new Color (0, 1, 0, 1);
				PANEL_UI.SetActive (true);
				panel_timer = 7;
			}
			MONEY_PICKUP = false;
		}

		// A time pickup sets RACING_MANAGMENT.TM_ and shows TIME_ADD_ seconds, or +3 when
		// TIME_ADD_ is not positive.
		if (TIME_PICKUP == true) {
			RACING_MANAGMENT.TM_ = true;
			AudioSource.PlayClipAtPoint (TIME_PICK, Camera.main.transform.position);
			if (TIME_ADD_ > 0) {
				if (MENU_MANAGER.LANGUAGE == 0) {
					TIME_ADD_SEC_TXT.text = "Добавлено время +" + TIME_ADD_ + " сек";
				}else{
					TIME_ADD_SEC_TXT.text = "Add time +" + TIME_ADD_ + " sec";
				}
			}else if (MENU_MANAGER.LANGUAGE == 0) {
				TIME_ADD_SEC_TXT.text = "Добавлено время +3 сек";
			}else{
				TIME_ADD_SEC_TXT.text = "Add time +3 sec";
			}
			TIME_PICKUP_OBJ.transform.localPosition = new Vector3 (22.5f, 407.27f, -1186.7f);
			TIME_PICKUP_OBJ.SetActive (true);
			time_pickup_timer = 3;
			TIME_PICKUP = false;
		}




		if (time_pickup_timer > 0) {
			time_pickup_timer -= Time.deltaTime;
			
			// In the last half second the indicator slides 50 units right per frame, and it is
			// hidden once the timer drops below 0.1.
			if(time_pickup_timer < 0.5f){
				TIME_PICKUP_OBJ.transform.localPosition += Vector3.right * 50;
			}

			if(time_pickup_timer < 0.1f){
				time_pickup_timer = 0;
				TIME_PICKUP_OBJ.SetActive(false);
			}
		} 

		if (money_pickup_timer > 0) {
			money_pickup_timer -= Time.deltaTime;
			if(money_pickup_timer < 0.5f){
				MONEY_PICKUP_OBJ.transform.localPosition += Vector3.right * 50;
			}
			if(money_pickup_timer < 0.1f){
				money_pickup_timer = 0;
				MONEY_PICKUP_OBJ.SetActive(false);
			}
		} 

		// The refill raises CAR and FUEL by half a unit per second each during the 3-second timer,
		// so an empty car is full after about 2 seconds.
		if (fuel_pickup_timer > 0) {
			if(GAME_MANAGMENT.CAR < 1){
				GAME_MANAGMENT.CAR += Time.deltaTime/2;
				CAR_IMG.fillAmount = GAME_MANAGMENT.CAR;
			}
			if(GAME_MANAGMENT.FUEL < 1){
				GAME_MANAGMENT.FUEL += Time.deltaTime/2;
				FUEL_IMG.fillAmount = GAME_MANAGMENT.FUEL;
			}
			fuel_pickup_timer -= Time.deltaTime;
			
			if(fuel_pickup_timer < 0.5f){
				FUEL_PICKUP_OBJ.transform.localPosition += Vector3.right * 50;
			}
			if(fuel_pickup_timer < 0.1f){
				fuel_pickup_timer = 0;
				FUEL_PICKUP_OBJ.SetActive(false);
			}
		} 

	}
}
