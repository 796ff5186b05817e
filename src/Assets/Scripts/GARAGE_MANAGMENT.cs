/*
 * Drives the garage scene. It shows one car at a time, lets the player buy it, upgrade its five
 * stats and trade detail items between three tiers, and keeps money, level, details, ownership and
 * stats in PlayerPrefs. Start applies the image-effect settings, loads the saved values into
 * static fields, seeds per-car base stats once, spawns car 0 and starts the tutorial chain.
 * NEXT_CAR and PREVIUS_CAR swap the spawned model and call CLASS_NAME_CAR, which sets the price,
 * level requirement and stat limits that OPEN_IMPROVE and the upgrade dialogs read afterwards.
 * Update animates the stat bars toward those values each frame.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Public parameterless void methods here can be wired to UI button events; most play a click,
/// toggle panels and, when money or details change, write PlayerPrefs and call Save at once.
/// </summary>
public class GARAGE_MANAGMENT : MonoBehaviour {

/// <summary>
/// Update shows this only while MENU_MANAGER.FREE_MODE_RIDE is set and the buy button is hidden,
/// that is, when the displayed car is owned.
/// </summary>
public GameObject SEL_BUTTON;

public AudioClip CLICK;
public AudioClip BUY_CAR_;
public AudioClip NOTICE;
public AudioClip METAL;
public AudioClip IMPROVE_SND;

public GameObject CAMERA;

public  GameObject[] CAR_PREFAB;
public GameObject HIGHlight_back;

/// <summary>
/// Index of the displayed car. It indexes CAR_PREFAB, builds PlayerPrefs keys such as "CAR_3" and
/// "CAR_3POWER", picks the branch in CLASS_NAME_CAR and sets the upgrade price step. Start resets
/// it to 0.
/// </summary>
public static int CURRENT_CAR;
/// <summary>
/// Set by CLASS_NAME_CAR for the displayed car; ACCEPT_BUY_CAR subtracts it from PLAYER_MONEY.
/// </summary>
int	CAR_PRICE;
/// <summary>
/// Player level needed to buy the displayed car, compared with PLAYER_LEVEL in CLASS_NAME_CAR.
/// </summary>
int CAR_XP;
/// <summary>
/// Holds 1 or 0. Start loads it from MENU_DRAG with a default of 1, and VIEW overwrites it from
/// DRAG.
/// </summary>
public static int DRAG_VIEW;

/// <summary>
/// Starts false regardless of DRAG_VIEW, so the first VIEW call sets DRAG_VIEW to 1 even when it
/// already held 1.
/// </summary>
bool DRAG;


/// <summary>
/// Its text, one of "CLASS D" to "CLASS A", is compared by the upgrade dialogs and IMPROVE_ACCEPT
/// to choose the detail tier. These exact strings must stay in step with CLASS_NAME_CAR.
/// </summary>
public  Text CLASS_NAME_TEXT;
public  Text CAR_NAME_TEXT;
public  Text CAR_PRICE_TEXT;

public  Text PLAYER_MONEY_TEXT;
public  Text PLAYER_XP_TEXT;
/// <summary>
/// Filled with the stored XP_LEVEL float, used directly as the fill fraction.
/// </summary>
public Image PLAYER_XP_LEVEL;

public GameObject TUT_1;
public GameObject TUT_2;
public GameObject TUT_3;
public GameObject EXCHANGE_WINDOW;
public GameObject MAIN_WINDOW;
public GameObject IMPROVE_WINDOW;
public GameObject UPRGD_WINDOW;
public GameObject UPRGD_COMPLETE_WINDOW;
public GameObject LOCK_obj;
public GameObject IMRV_obj;
public GameObject ATT_obj;
public GameObject TUT_obj;
public GameObject BUY_WINDOW_obj;
public GameObject IMPROVE_BUTTON_obj;
public GameObject BUY_BUTTON_obj;
public GameObject LOCK_IMAGE_obj;
public GameObject UPRG_IMAGE_obj;
public GameObject EXCHG_IMAGE_obj;
public Text LOCK_TEXT_;
public Text BUY_WINDOW_CAR_PRICE;
public Text BUY_WINDOW_PLAYER_MONEY;
/// <summary>
/// CLASS_NAME_CAR disables this and colors its text red when money or level is short.
/// </summary>
public Button BUY_BUTTON;
public Text BUY_BUTTON_TEXT;
/// <summary>
/// Its text names the stat being upgraded. IMPROVE_ACCEPT matches it, in either language, to decide
/// which stat to raise.
/// </summary>
public Text UPGRD_TARGET;
public Text UPGRD_COST_;
public Text UPGRD_BALANCE;
/// <summary>
/// Bars for the displayed car, animated in Update toward the CAR_* values; the _LIMIT bars show the
/// most each stat can reach.
/// </summary>
public Image POWER;
public Image ACCELERATION;
public Image MAX_SPEED;
public Image BRAKE;
public Image CONTROl;
public Image POWER_LIMIT;
public Image ACCELERATION_LIMIT;
public Image MAX_SPEED_LIMIT;
public Image BRAKE_LIMIT;
public Image CONTROl_LIMIT;
/// <summary>
/// Bars in the upgrade panel; OPEN_IMPROVE sets them directly, without animation.
/// </summary>
public Image IMPRV_POWER;
public Image IMPRV_ACCELERATION;
public Image IMPRV_MAX_SPEED;
public Image IMPRV_BRAKE;
public Image IMPRV_CONTROl;
public Image IMPRV_POWER_LIMIT;
public Image IMPRV_ACCELERATION_LIMIT;
public Image IMPRV_MAX_SPEED_LIMIT;
public Image IMPRV_BRAKE_LIMIT;
public Image IMPRV_CONTROl_LIMIT;
public Button UPGRD_POWER;
public Button UPGRD_ACCELERATION;
public Button UPGRD_MAX_SPEED;
public Button UPGRD_BRAKE;
public Button UPGRD_CONTROl;
public Button UPGRD_ACCEPT;
/// <summary>
/// Button faces for a stat that can be bought, that cannot be afforded, or that is at its limit;
/// OPEN_IMPROVE chooses among them.
/// </summary>
public Sprite UPRGD_NOT;
public Sprite UPRGD_AVAIL;
public Sprite UPRGD_MAX;
/// <summary>
/// Icon of the detail tier an upgrade costs: gray for classes D and C, silver for B, gold for A.
/// </summary>
public Sprite DET_GRAY;
public Sprite DET_SILVER;
public Sprite DET_GOLD;
public Text POWER_COST;
public Text ACCELERATION_COST;
public Text MAX_SPEED_COST;
public Text BRAKE_COST;
public Text CONTROl_COST;
/// <summary>
/// Two label sets show the same detail counts; UPD_DET and IMPROVE_ACCEPT write both.
/// </summary>
public Text GRAY_DET;
public Text SILV_DET;
public Text GOLD_DET;
public Text GRAY_DET2;
public Text SILV_DET2;
public Text GOLD_DET2;
public Text NEED_DETAILS_TEXT;
public Image NEED_DETAILS_IMG;
/// <summary>
/// Enabled only when enough details are held: 25 gray for a silver, 50 gray for a gold, 2 silver
/// for a gold.
/// </summary>
public Button GR_EXCHANGE_GOLD_BUT;
public Button GR_EXCHANGE_SIVLER_BUT;
public Button SL_EXCHANGE_GOLD_BUT;

 

/// <summary>
/// Current stat values of the displayed car in the 0..1 range, read from keys
/// CAR_&lt;index&gt;POWER and so on; each upgrade adds 0.05.
/// </summary>
float CAR_POWER;
float CAR_ACCELERATION;
float CAR_MAX_SPEED;
float CAR_BRAKE;
float CAR_CONTROl;

/// <summary>
/// Per-car caps set by CLASS_NAME_CAR; a stat at or above its cap shows as maxed.
/// </summary>
float CAR_POWER_LIMIT;
float CAR_ACCELERATION_LIMIT;
float CAR_MAX_SPEED_LIMIT;
float CAR_BRAKE_LIMIT;
float CAR_CONTROl_LIMIT;

/// <summary>
/// Money price of the next upgrade for each stat. OPEN_IMPROVE computes them, and the dialogs and
/// IMPROVE_ACCEPT reuse them.
/// </summary>
int POWER_COST_;
int ACCELERATION_COST_;
int MAX_SPEED_COST_;
int BRAKE_COST_;
int CONTROl_COST_;
/// <summary>
/// Detail count required by the last opened upgrade dialog. IMPROVE_ACCEPT subtracts this same
/// value, so a dialog must be opened before accepting.
/// </summary>
int NEED_DETAILS;

/// <summary>
/// Statics mirrored from PlayerPrefs in Start; each change in this class writes the matching key
/// back.
/// </summary>
public static int PLAYER_MONEY;
public static int PLAYER_LEVEL;
public static float PLAYER_XP;      

/// <summary>
/// Counts of the three detail tiers, kept in step with the GRAY_DET, SILVER_DET and GOLD_DET keys.
/// </summary>
public static int GRAY_DETAIL;
public static int SILVER_DETAIL;
public static int GOLD_DETAIL;

    // Use this for initialization
    void Start () {
  	// Each effect flag means on when it is 1, and any other value takes the else branch. Bloom is
  	// set first because the color block below turns bloom off again when COLOR_FX is 1.
  	if(PlayerPrefs.GetInt("BLOOM_FX")==1){
  	
	GetComponent<FxPro>().enabled = true;
	GetComponent<FxPro>().BloomEnabled = true;}else{
	
	GetComponent<FxPro>().BloomEnabled = false;
	}
	
	///NOISE FILTER
	if(PlayerPrefs.GetInt("NOISE_FX")==1){
	
	// Noise on enables the component and sets film grain; noise off only zeroes the intensity and
	// leaves the enabled state as the bloom step left it.
	GetComponent<FxPro>().enabled = true;
	GetComponent<FxPro>().FilmGrainIntensity = 1.0f;
	GetComponent<FxPro>().FilmGrainTiling = 6.2f;	
	
	}else{GetComponent<FxPro>().FilmGrainIntensity = 0;}
	
	if(PlayerPrefs.GetInt("COLOR_FX")==1){
	
	// With COLOR_FX on, bloom is forced off here, overriding the BLOOM_FX choice above.
	GetComponent<FxPro>().LensDirtIntensity = 1.0f;
	GetComponent<FxPro>().enabled = true;
	GetComponent<FxPro>().BloomEnabled = false;
	GetComponent<FxPro>().ColorEffectsEnabled = true;
	
	}else{GetComponent<FxPro>().LensDirtIntensity = 0;
	GetComponent<FxPro>().ColorEffectsEnabled = false;}
	
	// Disabling and re-enabling the component runs its OnDisable and OnEnable callbacks after the
	// settings above have changed.
	if(GetComponent<FxPro>().enabled == true){
	GetComponent<FxPro>().enabled = false;
	GetComponent<FxPro>().enabled = true;}
	
	
// Update overrides SEL_BUTTON's state from the first frame on.
SEL_BUTTON.SetActive(true);
HIGHlight_back.SetActive(false);
	// PlayerPrefs returns 0 for keys not yet stored, so a fresh save starts with no money, level 0
	// and an empty XP bar.
	PLAYER_MONEY = PlayerPrefs.GetInt("MONEY");
    PLAYER_LEVEL = PlayerPrefs.GetInt("LEVEL");
    PLAYER_XP = PlayerPrefs.GetFloat("XP_LEVEL");

GRAY_DETAIL = PlayerPrefs.GetInt("GRAY_DET");
SILVER_DETAIL = PlayerPrefs.GetInt("SILVER_DET");
GOLD_DETAIL = PlayerPrefs.GetInt("GOLD_DET");
    
// Fills the detail labels and exchange buttons from the counts just loaded.
UPD_DET();

// SET_CAR_DATA has to run before CLASS_NAME_CAR, because CLASS_NAME_CAR reads the per-car stat
// keys that SET_CAR_DATA seeds on first launch.
SET_CAR_DATA();        
  
DRAG_VIEW = PlayerPrefs.GetInt("MENU_DRAG",1);
// The garage always opens on the first car, whatever was shown last time.
CURRENT_CAR = 0;
// The spawned car is a display model with the engine off, no input and camera height 1. NEXT_CAR
// and PREVIUS_CAR later remove it by the Player tag, so the prefab needs that tag to be cleared.
GameObject SPAWN_PLAYER = Instantiate(CAR_PREFAB[CURRENT_CAR],new Vector3(673.85f,20,312.7f) ,CAR_PREFAB[CURRENT_CAR].transform.rotation);

		
        
        SPAWN_PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
        SPAWN_PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().canControl = false;
        SPAWN_PLAYER.gameObject.GetComponent<RCC_CameraConfig>().height =1;
	
	
    // Sets name, price, class, limits and lock state for car 0 and loads its stats, which Update
    // then animates into the bars.
    CLASS_NAME_CAR();
	
	PLAYER_MONEY_TEXT.text = PLAYER_MONEY + " $";
	// LANGUAGE 0 selects the Russian labels throughout, and any other value selects English.
	if(MENU_MANAGER.LANGUAGE==0){
	PLAYER_XP_TEXT.text =  PLAYER_LEVEL + " Уровень";
	}else{PLAYER_XP_TEXT.text =  PLAYER_LEVEL + " Level";}
	PLAYER_XP_LEVEL.fillAmount = PLAYER_XP;
    // The first tutorial appears after a delay through the TUT coroutine.
    StartCoroutine(TUT());
    }
	
	   /// <summary>
	   /// After 1.2 seconds, shows the first tutorial panel and the shared TUT_obj overlay unless
	   /// TUTORIAL_2 is already 1. CLOSE_TUT1 sets that flag, so the panel shows once per save.
	   /// </summary>
	   IEnumerator TUT()
    {
        yield return new WaitForSeconds(1.2f);
        if (PlayerPrefs.GetInt("TUTORIAL_2") == 0)
        {
            TUT_1.SetActive(true);
            AudioSource.PlayClipAtPoint(NOTICE, Camera.main.transform.position);
            TUT_obj.SetActive(true);
        }
    }
    /// <summary>
    /// Each CLOSE_TUT method hides its panel and the shared overlay and stores a flag: TUT_1 writes
    /// TUTORIAL_2, TUT_2 writes TUTORIAL_3 and TUT_3 writes TUTORIAL_4. ACCEPT_BUY_CAR and
    /// OPEN_IMPROVE check the last two before showing TUT_2 and TUT_3.
    /// </summary>
    public void CLOSE_TUT1()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        TUT_1.SetActive(false);
        TUT_obj.SetActive(false);
        PlayerPrefs.SetInt("TUTORIAL_2", 1); PlayerPrefs.Save();
    }
	
	  public void CLOSE_TUT2()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        TUT_2.SetActive(false);
        TUT_obj.SetActive(false);
        PlayerPrefs.SetInt("TUTORIAL_3", 1); PlayerPrefs.Save();
        // The highlight appears only after the second tutorial closes; Start hides it.
        HIGHlight_back.SetActive(true);
    }
    public void CLOSE_TUT3()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        TUT_3.SetActive(false);
        TUT_obj.SetActive(false);
        PlayerPrefs.SetInt("TUTORIAL_4", 1); PlayerPrefs.Save();
    }
	
	
	
	/// <summary>
	/// Sets MENU_MANAGER flags before loading scene index 0; SEL_CAR sets IS_GARAGE_RETURN to true
	/// instead.
	/// </summary>
	public void BACK_MENU(){
	
	AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
	
	MENU_MANAGER.MULTIPLAYER_MODE = true;
	MENU_MANAGER.IS_GARAGE_RETURN = false;
	   
	Application.LoadLevel(0);
	
	}
	
	/// <summary>
	/// Refreshes both label sets from the static counts and re-derives the exchange button states,
	/// so it must run after any change to a count. Example: 30 gray and 1 silver enable
	/// gray-to-silver only.
	/// </summary>
	void UPD_DET(){
	GRAY_DET.text = string.Empty + GRAY_DETAIL;
	GRAY_DET2.text = string.Empty + GRAY_DETAIL;
	SILV_DET.text = string.Empty + SILVER_DETAIL;
	SILV_DET2.text = string.Empty + SILVER_DETAIL;
	GOLD_DET.text = string.Empty + GOLD_DETAIL;
	GOLD_DET2.text = string.Empty + GOLD_DETAIL;
	  
	  // GRAY_DETAIL > 24 means at least 25, the cost of one silver. Likewise > 49 means 50 for one
	  // gold, and SILVER_DETAIL > 1 means 2 silver for one gold.
	  if(GRAY_DETAIL>24){GR_EXCHANGE_SIVLER_BUT.interactable = true;}else{GR_EXCHANGE_SIVLER_BUT.interactable = false;};
	  if(GRAY_DETAIL>49){GR_EXCHANGE_GOLD_BUT.interactable = true;}else{GR_EXCHANGE_GOLD_BUT.interactable = false;};
	  if(SILVER_DETAIL>1){SL_EXCHANGE_GOLD_BUT.interactable = true;}else{SL_EXCHANGE_GOLD_BUT.interactable = false;};
	
	}
	
	/// <summary>
	/// Trades 25 gray for 1 silver and relies on UPD_DET having enabled the button only when at
	/// least 25 gray are held. Example: 60 gray and 0 silver become 35 gray and 1 silver.
	/// </summary>
	public void GRAY_EXCHANGE_TO_SILVER(){
	
	AudioSource.PlayClipAtPoint(METAL, Camera.main.transform.position);
	bool GRAY_EXCHANGE_TO_SILVER_CO;
	GRAY_EXCHANGE_TO_SILVER_CO = false;
	if(!GRAY_EXCHANGE_TO_SILVER_CO){
	
	GRAY_DETAIL = GRAY_DETAIL - 25;
	SILVER_DETAIL = SILVER_DETAIL + 1;
	
	// UPD_DET runs before saving here and after saving in the other two exchanges; the result is
	// the same because it only reads the statics.
	UPD_DET();
	
	// All three counts are written even when one is unchanged, then Save writes them to storage.
	PlayerPrefs.SetInt("GRAY_DET",GRAY_DETAIL);
	PlayerPrefs.SetInt("SILVER_DET",SILVER_DETAIL);
	PlayerPrefs.SetInt("GOLD_DET",GOLD_DETAIL);
	PlayerPrefs.Save();
	GRAY_EXCHANGE_TO_SILVER_CO = true;	
	}		
	
	}
	
	/// <summary>
	/// Trades 50 gray for 1 gold. Example: 120 gray and 3 gold become 70 gray and 4 gold.
	/// </summary>
	public void GRAY_EXCHANGE_TO_GOLD(){
	
	AudioSource.PlayClipAtPoint(METAL, Camera.main.transform.position);
	bool GRAY_EXCHANGE_TO_GOLD_CO;
	GRAY_EXCHANGE_TO_GOLD_CO = false;
	if(!GRAY_EXCHANGE_TO_GOLD_CO){
	
	GRAY_DETAIL = GRAY_DETAIL - 50;
	GOLD_DETAIL = GOLD_DETAIL + 1;
	
	PlayerPrefs.SetInt("GRAY_DET",GRAY_DETAIL);
	PlayerPrefs.SetInt("SILVER_DET",SILVER_DETAIL);
	PlayerPrefs.SetInt("GOLD_DET",GOLD_DETAIL);
	PlayerPrefs.Save();
	
	UPD_DET();
	GRAY_EXCHANGE_TO_GOLD_CO = true;	
	}	
	
	}

/// <summary>
/// Trades 2 silver for 1 gold; UPD_DET enables this button only at 2 or more silver.
/// </summary>
public void SILV_EXCHANGE_TO_GOLD(){
	
	AudioSource.PlayClipAtPoint(METAL, Camera.main.transform.position);
	bool SILV_EXCHANGE_TO_GOLD_CO;
	SILV_EXCHANGE_TO_GOLD_CO = false;
	if(!SILV_EXCHANGE_TO_GOLD_CO){
	
	SILVER_DETAIL = SILVER_DETAIL - 2;
	GOLD_DETAIL = GOLD_DETAIL + 1;
	
	PlayerPrefs.SetInt("GRAY_DET",GRAY_DETAIL);
	PlayerPrefs.SetInt("SILVER_DET",SILVER_DETAIL);
	PlayerPrefs.SetInt("GOLD_DET",GOLD_DETAIL);
	PlayerPrefs.Save();
	
	UPD_DET();
	SILV_EXCHANGE_TO_GOLD_CO = true;	
	}	
	
	}
	
	
	/// <summary>
	/// Swaps the improve panel for the exchange panel and repeats UPD_DET's button rules without
	/// refreshing the labels.
	/// </summary>
	public void OPEN_EXCHANGE(){
	
	AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
	IMRV_obj.SetActive(false);
	EXCHG_IMAGE_obj.SetActive(true);
	EXCHANGE_WINDOW.SetActive(true);
	IMPROVE_WINDOW.SetActive(false);
	if(GRAY_DETAIL>24){GR_EXCHANGE_SIVLER_BUT.interactable = true;}else{GR_EXCHANGE_SIVLER_BUT.interactable = false;};
	  if(GRAY_DETAIL>49){GR_EXCHANGE_GOLD_BUT.interactable = true;}else{GR_EXCHANGE_GOLD_BUT.interactable = false;};
	  if(SILVER_DETAIL>1){SL_EXCHANGE_GOLD_BUT.interactable = true;}else{SL_EXCHANGE_GOLD_BUT.interactable = false;};
	}
	
	/// <summary>
	/// Reverses the four panel toggles made by OPEN_EXCHANGE.
	/// </summary>
	public void CLOSE_EXCHANGE(){
	
	AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
	IMRV_obj.SetActive(true);
	EXCHG_IMAGE_obj.SetActive(false);
	EXCHANGE_WINDOW.SetActive(false);
	IMPROVE_WINDOW.SetActive(true);
	}
	/// <summary>
	/// Dismisses the result window shown at the end of IMPROVE_ACCEPT and returns to the improve
	/// panel, whose values OPEN_IMPROVE already refreshed.
	/// </summary>
	public void CLOSE_COMPLETE_IMPROVE(){
	
	AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
	UPRGD_COMPLETE_WINDOW.SetActive(false);
	UPRG_IMAGE_obj.SetActive(false);
	IMPROVE_WINDOW.SetActive(true);
	IMRV_obj.SetActive(true);
	
	}

	/// <summary>
	/// Builds the improve panel for CURRENT_CAR. It reloads the five stats, shows them beside the
	/// limits CLASS_NAME_CAR last set, prices each next upgrade and sets each stat button to
	/// available, unaffordable or maxed. IMPROVE_ACCEPT calls it again to refresh after a purchase.
	/// </summary>
	public void OPEN_IMPROVE(){
	
	
	// Shows the third tutorial on every opening until CLOSE_TUT3 stores TUTORIAL_4.
	if(PlayerPrefs.GetInt("TUTORIAL_4")==0){TUT_3.SetActive(true);
	AudioSource.PlayClipAtPoint(NOTICE, Camera.main.transform.position);
	TUT_obj.SetActive(true); }
	
	AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
	PLAYER_MONEY_TEXT.text = PLAYER_MONEY + " $";

	// Stats are reloaded here because IMPROVE_ACCEPT may have just saved a new value.
	CAR_POWER = PlayerPrefs.GetFloat("CAR_"+ CURRENT_CAR +"POWER");
	CAR_ACCELERATION = PlayerPrefs.GetFloat("CAR_"+ CURRENT_CAR +"ACC");
	CAR_MAX_SPEED = PlayerPrefs.GetFloat("CAR_"+ CURRENT_CAR +"SPEED");
	CAR_BRAKE = PlayerPrefs.GetFloat("CAR_"+ CURRENT_CAR +"BRAKE");
	CAR_CONTROl = PlayerPrefs.GetFloat("CAR_"+ CURRENT_CAR +"CONTROL");

 IMPRV_POWER.fillAmount = CAR_POWER;
 IMPRV_ACCELERATION.fillAmount = CAR_ACCELERATION;
 IMPRV_MAX_SPEED.fillAmount= CAR_MAX_SPEED;
 IMPRV_BRAKE.fillAmount=CAR_BRAKE;
 IMPRV_CONTROl.fillAmount=CAR_CONTROl;

 // The limits are not read from PlayerPrefs; they hold whatever CLASS_NAME_CAR assigned for the
 // current index.
 IMPRV_POWER_LIMIT.fillAmount=CAR_POWER_LIMIT;
 IMPRV_ACCELERATION_LIMIT.fillAmount=CAR_ACCELERATION_LIMIT;
 IMPRV_MAX_SPEED_LIMIT.fillAmount=CAR_MAX_SPEED_LIMIT;
 IMPRV_BRAKE_LIMIT.fillAmount=CAR_BRAKE_LIMIT;
 IMPRV_CONTROl_LIMIT.fillAmount=CAR_CONTROl_LIMIT;
	
	// Each car index adds 5000 to every upgrade price.
	int C_PRICE = CURRENT_CAR*5000;

// Price is base + index*5000 + round(stat*weight/4). Example: car 2 with power 0.1 gives 500 +
// 10000 + 2250 = 12750, and each further 0.05 of power adds 1125.
POWER_COST_ = 500 + C_PRICE + (int) Mathf.Round((CAR_POWER*90000/4));
ACCELERATION_COST_ = 800 + C_PRICE + (int) Mathf.Round((CAR_ACCELERATION*50000/4));
MAX_SPEED_COST_ = 600 + C_PRICE + (int) Mathf.Round((CAR_MAX_SPEED*75000/4));
BRAKE_COST_ = 700 + C_PRICE + (int) Mathf.Round((CAR_BRAKE*30000/4));
// Mathf.Round rounds halves to even. Example: control 0.25 gives 11250/4 = 2812.5, which rounds to
// 2812, not 2813.
CONTROl_COST_ = 1000  + C_PRICE+ (int) Mathf.Round((CAR_CONTROl*45000/4));

POWER_COST.text = POWER_COST_ + " $";
ACCELERATION_COST.text = ACCELERATION_COST_ + " $";
MAX_SPEED_COST.text = MAX_SPEED_COST_ + " $";
BRAKE_COST.text = BRAKE_COST_ + " $";
CONTROl_COST.text = CONTROl_COST_ + " $";
	
	
	// Three checks run in order for each stat. Below the limit enables the button; below the limit
	// but unaffordable then disables it; at or over the limit disables it with the max sprite, a
	// MAX label over the price and a Social.ReportProgress of 100 on every opening.
	if(CAR_POWER < CAR_POWER_LIMIT){UPGRD_POWER.interactable = true; UPGRD_POWER.GetComponent<Image>().sprite = UPRGD_AVAIL;  }
	 // Here & evaluates both bool operands and gives the same result as &&. Example: money 10000
	 // against a cost of 12750, with power under its limit, ends unaffordable.
	 if(CAR_POWER < CAR_POWER_LIMIT & PLAYER_MONEY < POWER_COST_  ){UPGRD_POWER.interactable = false;  UPGRD_POWER.GetComponent<Image>().sprite = UPRGD_NOT;}
	if(CAR_POWER >= CAR_POWER_LIMIT){ 
	
	Social.ReportProgress("YOUR_ACHIEVEMENT_ID_POWER_MAX",100,(bool success) => {});
	UPGRD_POWER.interactable = false;  UPGRD_POWER.GetComponent<Image>().sprite = UPRGD_MAX;
		if(MENU_MANAGER.LANGUAGE==0){POWER_COST.text = "МАКС";}else{POWER_COST.text = "MAX";}
	}
	
	if(CAR_ACCELERATION < CAR_ACCELERATION_LIMIT){UPGRD_ACCELERATION.interactable = true;  UPGRD_ACCELERATION.GetComponent<Image>().sprite = UPRGD_AVAIL;}
	if(CAR_ACCELERATION < CAR_ACCELERATION_LIMIT & PLAYER_MONEY < ACCELERATION_COST_  ){UPGRD_ACCELERATION.interactable = false;   UPGRD_ACCELERATION.GetComponent<Image>().sprite = UPRGD_NOT;}
	if(CAR_ACCELERATION >= CAR_ACCELERATION_LIMIT){ 
	
	Social.ReportProgress("YOUR_ACHIEVEMENT_ID_ACCELERATION_MAX",100,(bool success) => {});
	UPGRD_ACCELERATION.interactable = false;    UPGRD_ACCELERATION.GetComponent<Image>().sprite = UPRGD_MAX;
		if(MENU_MANAGER.LANGUAGE==0){ACCELERATION_COST.text = "МАКС";}else{ACCELERATION_COST.text = "MAX";}
	}
	
	if(CAR_MAX_SPEED < CAR_MAX_SPEED_LIMIT){UPGRD_MAX_SPEED.interactable = true;  UPGRD_MAX_SPEED.GetComponent<Image>().sprite = UPRGD_AVAIL;}
	if(CAR_MAX_SPEED < CAR_MAX_SPEED_LIMIT & PLAYER_MONEY < MAX_SPEED_COST_  ){UPGRD_MAX_SPEED.interactable = false;    UPGRD_MAX_SPEED.GetComponent<Image>().sprite = UPRGD_NOT;}
	if(CAR_MAX_SPEED >= CAR_MAX_SPEED_LIMIT){ 
	
	Social.ReportProgress("YOUR_ACHIEVEMENT_ID_SPEED_MAX",100,(bool success) => {});
	UPGRD_MAX_SPEED.interactable = false;     UPGRD_MAX_SPEED.GetComponent<Image>().sprite = UPRGD_MAX;
		if(MENU_MANAGER.LANGUAGE==0){MAX_SPEED_COST.text = "МАКС";}else{MAX_SPEED_COST.text = "MAX";}
	}
	
	if(CAR_BRAKE < CAR_BRAKE_LIMIT){UPGRD_BRAKE.interactable = true;    UPGRD_BRAKE.GetComponent<Image>().sprite = UPRGD_AVAIL;}
	if(CAR_BRAKE < CAR_BRAKE_LIMIT & PLAYER_MONEY < BRAKE_COST_  ){UPGRD_BRAKE.interactable = false;      UPGRD_BRAKE.GetComponent<Image>().sprite = UPRGD_NOT;}
	if(CAR_BRAKE >= CAR_BRAKE_LIMIT){ 
	
	Social.ReportProgress("YOUR_ACHIEVEMENT_ID_BRAKE_MAX",100,(bool success) => {});
	UPGRD_BRAKE.interactable = false;     UPGRD_BRAKE.GetComponent<Image>().sprite = UPRGD_MAX;
		if(MENU_MANAGER.LANGUAGE==0){BRAKE_COST.text = "МАКС";}else{BRAKE_COST.text = "MAX";}
	}
	
	if(CAR_CONTROl < CAR_CONTROl_LIMIT){UPGRD_CONTROl.interactable = true;    UPGRD_CONTROl.GetComponent<Image>().sprite = UPRGD_AVAIL;}
	if(CAR_CONTROl < CAR_CONTROl_LIMIT & PLAYER_MONEY < CONTROl_COST_  ){UPGRD_CONTROl.interactable = false;       UPGRD_CONTROl.GetComponent<Image>().sprite = UPRGD_NOT;}
	if(CAR_CONTROl >= CAR_CONTROl_LIMIT){ 
	
	Social.ReportProgress("YOUR_ACHIEVEMENT_ID_CONTROL_MAX",100,(bool success) => {});
	UPGRD_CONTROl.interactable = false;      UPGRD_CONTROl.GetComponent<Image>().sprite = UPRGD_MAX;
		if(MENU_MANAGER.LANGUAGE==0){CONTROl_COST.text = "МАКС";}else{CONTROl_COST.text = "MAX";}
	}
	
	// These three steps make the improve panel replace the main window.
	IMRV_obj.SetActive(true);
	MAIN_WINDOW.SetActive(false);
	IMPROVE_WINDOW.SetActive(true);
	
	}
	
	/// <summary>
	/// Fills the shared confirm dialog for power and works out the details it needs from the money
	/// price; the divisor and tier depend on the class label. Integer division rounds down, so
	/// 12750 on a class D car needs 12750/180 = 70 gray.
	/// </summary>
	public void IMPROVE_POWER_OPEN(){
	
	AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
	
	UPRGD_WINDOW.SetActive(true);
	UPGRD_COST_.text =  POWER_COST_ + " $";
	// UPGRD_TARGET's text is the key that IMPROVE_ACCEPT matches later, so these labels must equal
	// the strings tested there.
	if(MENU_MANAGER.LANGUAGE==0){UPGRD_TARGET.text =  "Мощность" ;}else{UPGRD_TARGET.text =  "Power" ;}
	UPGRD_BALANCE.text =  PLAYER_MONEY + " $";
	
	    // Four separate tests on CLASS_NAME_TEXT. A label matching none leaves NEED_DETAILS and
	    // the accept button as the previous dialog set them.
	    if (CLASS_NAME_TEXT.text == "CLASS D") {NEED_DETAILS_IMG.sprite = DET_GRAY;
	NEED_DETAILS =POWER_COST_/180;
	  // Accept is enabled by details alone; affordability in money was settled earlier by the stat
	  // button's state in OPEN_IMPROVE.
	  if(GRAY_DETAIL<NEED_DETAILS){UPGRD_ACCEPT.interactable = false;}else{UPGRD_ACCEPT.interactable = true;}}
	
	    if (CLASS_NAME_TEXT.text == "CLASS C") {NEED_DETAILS_IMG.sprite = DET_GRAY;
	NEED_DETAILS =POWER_COST_/140;
	  if(GRAY_DETAIL<NEED_DETAILS){UPGRD_ACCEPT.interactable = false;}else{UPGRD_ACCEPT.interactable = true;}}
	
	    if (CLASS_NAME_TEXT.text == "CLASS B") {NEED_DETAILS_IMG.sprite = DET_SILVER;
	// Class B example: car 9 at power 0.5 costs 500 + 45000 + 11250 = 56750 and needs 56750/3000 =
	// 18 silver.
	NEED_DETAILS =POWER_COST_/3000;
	  if(SILVER_DETAIL<NEED_DETAILS){UPGRD_ACCEPT.interactable = false;}else{UPGRD_ACCEPT.interactable = true;}}
	
	    if (CLASS_NAME_TEXT.text == "CLASS A") {NEED_DETAILS_IMG.sprite = DET_GOLD;
	NEED_DETAILS =POWER_COST_/4000;
	  if(GOLD_DETAIL<NEED_DETAILS){UPGRD_ACCEPT.interactable = false;}else{UPGRD_ACCEPT.interactable = true;}}
	
	// Shows the count of whichever tier the icon above names.
	NEED_DETAILS_TEXT.text = NEED_DETAILS + string.Empty;
	}
	/// <summary>
	/// Same flow as IMPROVE_POWER_OPEN, for acceleration, with divisors 140, 150, 2500 and 4200 for
	/// classes D to A.
	/// </summary>
	public void IMPROVE_ACC_OPEN(){
	
	AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
	
	UPRGD_WINDOW.SetActive(true);
	UPGRD_COST_.text =  ACCELERATION_COST_ + " $";
	if(MENU_MANAGER.LANGUAGE==0){UPGRD_TARGET.text =  "Разгон" ;}else{UPGRD_TARGET.text =  "Acceleration" ;}
	UPGRD_BALANCE.text =  PLAYER_MONEY + " $";
	
	// Example: car 0 with acceleration 0.1 costs 800 + 0 + 1250 = 2050 and needs 2050/140 = 14
	// gray.
	if (CLASS_NAME_TEXT.text == "CLASS D") {NEED_DETAILS_IMG.sprite = DET_GRAY;
	NEED_DETAILS =ACCELERATION_COST_/140;
	  if(GRAY_DETAIL<NEED_DETAILS){UPGRD_ACCEPT.interactable = false;}else{UPGRD_ACCEPT.interactable = true;}}
	
	    if (CLASS_NAME_TEXT.text == "CLASS C") {NEED_DETAILS_IMG.sprite = DET_GRAY;
	NEED_DETAILS =ACCELERATION_COST_/150;
	  if(GRAY_DETAIL<NEED_DETAILS){UPGRD_ACCEPT.interactable = false;}else{UPGRD_ACCEPT.interactable = true;}}
	
	    if (CLASS_NAME_TEXT.text == "CLASS B") {NEED_DETAILS_IMG.sprite = DET_SILVER;
	NEED_DETAILS =ACCELERATION_COST_/2500;
	  if(SILVER_DETAIL<NEED_DETAILS){UPGRD_ACCEPT.interactable = false;}else{UPGRD_ACCEPT.interactable = true;}}
	
	    if (CLASS_NAME_TEXT.text == "CLASS A") {NEED_DETAILS_IMG.sprite = DET_GOLD;
	NEED_DETAILS =ACCELERATION_COST_/4200;
	  if(GOLD_DETAIL<NEED_DETAILS){UPGRD_ACCEPT.interactable = false;}else{UPGRD_ACCEPT.interactable = true;}}
	
	NEED_DETAILS_TEXT.text = NEED_DETAILS + string.Empty;
	}
	/// <summary>
	/// Brake dialog with divisors 120, 150, 2500 and 4500. Example: car 0 with brake 0.05 costs 700
	/// + 375 = 1075 and needs 1075/120 = 8 gray.
	/// </summary>
	public void IMPROVE_BRAKE_OPEN(){
	
	AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
	
	UPRGD_WINDOW.SetActive(true);
	UPGRD_COST_.text =  BRAKE_COST_ + " $";
	if(MENU_MANAGER.LANGUAGE==0){UPGRD_TARGET.text =  "Тормоза" ;}else{UPGRD_TARGET.text =  "Brakes" ;}
	UPGRD_BALANCE.text =  PLAYER_MONEY + " $";
	
	if (CLASS_NAME_TEXT.text == "CLASS D") {NEED_DETAILS_IMG.sprite = DET_GRAY;
	NEED_DETAILS =BRAKE_COST_/120;
	  if(GRAY_DETAIL<NEED_DETAILS){UPGRD_ACCEPT.interactable = false;}else{UPGRD_ACCEPT.interactable = true;}}
	
	 if (CLASS_NAME_TEXT.text == "CLASS C") {NEED_DETAILS_IMG.sprite = DET_GRAY;
	NEED_DETAILS =BRAKE_COST_/150;
	  if(GRAY_DETAIL<NEED_DETAILS){UPGRD_ACCEPT.interactable = false;}else{UPGRD_ACCEPT.interactable = true;}}
	
	 if (CLASS_NAME_TEXT.text == "CLASS B") {NEED_DETAILS_IMG.sprite = DET_SILVER;
	NEED_DETAILS =BRAKE_COST_/2500;
	  if(SILVER_DETAIL<NEED_DETAILS){UPGRD_ACCEPT.interactable = false;}else{UPGRD_ACCEPT.interactable = true;}}
	
	    if (CLASS_NAME_TEXT.text == "CLASS A") {NEED_DETAILS_IMG.sprite = DET_GOLD;
	NEED_DETAILS =BRAKE_COST_/4500;
	  if(GOLD_DETAIL<NEED_DETAILS){UPGRD_ACCEPT.interactable = false;}else{UPGRD_ACCEPT.interactable = true;}}
	
	
	NEED_DETAILS_TEXT.text = NEED_DETAILS + string.Empty;
	}
	
	/// <summary>
	/// Closes the confirm dialog without charging anything.
	/// </summary>
	public void IMPROVE_UPRGD_CLOSE(){
	
	AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
	
	IMRV_obj.SetActive(true);
	UPRGD_WINDOW.SetActive(false);
	IMPROVE_WINDOW.SetActive(true);
	}
	
	/// <summary>
	/// Control dialog with divisors 120, 150, 2500 and 4500. Example: car 5, class C, at control
	/// 0.25 costs 1000 + 25000 + 2812 = 28812 and needs 28812/150 = 192 gray.
	/// </summary>
	public void IMPROVE_CONTROL_OPEN(){
	
	AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
	
	UPRGD_WINDOW.SetActive(true);
	UPGRD_COST_.text =  CONTROl_COST_ + " $";
	if(MENU_MANAGER.LANGUAGE==0){UPGRD_TARGET.text =  "Управление" ;}else{UPGRD_TARGET.text =  "Control" ;}
	UPGRD_BALANCE.text =  PLAYER_MONEY + " $";
	
	 if (CLASS_NAME_TEXT.text == "CLASS D") {NEED_DETAILS_IMG.sprite = DET_GRAY;
	NEED_DETAILS =CONTROl_COST_/120;
	  if(GRAY_DETAIL<NEED_DETAILS){UPGRD_ACCEPT.interactable = false;}else{UPGRD_ACCEPT.interactable = true;}}
	
	 if (CLASS_NAME_TEXT.text == "CLASS C") {NEED_DETAILS_IMG.sprite = DET_GRAY;
	NEED_DETAILS =CONTROl_COST_/150;
	  if(GRAY_DETAIL<NEED_DETAILS){UPGRD_ACCEPT.interactable = false;}else{UPGRD_ACCEPT.interactable = true;}}
	
	 if (CLASS_NAME_TEXT.text == "CLASS B") {NEED_DETAILS_IMG.sprite = DET_SILVER;
	NEED_DETAILS =CONTROl_COST_/2500;
	  if(SILVER_DETAIL<NEED_DETAILS){UPGRD_ACCEPT.interactable = false;}else{UPGRD_ACCEPT.interactable = true;}}
	
	    if (CLASS_NAME_TEXT.text == "CLASS A") {NEED_DETAILS_IMG.sprite = DET_GOLD;
	NEED_DETAILS =CONTROl_COST_/4500;
	  if(GOLD_DETAIL<NEED_DETAILS){UPGRD_ACCEPT.interactable = false;}else{UPGRD_ACCEPT.interactable = true;}}
	
	
	NEED_DETAILS_TEXT.text = NEED_DETAILS + string.Empty;
	}
	
	
	/// <summary>
	/// Max speed dialog with divisors 120, 150, 3000 and 4500. Example: car 3 at speed 0.2 costs
	/// 600 + 15000 + 3750 = 19350 and needs 19350/120 = 161 gray.
	/// </summary>
	public void IMPROVE_SPEED_OPEN(){
	
	AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
	
	UPRGD_WINDOW.SetActive(true);
	UPGRD_COST_.text =  MAX_SPEED_COST_ + " $";
	if(MENU_MANAGER.LANGUAGE==0){UPGRD_TARGET.text =  "Макс. скорость" ;}else{UPGRD_TARGET.text =  "Max speed" ;}
	UPGRD_BALANCE.text =  PLAYER_MONEY + " $";
	
	if (CLASS_NAME_TEXT.text == "CLASS D") {NEED_DETAILS_IMG.sprite = DET_GRAY;
	NEED_DETAILS =MAX_SPEED_COST_/120;
	  if(GRAY_DETAIL<NEED_DETAILS){UPGRD_ACCEPT.interactable = false;}else{UPGRD_ACCEPT.interactable = true;}}
	
	if (CLASS_NAME_TEXT.text == "CLASS C") {NEED_DETAILS_IMG.sprite = DET_GRAY;
	NEED_DETAILS =MAX_SPEED_COST_/150;
	  if(GRAY_DETAIL<NEED_DETAILS){UPGRD_ACCEPT.interactable = false;}else{UPGRD_ACCEPT.interactable = true;}}
	
	if (CLASS_NAME_TEXT.text == "CLASS B") {NEED_DETAILS_IMG.sprite = DET_SILVER;
	NEED_DETAILS =MAX_SPEED_COST_/3000;
	  if(SILVER_DETAIL<NEED_DETAILS){UPGRD_ACCEPT.interactable = false;}else{UPGRD_ACCEPT.interactable = true;}}
	
	if (CLASS_NAME_TEXT.text == "CLASS A") {NEED_DETAILS_IMG.sprite = DET_GOLD;
	NEED_DETAILS =MAX_SPEED_COST_/4500;
	  if(GOLD_DETAIL<NEED_DETAILS){UPGRD_ACCEPT.interactable = false;}else{UPGRD_ACCEPT.interactable = true;}}
	
	NEED_DETAILS_TEXT.text = NEED_DETAILS + string.Empty;
	}
	
	/// <summary>
	/// Applies the upgrade chosen in the open dialog. It finds the stat from UPGRD_TARGET's text,
	/// adds 0.05, charges that stat's price, removes NEED_DETAILS from the class's tier, saves and
	/// re-runs OPEN_IMPROVE to reprice. It uses costs and NEED_DETAILS as last computed, so
	/// OPEN_IMPROVE and one dialog method must have run for the current car first.
	/// </summary>
	public void IMPROVE_ACCEPT(){
	
	AudioSource.PlayClipAtPoint(IMPROVE_SND, Camera.main.transform.position);
	bool IMPROVE_ACCEPT_CO;
	IMPROVE_ACCEPT_CO = false;
	
	// Both language spellings are accepted, so a dialog opened in either language maps to the same
	// stat.
	if(UPGRD_TARGET.text == "Управление"|| UPGRD_TARGET.text == "Control"){
		if(!IMPROVE_ACCEPT_CO){
			
		// Example: control 0.25 becomes 0.3 and money drops by CONTROl_COST_; the next
		// OPEN_IMPROVE prices from 0.3.
		CAR_CONTROl = CAR_CONTROl + 0.05f;	
		PLAYER_MONEY = PLAYER_MONEY - CONTROl_COST_;
		PlayerPrefs.SetInt("MONEY",PLAYER_MONEY);
		PlayerPrefs.SetFloat("CAR_"+ CURRENT_CAR +"CONTROL",CAR_CONTROl);
		PlayerPrefs.Save();
		IMPROVE_ACCEPT_CO = true;	
		}}
		
		if(UPGRD_TARGET.text == "Макс. скорость"|| UPGRD_TARGET.text == "Max speed"){
		if(!IMPROVE_ACCEPT_CO){
		CAR_MAX_SPEED = CAR_MAX_SPEED + 0.05f;	
		PLAYER_MONEY = PLAYER_MONEY - MAX_SPEED_COST_;
		PlayerPrefs.SetInt("MONEY",PLAYER_MONEY);
		PlayerPrefs.SetFloat("CAR_"+ CURRENT_CAR +"SPEED",CAR_MAX_SPEED);
		PlayerPrefs.Save();
		IMPROVE_ACCEPT_CO = true;	
		}}
		
		if(UPGRD_TARGET.text == "Тормоза"|| UPGRD_TARGET.text == "Brakes"){
		if(!IMPROVE_ACCEPT_CO){
		CAR_BRAKE = CAR_BRAKE + 0.05f;	
		PLAYER_MONEY = PLAYER_MONEY - BRAKE_COST_;
		PlayerPrefs.SetInt("MONEY",PLAYER_MONEY);
		PlayerPrefs.SetFloat("CAR_"+ CURRENT_CAR +"BRAKE",CAR_BRAKE);
		PlayerPrefs.Save();
		IMPROVE_ACCEPT_CO = true;	
		}}
		
		if(UPGRD_TARGET.text == "Разгон"|| UPGRD_TARGET.text == "Acceleration"){
		if(!IMPROVE_ACCEPT_CO){
		CAR_ACCELERATION = CAR_ACCELERATION + 0.05f;	
		PLAYER_MONEY = PLAYER_MONEY - ACCELERATION_COST_;
		PlayerPrefs.SetInt("MONEY",PLAYER_MONEY);
		PlayerPrefs.SetFloat("CAR_"+ CURRENT_CAR +"ACC",CAR_ACCELERATION);
		PlayerPrefs.Save();
		IMPROVE_ACCEPT_CO = true;	
		}}
		
		if(UPGRD_TARGET.text == "Мощность"|| UPGRD_TARGET.text == "Power"){
		if(!IMPROVE_ACCEPT_CO){
		CAR_POWER = CAR_POWER + 0.05f;	
		PLAYER_MONEY = PLAYER_MONEY - POWER_COST_;
		PlayerPrefs.SetInt("MONEY",PLAYER_MONEY);
		PlayerPrefs.SetFloat("CAR_"+ CURRENT_CAR +"POWER",CAR_POWER);
		PlayerPrefs.Save();
		IMPROVE_ACCEPT_CO = true;	
		}}
	
	// Details are deducted by class, not by stat: D and C take gray, B silver, A gold, matching
	// the tier the dialog showed.
	if (CLASS_NAME_TEXT.text == "CLASS D") {GRAY_DETAIL = GRAY_DETAIL - NEED_DETAILS;}
	if (CLASS_NAME_TEXT.text == "CLASS C") {GRAY_DETAIL = GRAY_DETAIL - NEED_DETAILS;}
	if (CLASS_NAME_TEXT.text == "CLASS B") {SILVER_DETAIL = SILVER_DETAIL - NEED_DETAILS;}
	if (CLASS_NAME_TEXT.text == "CLASS A") {GOLD_DETAIL = GOLD_DETAIL - NEED_DETAILS;}
	
	PlayerPrefs.SetInt("GRAY_DET",GRAY_DETAIL);
	PlayerPrefs.SetInt("SILVER_DET",SILVER_DETAIL);
	PlayerPrefs.SetInt("GOLD_DET",GOLD_DETAIL);
	
	// Labels are updated directly here rather than through UPD_DET, so the exchange button states
	// change only when UPD_DET or OPEN_EXCHANGE next runs.
	GRAY_DET.text = string.Empty + GRAY_DETAIL;
	GRAY_DET2.text = string.Empty + GRAY_DETAIL;
	SILV_DET.text = string.Empty + SILVER_DETAIL;
	SILV_DET2.text = string.Empty + SILVER_DETAIL;
	GOLD_DET.text = string.Empty + GOLD_DETAIL;
	GOLD_DET2.text = string.Empty + GOLD_DETAIL;
	
	// This Save covers the detail keys written above; the stat and money keys were already saved
	// in their branch.
	PlayerPrefs.Save();
	
	// OPEN_IMPROVE recomputes prices and buttons for the new stat, but it also shows the improve
	// panel and plays a click. The steps after it therefore hide that panel again so only the
	// completion window shows.
	OPEN_IMPROVE();
	
	IMRV_obj.SetActive(false);
	UPRGD_WINDOW.SetActive(false);
	IMPROVE_WINDOW.SetActive(false);
	UPRGD_COMPLETE_WINDOW.SetActive(true);
	UPRG_IMAGE_obj.SetActive(true);
	
	}
	
	
	/// <summary>
	/// Returns from the improve panel to the main window.
	/// </summary>
	public void CLOSE_IMPROVE(){
	
	AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
	
	IMRV_obj.SetActive(false);
	MAIN_WINDOW.SetActive(true);
	IMPROVE_WINDOW.SetActive(false);
	}
   
	/// <summary>
	/// Toggles DRAG and copies it into the static DRAG_VIEW. Switching on also enables the
	/// RCC_Camera on CAMERA; switching off leaves that component as it was.
	/// </summary>
	public void VIEW(){
	
	DRAG = !DRAG;
	
	if(!DRAG){DRAG_VIEW = 0;}else{DRAG_VIEW = 1; CAMERA.GetComponent<RCC_Camera>().enabled=true;}
	
	}
    /// <summary>
    /// Removes every object tagged Player, advances the index, wrapping from the last prefab to 0,
    /// spawns that prefab as a parked display car and refreshes data through CLASS_NAME_CAR.
    /// Example with 19 prefabs: index 18 goes to 0.
    /// </summary>
    public void NEXT_CAR()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
		
		GameObject[] targets;
        targets = GameObject.FindGameObjectsWithTag("Player");
        foreach (GameObject target in targets) {Destroy(target);}

        if (CURRENT_CAR < CAR_PREFAB.Length - 1)
        {
            CURRENT_CAR = CURRENT_CAR + 1;

        }
        else
        {
            CURRENT_CAR = 0;
        }
		// Index 10 spawns at height 20; every other index spawns at 19.6.
		if(CURRENT_CAR == 10){
		GameObject SPAWN_PLAYER = Instantiate(CAR_PREFAB[CURRENT_CAR],new Vector3(673.76f,20f,312.7f) ,CAR_PREFAB[CURRENT_CAR].transform.rotation);	
		 SPAWN_PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
        SPAWN_PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().canControl = false;
        SPAWN_PLAYER.gameObject.GetComponent<RCC_CameraConfig>().height =1;
		}else{
        GameObject SPAWN_PLAYER = Instantiate(CAR_PREFAB[CURRENT_CAR],new Vector3(673.76f,19.6f,312.7f) ,CAR_PREFAB[CURRENT_CAR].transform.rotation);
        

        SPAWN_PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
        SPAWN_PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().canControl = false;
        SPAWN_PLAYER.gameObject.GetComponent<RCC_CameraConfig>().height =1;

		
		}
        CLASS_NAME_CAR();
    }

    /// <summary>
    /// Mirror of NEXT_CAR: index 0 wraps to CAR_PREFAB.Length - 1, for example 18 with 19 prefabs.
    /// </summary>
    public void PREVIUS_CAR()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
		
		GameObject[] targets;
        targets = GameObject.FindGameObjectsWithTag("Player");
        foreach (GameObject target in targets) {Destroy(target);}

        if (CURRENT_CAR > 0)
        {
            CURRENT_CAR = CURRENT_CAR - 1;

        }
        else
        {
            CURRENT_CAR = CAR_PREFAB.Length - 1;
        }
	if(CURRENT_CAR == 10){
		GameObject SPAWN_PLAYER = Instantiate(CAR_PREFAB[CURRENT_CAR],new Vector3(673.76f,20f,312.7f) ,CAR_PREFAB[CURRENT_CAR].transform.rotation);	
		 SPAWN_PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
        SPAWN_PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().canControl = false;
        SPAWN_PLAYER.gameObject.GetComponent<RCC_CameraConfig>().height =1;
		}else{
        GameObject SPAWN_PLAYER = Instantiate(CAR_PREFAB[CURRENT_CAR],new Vector3(673.76f,19.6f,312.7f) ,CAR_PREFAB[CURRENT_CAR].transform.rotation);
        

        SPAWN_PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
        SPAWN_PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().canControl = false;
        SPAWN_PLAYER.gameObject.GetComponent<RCC_CameraConfig>().height =1;

		
		}
        CLASS_NAME_CAR();
        
        
    }


    /// <summary>
    /// Holds the per-car table. For indices 0 to 18 it sets class label, name, price, stat limits
    /// and required level, then loads saved stats and sets the lock, buy and improve controls from
    /// ownership. An index without a branch keeps the previous car's values. Classes run D for 0–4,
    /// C for 5–8, B for 9–12 and A for 13–18, the same groups ACCEPT_BUY_CAR checks for class
    /// achievements.
    /// </summary>
    void CLASS_NAME_CAR()
    {
        
        if (CURRENT_CAR == 0) {
          // Car 0 requires level 0, so the level test PLAYER_LEVEL < 0 is false for any
          // non-negative stored level; only its 2500 price can block buying it.
          CLASS_NAME_TEXT.text = "CLASS D";		
		  CAR_NAME_TEXT.text = "ADP MINI Z";  
          CAR_PRICE = 2500;
		  CAR_PRICE_TEXT.text = CAR_PRICE + " $";
          CAR_POWER_LIMIT = 0.2f;
		  CAR_ACCELERATION_LIMIT = 0.35f;
          CAR_MAX_SPEED_LIMIT = 0.25f;
		  CAR_BRAKE_LIMIT = 0.2f;
		  CAR_CONTROl_LIMIT = 0.3f;
		  
          CAR_XP = 0;
        }
		
		if (CURRENT_CAR == 1) {
          CLASS_NAME_TEXT.text = "CLASS D";		
		  CAR_NAME_TEXT.text = "PETITE XS";
          CAR_POWER_LIMIT = 0.25f;
		  CAR_ACCELERATION_LIMIT = 0.20f;
          CAR_MAX_SPEED_LIMIT = 0.35f;
		  CAR_BRAKE_LIMIT = 0.30f;
		  CAR_CONTROl_LIMIT = 0.35f;
          CAR_PRICE = 8000;
		  CAR_PRICE_TEXT.text = CAR_PRICE + " $";
          CAR_XP = 2;
        }
		
		if(CURRENT_CAR  == 2){
		 CLASS_NAME_TEXT.text = "CLASS D";		
		  CAR_NAME_TEXT.text = "SPEAR 850Z";
		  CAR_PRICE = 25000;
		  CAR_PRICE_TEXT.text = CAR_PRICE + " $";
		  CAR_POWER_LIMIT = 0.3f;
		  CAR_ACCELERATION_LIMIT = 0.3f;
		  CAR_MAX_SPEED_LIMIT = 0.25f;
		  CAR_BRAKE_LIMIT = 0.2f;
		  CAR_CONTROl_LIMIT = 0.4f;
		  CAR_XP = 5;
		}
			if(CURRENT_CAR  == 3){
		 CLASS_NAME_TEXT.text = "CLASS D";		
		  CAR_NAME_TEXT.text = "SUNSTORM XL";
		  CAR_PRICE = 60000;
		  CAR_PRICE_TEXT.text = CAR_PRICE + " $";
		  CAR_POWER_LIMIT = 0.35f;
		  CAR_ACCELERATION_LIMIT = 0.25f;
		  CAR_MAX_SPEED_LIMIT = 0.4f;
		  CAR_BRAKE_LIMIT = 0.3f;
		  CAR_CONTROl_LIMIT = 0.3f;
		  CAR_XP = 7;
		}
			if(CURRENT_CAR  == 4){
		 CLASS_NAME_TEXT.text = "CLASS D";
		  CAR_NAME_TEXT.text = "SUNNY LX";
		  CAR_PRICE = 90000;
		  CAR_PRICE_TEXT.text = CAR_PRICE + " $";
		  CAR_POWER_LIMIT = 0.45f;
		  CAR_ACCELERATION_LIMIT = 0.35f;
		  CAR_MAX_SPEED_LIMIT = 0.45f;
		  CAR_BRAKE_LIMIT = 0.35f;
		  CAR_CONTROl_LIMIT = 0.35f;
		  CAR_XP = 10;
		}
		
			if(CURRENT_CAR  == 5){
		 CLASS_NAME_TEXT.text = "CLASS C";
		  CAR_NAME_TEXT.text = "VICE SPD1000";
          CAR_PRICE = 120000;
		  CAR_PRICE_TEXT.text = CAR_PRICE + " $";
		  CAR_POWER_LIMIT = 0.5f;
		  CAR_ACCELERATION_LIMIT = 0.6f;
		  CAR_MAX_SPEED_LIMIT = 0.5f;
		  CAR_BRAKE_LIMIT = 0.4f;
		  CAR_CONTROl_LIMIT = 0.5f;
		  CAR_XP = 13;}
		  
		  if(CURRENT_CAR  == 6){
		 CLASS_NAME_TEXT.text = "CLASS C";
		  CAR_NAME_TEXT.text = "GT BLAZE X";
		  CAR_PRICE = 145000;
		  CAR_PRICE_TEXT.text = CAR_PRICE + " $";
		  CAR_POWER_LIMIT = 0.6f;
		  CAR_ACCELERATION_LIMIT = 0.5f;
		  CAR_MAX_SPEED_LIMIT = 0.6f;
		  CAR_BRAKE_LIMIT = 0.5f;
		  CAR_CONTROl_LIMIT = 0.55f;
		  CAR_XP = 15;}
		  
		    if(CURRENT_CAR  == 7){
		 CLASS_NAME_TEXT.text = "CLASS C";
		  CAR_NAME_TEXT.text = "MEISTER Z750";
		  CAR_PRICE = 200000;
		  CAR_PRICE_TEXT.text = CAR_PRICE + " $";
		  CAR_POWER_LIMIT = 0.5f;
		  CAR_ACCELERATION_LIMIT = 0.55f;
		  CAR_MAX_SPEED_LIMIT = 0.65f;
		  CAR_BRAKE_LIMIT = 0.6f;
		  CAR_CONTROl_LIMIT = 0.65f;
		  CAR_XP = 17;
		  
		  }
		  
		      if(CURRENT_CAR  == 8){
		 CLASS_NAME_TEXT.text = "CLASS C";
		  CAR_NAME_TEXT.text = "TSUNAMI M800";
		    CAR_PRICE = 250000;
			  CAR_PRICE_TEXT.text = CAR_PRICE + " $";
		  CAR_POWER_LIMIT = 0.65f;
		  CAR_ACCELERATION_LIMIT = 0.6f;
		  CAR_MAX_SPEED_LIMIT = 0.7f;
		  CAR_BRAKE_LIMIT = 0.6f;
		  CAR_CONTROl_LIMIT = 0.6f;
		  CAR_XP = 20;
		  
		  }
		  
		if(CURRENT_CAR  == 9){
		 CLASS_NAME_TEXT.text = "CLASS B";
		  CAR_NAME_TEXT.text = "THUNDER GT2000";
		  CAR_PRICE = 330000;
		  CAR_PRICE_TEXT.text = CAR_PRICE + " $";
		  CAR_POWER_LIMIT = 0.8f;
		  CAR_ACCELERATION_LIMIT = 0.5f;
		  CAR_MAX_SPEED_LIMIT = 0.6f;
		  CAR_BRAKE_LIMIT = 0.75f;
		  CAR_CONTROl_LIMIT = 0.5f;
		  CAR_XP = 22;
		  }
		  
		  if(CURRENT_CAR  == 10){
		 CLASS_NAME_TEXT.text = "CLASS B";
		  CAR_NAME_TEXT.text = "BISON MONSTER";
		    CAR_PRICE = 400000;
			  CAR_PRICE_TEXT.text = CAR_PRICE + " $";
		  CAR_POWER_LIMIT = 0.85f;
		  CAR_ACCELERATION_LIMIT = 0.4f;
		  CAR_MAX_SPEED_LIMIT = 0.75f;
		  CAR_BRAKE_LIMIT = 0.7f;
		  CAR_CONTROl_LIMIT = 0.75f;
		  CAR_XP = 24;
		  
		  }
		  	if(CURRENT_CAR  == 11){
		 CLASS_NAME_TEXT.text = "CLASS B";
		  CAR_NAME_TEXT.text = "RHINO Z";
		  CAR_PRICE = 450000;
		  CAR_PRICE_TEXT.text = CAR_PRICE + " $";
		  CAR_POWER_LIMIT = 0.9f;
		  CAR_ACCELERATION_LIMIT = 0.75f;
		  CAR_MAX_SPEED_LIMIT = 0.6f;
		  CAR_BRAKE_LIMIT = 0.6f;
		  CAR_CONTROl_LIMIT = 0.65f;
		  CAR_XP = 26;
		  
		  }
		  
		  if(CURRENT_CAR  == 12){
		 CLASS_NAME_TEXT.text = "CLASS B";
		  CAR_NAME_TEXT.text = "JUGGERNAUT X500";
		  CAR_PRICE = 540000;
		  CAR_PRICE_TEXT.text = CAR_PRICE + " $";
		  CAR_POWER_LIMIT = 1f;
		  CAR_ACCELERATION_LIMIT = 0.6f;
		  CAR_MAX_SPEED_LIMIT = 0.7f;
		  CAR_BRAKE_LIMIT = 0.7f;
		  CAR_CONTROl_LIMIT = 0.8f;
		  CAR_XP = 30;
		  }
		  
		  if(CURRENT_CAR  == 13){
		 CLASS_NAME_TEXT.text = "CLASS A";
		  CAR_NAME_TEXT.text = "VULCAN MX";
		  CAR_PRICE = 610000;
		  CAR_PRICE_TEXT.text = CAR_PRICE + " $";
		  CAR_POWER_LIMIT = 0.7f;
		  CAR_ACCELERATION_LIMIT = 0.8f;
		  CAR_MAX_SPEED_LIMIT = 0.85f;
		  CAR_BRAKE_LIMIT = 0.8f;
		  CAR_CONTROl_LIMIT = 0.85f;
		  CAR_XP = 32;
		  }
		  
		  if(CURRENT_CAR  == 14){
		 CLASS_NAME_TEXT.text = "CLASS A";
		  CAR_NAME_TEXT.text = "ECLIPSE GT";
		  CAR_PRICE = 720000;
		  CAR_PRICE_TEXT.text = CAR_PRICE + " $";
		  CAR_POWER_LIMIT = 0.85f;
		  CAR_ACCELERATION_LIMIT = 0.9f;
		  CAR_MAX_SPEED_LIMIT = 0.8f;
		  CAR_BRAKE_LIMIT = 0.8f;
		  CAR_CONTROl_LIMIT = 0.8f;
		  CAR_XP = 35;
		  }
		  
		  if(CURRENT_CAR  == 15){
		 CLASS_NAME_TEXT.text = "CLASS A";
		  CAR_NAME_TEXT.text = "BULLET 350Z";
		    CAR_PRICE = 800000;
			  CAR_PRICE_TEXT.text = CAR_PRICE + " $";
		  CAR_POWER_LIMIT = 0.9f;
		  CAR_ACCELERATION_LIMIT = 0.8f;
		  CAR_MAX_SPEED_LIMIT = 0.9f;
		  CAR_BRAKE_LIMIT = 0.9f;
		  CAR_CONTROl_LIMIT = 0.85f;
		  CAR_XP = 38;
		  }
		  
		  if(CURRENT_CAR  == 16){
		 CLASS_NAME_TEXT.text = "CLASS A";
		  CAR_NAME_TEXT.text = "BOCA EXTREME Z";
		    CAR_PRICE = 850000;
			  CAR_PRICE_TEXT.text = CAR_PRICE + " $";
		  CAR_POWER_LIMIT = 0.8f;
		  CAR_ACCELERATION_LIMIT = 0.9f;
		  CAR_MAX_SPEED_LIMIT = 0.95f;
		  CAR_BRAKE_LIMIT = 0.95f;
		  CAR_CONTROl_LIMIT = 0.9f;
		  CAR_XP = 42;
		  }
		  
		  if(CURRENT_CAR  == 17){
		 CLASS_NAME_TEXT.text = "CLASS A";
		  CAR_NAME_TEXT.text = "FORZE Z800";
		    CAR_PRICE = 900000;
			  CAR_PRICE_TEXT.text = CAR_PRICE + " $";
		  CAR_POWER_LIMIT = 0.95f;
		  CAR_ACCELERATION_LIMIT = 0.95f;
		  CAR_MAX_SPEED_LIMIT = 1f;
		  CAR_BRAKE_LIMIT = 0.95f;
		  CAR_CONTROl_LIMIT = 0.9f;
		  CAR_XP = 46;
		  }
		  
		  if(CURRENT_CAR  == 18){
		 CLASS_NAME_TEXT.text = "CLASS A";
		  CAR_NAME_TEXT.text = "R18 EXTREME";
		    CAR_PRICE = 1000000;
			  CAR_PRICE_TEXT.text = CAR_PRICE + " $";
		  CAR_POWER_LIMIT = 1f;
		  CAR_ACCELERATION_LIMIT = 1f;
		  CAR_MAX_SPEED_LIMIT = 1f;
		  CAR_BRAKE_LIMIT = 1f;
		  CAR_CONTROl_LIMIT = 1f;
		  CAR_XP = 50;
		  }
		 
		// Stats load after the branches, so each index reads its own keys; Update then animates
		// the bars toward them.
		CAR_POWER = PlayerPrefs.GetFloat("CAR_"+ CURRENT_CAR +"POWER");
		CAR_ACCELERATION = PlayerPrefs.GetFloat("CAR_"+ CURRENT_CAR +"ACC");
		CAR_MAX_SPEED = PlayerPrefs.GetFloat("CAR_"+ CURRENT_CAR +"SPEED");
		CAR_BRAKE = PlayerPrefs.GetFloat("CAR_"+ CURRENT_CAR +"BRAKE");
		CAR_CONTROl = PlayerPrefs.GetFloat("CAR_"+ CURRENT_CAR +"CONTROL");
				
		// Key CAR_<index> is 1 once bought; 0, or no key, means not owned.
		if (PlayerPrefs.GetInt("CAR_" + CURRENT_CAR) == 0)
        {
		 // The lock overlay depends on level only, while the buy button below also needs money.
		 // Example: at level 6, car 3 (XP 7) shows the lock text with 7; at level 7 the lock is
		 // hidden.
		 if (PLAYER_LEVEL < CAR_XP)
            {
                if (MENU_MANAGER.LANGUAGE == 0) { LOCK_TEXT_.text = "Необходим " + CAR_XP + " уровень вождения"; }
                else { LOCK_TEXT_.text = "Required " + CAR_XP + " driving level"; }
                LOCK_IMAGE_obj.SetActive(true);
                LOCK_obj.SetActive(true);
            }
            else { LOCK_IMAGE_obj.SetActive(false); LOCK_obj.SetActive(false); }
			BUY_BUTTON_obj.SetActive(true);
            IMPROVE_BUTTON_obj.SetActive(false);
			// Buying needs both PLAYER_MONEY >= CAR_PRICE and PLAYER_LEVEL >= CAR_XP; otherwise
			// the button is disabled with red text.
			if ( (PLAYER_MONEY < CAR_PRICE) || (PLAYER_LEVEL < CAR_XP))
            {
                    BUY_BUTTON.interactable = false;
                    BUY_BUTTON_TEXT.color = new Color(1, 0, 0,1);
            }
            else
            {
                BUY_BUTTON.interactable = true;
                BUY_BUTTON_TEXT.color = new Color(1,1,1,1);
            }
		}
		else 
		{
			// Owned cars show the improve button instead of buy, which also lets Update show
			// SEL_BUTTON in free-ride mode.
			LOCK_IMAGE_obj.SetActive(false); LOCK_obj.SetActive(false);
			IMPROVE_BUTTON_obj.SetActive(true);
			BUY_BUTTON_obj.SetActive(false);
			
        }
	}
	
	
	
	/// <summary>
	/// Passes the choice as a one-based number, so car index 0 becomes 1, then loads scene index 1
	/// with IS_GARAGE_RETURN set.
	/// </summary>
	public void SEL_CAR()
    {
        MENU_MANAGER.FREE_RIDE_SEL_CAR = CURRENT_CAR + 1;
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);

        MENU_MANAGER.IS_GARAGE_RETURN = true;
        Application.LoadLevel(1);
    }
	
/// <summary>
/// Opens the confirm window with price and balance; the purchase itself happens in ACCEPT_BUY_CAR.
/// </summary>
public void BUY_CAR()
{
    AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
    ATT_obj.SetActive(true);
    BUY_WINDOW_obj.SetActive(true);
    BUY_WINDOW_CAR_PRICE.text = CAR_PRICE + " $";
    BUY_WINDOW_PLAYER_MONEY.text = PLAYER_MONEY + " $";
}

public void CANCEL_BUY_CAR()
{
    AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
    ATT_obj.SetActive(false);
    BUY_WINDOW_obj.SetActive(false);
}

/// <summary>
/// Charges CAR_PRICE, marks CAR_&lt;index&gt; owned, saves and re-runs CLASS_NAME_CAR so the buy
/// button gives way to the improve button. It reports the first-car achievement on every purchase,
/// then a class achievement whenever every car of that class is owned.
/// </summary>
public void ACCEPT_BUY_CAR()
{
    Social.ReportProgress("YOUR_ACHIEVEMENT_ID_FIRST_CAR", 100, (bool success) => { });

    AudioSource.PlayClipAtPoint(BUY_CAR_, Camera.main.transform.position);

    bool ACCEPT_BUY_CAR_CO;
    ACCEPT_BUY_CAR_CO = false;
    if (!ACCEPT_BUY_CAR_CO)
    {
        BUY_WINDOW_obj.SetActive(false);
        PLAYER_MONEY = PLAYER_MONEY - CAR_PRICE;
        PlayerPrefs.SetInt("MONEY", PLAYER_MONEY);
        PlayerPrefs.SetInt("CAR_" + CURRENT_CAR, 1);
        PlayerPrefs.Save();
        ACCEPT_BUY_CAR_CO = true;
    }
    // CLASS_NAME_CAR reads the ownership key just saved.
    CLASS_NAME_CAR();
    PLAYER_MONEY_TEXT.text = PLAYER_MONEY + " $";

    BUY_WINDOW_obj.SetActive(false);
    ATT_obj.SetActive(false);

    // The second tutorial follows a purchase until CLOSE_TUT2 stores TUTORIAL_3.
    if (PlayerPrefs.GetInt("TUTORIAL_3") == 0) { TUT_2.SetActive(true); AudioSource.PlayClipAtPoint(NOTICE, Camera.main.transform.position); TUT_obj.SetActive(true); }

    // The indices per class match the grouping in CLASS_NAME_CAR. Here & evaluates every GetInt,
    // unlike &&, with the same boolean result.
    if (PlayerPrefs.GetInt("CAR_0") == 1 & PlayerPrefs.GetInt("CAR_1") == 1 & PlayerPrefs.GetInt("CAR_2") == 1 & PlayerPrefs.GetInt("CAR_3") == 1 & PlayerPrefs.GetInt("CAR_4") == 1)
    { Social.ReportProgress("YOUR_ACHIEVEMENT_ID_CLASS_D_CARS", 100, (bool success) => { }); }

    if (PlayerPrefs.GetInt("CAR_5") == 1 & PlayerPrefs.GetInt("CAR_6") == 1 & PlayerPrefs.GetInt("CAR_7") == 1 & PlayerPrefs.GetInt("CAR_8") == 1)
    { Social.ReportProgress("YOUR_ACHIEVEMENT_ID_CLASS_C_CARS", 100, (bool success) => { }); }

    if (PlayerPrefs.GetInt("CAR_9") == 1 & PlayerPrefs.GetInt("CAR_10") == 1 & PlayerPrefs.GetInt("CAR_11") == 1 & PlayerPrefs.GetInt("CAR_12") == 1)
    { Social.ReportProgress("YOUR_ACHIEVEMENT_ID_CLASS_B_CARS", 100, (bool success) => { }); }

    if (PlayerPrefs.GetInt("CAR_13") == 1 & PlayerPrefs.GetInt("CAR_14") == 1 & PlayerPrefs.GetInt("CAR_15") == 1 & PlayerPrefs.GetInt("CAR_16") == 1 & PlayerPrefs.GetInt("CAR_17") == 1 & PlayerPrefs.GetInt("CAR_18") == 1)
    { Social.ReportProgress("YOUR_ACHIEVEMENT_ID_CLASS_A_CARS", 100, (bool success) => { }); }
}

	// Update is called once per frame
	void Update () {
	
	
    // Runs every frame, so SEL_BUTTON follows ownership and free-ride mode as soon as either
    // changes.
    if (MENU_MANAGER.FREE_MODE_RIDE & BUY_BUTTON_obj.activeInHierarchy == false) { SEL_BUTTON.SetActive(true); } else { SEL_BUTTON.SetActive(false); }
// Each bar moves toward its target by deltaTime/2 per frame, half a unit per second, so going from
// 0 to 1 takes about two seconds. It stops within one step of the target, and both directions are
// checked so that switching to a weaker car shrinks the bars.
if(POWER.fillAmount < CAR_POWER){POWER.fillAmount += Time.deltaTime/2 ;}
if(POWER_LIMIT.fillAmount < CAR_POWER_LIMIT){POWER_LIMIT.fillAmount += Time.deltaTime/2 ;}

if(POWER.fillAmount > CAR_POWER){POWER.fillAmount -= Time.deltaTime/2 ;}
if(POWER_LIMIT.fillAmount > CAR_POWER_LIMIT){POWER_LIMIT.fillAmount -= Time.deltaTime/2 ;}

if(ACCELERATION.fillAmount < CAR_ACCELERATION){ACCELERATION.fillAmount += Time.deltaTime/2 ;}
if(ACCELERATION_LIMIT.fillAmount < CAR_ACCELERATION_LIMIT){ACCELERATION_LIMIT.fillAmount += Time.deltaTime/2 ;}

if(ACCELERATION.fillAmount > CAR_ACCELERATION){ACCELERATION.fillAmount -= Time.deltaTime/2 ;}
if(ACCELERATION_LIMIT.fillAmount > CAR_ACCELERATION_LIMIT){ACCELERATION_LIMIT.fillAmount -= Time.deltaTime/2 ;}

if(MAX_SPEED.fillAmount < CAR_MAX_SPEED){MAX_SPEED.fillAmount += Time.deltaTime/2 ;}
if(MAX_SPEED_LIMIT.fillAmount < CAR_MAX_SPEED_LIMIT){MAX_SPEED_LIMIT.fillAmount += Time.deltaTime/2 ;}

if(MAX_SPEED.fillAmount > CAR_MAX_SPEED){MAX_SPEED.fillAmount -= Time.deltaTime/2 ;}
if(MAX_SPEED_LIMIT.fillAmount > CAR_MAX_SPEED_LIMIT){MAX_SPEED_LIMIT.fillAmount -= Time.deltaTime/2 ;}


if(BRAKE.fillAmount < CAR_BRAKE){BRAKE.fillAmount += Time.deltaTime/2 ;}
if(BRAKE_LIMIT.fillAmount < CAR_BRAKE_LIMIT){BRAKE_LIMIT.fillAmount += Time.deltaTime/2 ;}

if(BRAKE.fillAmount > CAR_BRAKE){BRAKE.fillAmount -= Time.deltaTime/2 ;}
if(BRAKE_LIMIT.fillAmount > CAR_BRAKE_LIMIT){BRAKE_LIMIT.fillAmount -= Time.deltaTime/2 ;}

if(CONTROl.fillAmount < CAR_CONTROl){CONTROl.fillAmount += Time.deltaTime/2 ;}
if(CONTROl_LIMIT.fillAmount < CAR_CONTROl_LIMIT){CONTROl_LIMIT.fillAmount += Time.deltaTime/2 ;}

if(CONTROl.fillAmount > CAR_CONTROl){CONTROl.fillAmount -= Time.deltaTime/2 ;}
if(CONTROl_LIMIT.fillAmount > CAR_CONTROl_LIMIT){CONTROl_LIMIT.fillAmount -= Time.deltaTime/2 ;}
	}
	
	/// <summary>
	/// Seeds the starting stats of all 19 cars once per save. When the CAR_DATA_ flag reads 0 it
	/// writes five keys per car and sets the flag to 1, so upgrades later stored under the same
	/// keys are not overwritten on the next Start.
	/// </summary>
	void SET_CAR_DATA(){
	
int	 CAR_DATA_DONE;
CAR_DATA_DONE = PlayerPrefs.GetInt("CAR_DATA_");
		if(CAR_DATA_DONE==0){
		
	///POWER
PlayerPrefs.SetFloat("CAR_0POWER", 0.05f);  
// The key format CAR_<index><STAT> must match the strings built in CLASS_NAME_CAR, OPEN_IMPROVE
// and IMPROVE_ACCEPT; a key spelled differently there would read as 0.
PlayerPrefs.SetFloat("CAR_1POWER", 0.1f); 
PlayerPrefs.SetFloat("CAR_2POWER", 0.1f);  
PlayerPrefs.SetFloat("CAR_3POWER", 0.2f);  
PlayerPrefs.SetFloat("CAR_4POWER", 0.25f);  
PlayerPrefs.SetFloat("CAR_5POWER", 0.2f); 
PlayerPrefs.SetFloat("CAR_6POWER", 0.3f); 
PlayerPrefs.SetFloat("CAR_7POWER", 0.2f);
PlayerPrefs.SetFloat("CAR_8POWER", 0.45f); 
PlayerPrefs.SetFloat("CAR_9POWER", 0.5f); 
PlayerPrefs.SetFloat("CAR_10POWER", 0.6f); 
PlayerPrefs.SetFloat("CAR_11POWER", 0.6f);
PlayerPrefs.SetFloat("CAR_12POWER", 0.6f); 
PlayerPrefs.SetFloat("CAR_13POWER", 0.55f); 
PlayerPrefs.SetFloat("CAR_14POWER", 0.6f); 
PlayerPrefs.SetFloat("CAR_15POWER", 0.7f); 
PlayerPrefs.SetFloat("CAR_16POWER", 0.5f); 
PlayerPrefs.SetFloat("CAR_17POWER", 0.7f); 
PlayerPrefs.SetFloat("CAR_18POWER", 0.6f); 

 ///ACCELERATION
PlayerPrefs.SetFloat("CAR_0ACC", 0.1f); 
PlayerPrefs.SetFloat("CAR_1ACC", 0.05f);
PlayerPrefs.SetFloat("CAR_2ACC", 0.1f); 
PlayerPrefs.SetFloat("CAR_3ACC", 0.05f); 
PlayerPrefs.SetFloat("CAR_4ACC", 0.1f); 
PlayerPrefs.SetFloat("CAR_5ACC", 0.3f);
PlayerPrefs.SetFloat("CAR_6ACC", 0.25f);
PlayerPrefs.SetFloat("CAR_7ACC", 0.3f);
PlayerPrefs.SetFloat("CAR_8ACC", 0.3f); 
PlayerPrefs.SetFloat("CAR_9ACC", 0.3f); 
PlayerPrefs.SetFloat("CAR_10ACC", 0.2f); 
PlayerPrefs.SetFloat("CAR_11ACC", 0.5f); 
PlayerPrefs.SetFloat("CAR_12ACC", 0.3f); 
PlayerPrefs.SetFloat("CAR_13ACC", 0.6f);
PlayerPrefs.SetFloat("CAR_14ACC", 0.65f); 
PlayerPrefs.SetFloat("CAR_15ACC", 0.5f); 
PlayerPrefs.SetFloat("CAR_16ACC", 0.4f); 
PlayerPrefs.SetFloat("CAR_17ACC", 0.6f); 
PlayerPrefs.SetFloat("CAR_18ACC", 0.7f); 

 ///SPEED
PlayerPrefs.SetFloat("CAR_0SPEED", 0.05f);
PlayerPrefs.SetFloat("CAR_1SPEED", 0.1f); 
PlayerPrefs.SetFloat("CAR_2SPEED", 0.05f); 
PlayerPrefs.SetFloat("CAR_3SPEED", 0.2f); 
PlayerPrefs.SetFloat("CAR_4SPEED", 0.1f); 
PlayerPrefs.SetFloat("CAR_5SPEED", 0.3f);
PlayerPrefs.SetFloat("CAR_6SPEED", 0.4f);
PlayerPrefs.SetFloat("CAR_7SPEED", 0.5f);
PlayerPrefs.SetFloat("CAR_8SPEED", 0.35f); 
PlayerPrefs.SetFloat("CAR_9SPEED", 0.4f); 
PlayerPrefs.SetFloat("CAR_10SPEED", 0.3f); 
PlayerPrefs.SetFloat("CAR_11SPEED", 0.4f);
PlayerPrefs.SetFloat("CAR_12SPEED", 0.5f); 
PlayerPrefs.SetFloat("CAR_13SPEED", 0.65f);
PlayerPrefs.SetFloat("CAR_14SPEED", 0.5f); 
PlayerPrefs.SetFloat("CAR_15SPEED", 0.6f); 
PlayerPrefs.SetFloat("CAR_16SPEED", 0.5f); 
PlayerPrefs.SetFloat("CAR_17SPEED", 0.65f); 
PlayerPrefs.SetFloat("CAR_18SPEED", 0.7f); 

 ///BRAKE
PlayerPrefs.SetFloat("CAR_0BRAKE", 0.05f);  
PlayerPrefs.SetFloat("CAR_1BRAKE", 0.1f);  
PlayerPrefs.SetFloat("CAR_2BRAKE", 0.05f);  
PlayerPrefs.SetFloat("CAR_3BRAKE", 0.15f);  
PlayerPrefs.SetFloat("CAR_4BRAKE", 0.05f);  
PlayerPrefs.SetFloat("CAR_5BRAKE", 0.1f);
PlayerPrefs.SetFloat("CAR_6BRAKE", 0.25f);
PlayerPrefs.SetFloat("CAR_7BRAKE", 0.3f);
PlayerPrefs.SetFloat("CAR_8BRAKE", 0.4f);  
PlayerPrefs.SetFloat("CAR_9BRAKE", 0.4f);  
PlayerPrefs.SetFloat("CAR_10BRAKE", 0.5f); 
PlayerPrefs.SetFloat("CAR_11BRAKE", 0.3f); 
PlayerPrefs.SetFloat("CAR_12BRAKE", 0.55f); 
PlayerPrefs.SetFloat("CAR_13BRAKE", 0.4f); 
PlayerPrefs.SetFloat("CAR_14BRAKE", 0.55f);
PlayerPrefs.SetFloat("CAR_15BRAKE", 0.6f);
PlayerPrefs.SetFloat("CAR_16BRAKE", 0.4f);
PlayerPrefs.SetFloat("CAR_17BRAKE", 0.5f);
PlayerPrefs.SetFloat("CAR_18BRAKE", 0.6f);

 ///CONTROLL
PlayerPrefs.SetFloat("CAR_0CONTROL", 0.05f);
PlayerPrefs.SetFloat("CAR_1CONTROL", 0.05f);
PlayerPrefs.SetFloat("CAR_2CONTROL", 0.1f);
PlayerPrefs.SetFloat("CAR_3CONTROL", 0.05f);
PlayerPrefs.SetFloat("CAR_4CONTROL", 0.2f);
PlayerPrefs.SetFloat("CAR_5CONTROL", 0.25f);
PlayerPrefs.SetFloat("CAR_6CONTROL", 0.3f);
PlayerPrefs.SetFloat("CAR_7CONTROL", 0.5f);
PlayerPrefs.SetFloat("CAR_8CONTROL", 0.5f);
PlayerPrefs.SetFloat("CAR_9CONTROL", 0.3f);
PlayerPrefs.SetFloat("CAR_10CONTROL", 0.4f);
PlayerPrefs.SetFloat("CAR_11CONTROL", 0.45f);
PlayerPrefs.SetFloat("CAR_12CONTROL", 0.5f);
PlayerPrefs.SetFloat("CAR_13CONTROL", 0.3f);
PlayerPrefs.SetFloat("CAR_14CONTROL", 0.5f);
PlayerPrefs.SetFloat("CAR_15CONTROL", 0.4f);
PlayerPrefs.SetFloat("CAR_16CONTROL", 0.5f);
PlayerPrefs.SetFloat("CAR_17CONTROL", 0.4f);
PlayerPrefs.SetFloat("CAR_18CONTROL", 0.5f);

// The flag is written after the stats and saved together with them.
PlayerPrefs.SetInt("CAR_DATA_",1);
PlayerPrefs.Save();
		     
			 }
	
	}
}
