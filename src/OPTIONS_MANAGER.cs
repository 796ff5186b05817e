/*
 * Stores the game's options in PlayerPrefs and shows them in a menu of button groups, tinting the
 * chosen button and its label lime and every other one white. Start reads every stored key, sets
 * the four sliders and runs one block of checks per setting. Each public handler is wired to a
 * button or slider. It plays a click, writes its key, usually saves, applies any engine-side
 * effect (frame rate, quality level, terrain material or the FxPro camera component) and then
 * calls Start again to repaint the whole menu. The private CONTROLS field carries the input mode
 * from Start to Update, which polls for joysticks every frame and enables, dims and labels the
 * gamepad choice.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each option is a group of GameObjects that carry an Image, each paired with a Text label (the
/// control options also have an Image label), all assigned in the Inspector. A reference is only
/// touched when the branch that uses it runs, so an unassigned field fails only for the stored
/// value that selects it.
/// </summary>
public class OPTIONS_MANAGER : MonoBehaviour 
{

//======================================================================
// SOUNDS
//======================================================================

public AudioClip CLICK;

//======================================================================
// TERRAIN MATERIALS
//======================================================================

public Material LOW_TER;
/// <summary>
/// LOW_TER is put on the active terrain for both the low and the medium ground choice. HIGH_TER is
/// used only for the high one.
/// </summary>
public Material HIGH_TER;

//======================================================================
// UI COMPONENTS
//======================================================================

public GameObject RAZR_LOW;
public GameObject RAZR_MED;
public GameObject RAZR_HIGH;
public GameObject RAZR_ULTRA;

/// <summary>
/// These labels are tinted together with RAZR_LOW, RAZR_MED, RAZR_HIGH and RAZR_ULTRA. Those
/// buttons are highlighted for stored SCREEN_RESOLUTION values 60, 70, 80 and 90 in that order.
/// </summary>
public Text RAZR_LOW_TXT;
public Text RAZR_MED_TXT;
public Text RAZR_HIGH_TXT;
public Text RAZR_ULTRA_TXT;

/// <summary>
/// FPS_LOW matches a stored FPS of 0 and FPS_HIGH matches 1.
/// </summary>
public GameObject FPS_LOW;
public GameObject FPS_HIGH;

public Text FPS_LOW_TXT;
public Text FPS_HIGH_TXT;

/// <summary>
/// TEX_LOW, TEX_MED and TEX_HIGH match stored TEXTURES values 0, 1 and 2. Note that the handlers
/// map these to quality levels in reverse order.
/// </summary>
public GameObject TEX_LOW;
public GameObject TEX_MED;
public GameObject TEX_HIGH;

public Text TEX_LOW_TXT;
public Text TEX_MED_TXT;
public Text TEX_HIGH_TXT;

/// <summary>
/// GROUND_LOW, GROUND_MED and GROUND_HIGH match stored GROUND values 0, 1 and 2.
/// </summary>
public GameObject GROUND_LOW;
public GameObject GROUND_MED;
public GameObject GROUND_HIGH;

public Text GROUND_LOW_TXT;
public Text GROUND_MED_TXT;
public Text GROUND_HIGH_TXT;

/// <summary>
/// DIST_LOW, DIST_MED and DIST_HIGH match stored DISTANCE values 0, 1 and 2. This class only stores
/// and displays that value.
/// </summary>
public GameObject DIST_LOW;
public GameObject DIST_MED;
public GameObject DIST_HIGH;

public Text DIST_LOW_TXT;
public Text DIST_MED_TXT;
public Text DIST_HIGH_TXT;

/// <summary>
/// For this on/off pair and the similar pairs below, the ON button matches a stored 1 and the OFF
/// button matches a stored 0.
/// </summary>
public GameObject FILTER_ON;
public GameObject FILTER_OFF;

public Text FILTER_ON_TXT;
public Text FILTER_OFF_TXT;

public GameObject GRASS_ON;
public GameObject GRASS_OFF;

public Text GRASS_ON_TXT;
public Text GRASS_OFF_TXT;

public GameObject SHADOW_ON;
public GameObject SHADOW_OFF;

public Text SHADOW_ON_TXT;
public Text SHADOW_OFF_TXT;

public GameObject BLOOM_ON;
public GameObject BLOOM_OFF;

public Text BLOOM_ON_TXT;
public Text BLOOM_OFF_TXT;

public GameObject NOISE_ON;
public GameObject NOISE_OFF;

public Text NOISE_ON_TXT;
public Text NOISE_OFF_TXT;

public GameObject COLOR_ON;
public GameObject COLOR_OFF;

public Text COLOR_ON_TXT;
public Text COLOR_OFF_TXT;

/// <summary>
/// The sliders are set from MAIN_VOLUME, MP3_VOLUME and RADIO_VOLUME in Start and written back by
/// the CHANGE handlers. Only the main volume is applied to audio here.
/// </summary>
public Slider MAIN_VOLUME;
public Slider MP3_VOLUME;
public Slider RADIO_VOLUME;

/// <summary>
/// The genre buttons match stored FAV_GENRE values 0 (random), 1 (rock), 2 (electro) and 3 (dnb).
/// </summary>
public GameObject RANDOM_GENRE;
public GameObject ROCK_GENRE;
public GameObject ELECTRO_GENRE;
public GameObject DNB_GENRE;

public Text RANDOM_GENRE_TXT;
public Text ROCK_GENRE_TXT;
public Text ELECTRO_GENRE_TXT;
public Text DNB_GENRE_TXT;

public GameObject MUSIC_IN_RACE_ON;
public GameObject MUSIC_IN_RACE_OFF;

public Text MUSIC_IN_RACE_ON_TXT;
public Text MUSIC_IN_RACE_OFF_TXT;

/// <summary>
/// The cache buttons match the exact stored RADIO_CACHE values 512, 1024, 2048 and 4096, not
/// indexes. Any other number leaves all four untouched.
/// </summary>
public GameObject CACHE_LOW;
public GameObject CACHE_MED;
public GameObject CACHE_HIGH;
public GameObject CACHE_ULTRA;

public Text CACHE_LOW_TXT;
public Text CACHE_MED_TXT;
public Text CACHE_HIGH_TXT;
public Text CACHE_ULTRA_TXT;

/// <summary>
/// CONTROL values are 0 for ARROW, 1 for WHEEL, 2 for ACS and 3 for GAMEPAD. ARROW and ARROW2 are
/// two buttons for the same choice and are always tinted together.
/// </summary>
public GameObject CONTROL_ARROW;
public GameObject CONTROL_ARROW2;
public GameObject CONTROL_WHEEL;
public GameObject CONTROL_ACS;
public GameObject CONTROL_GAMEPAD;

/// <summary>
/// These labels are Images, while the TXT2 fields below are Texts. Start recolors both kinds for
/// every control branch.
/// </summary>
public Image CONTROL_ARROW_TXT;
public Image CONTROL_WHEEL_TXT;
public Image CONTROL_ACS_TXT;
public Image CONTROL_GAMEPAD_TXT;

public Text CONTROL_ARROW_TXT2;
public Text CONTROL_WHEEL_TXT2;
public Text CONTROL_ACS_TXT2;
public Text CONTROL_GAMEPAD_TXT2;

/// <summary>
/// Update drives both of these every frame from joystick detection: the button is only clickable
/// while at least one joystick name is reported, and the label shows the found/not-found text in
/// the current language.
/// </summary>
public Button GAMEPAD_BUTTON;
public Text GAMEPAD_AVAILBLE;

/// <summary>
/// ACS_SENS is read from and written to the ACS_SENS float key. Nothing else in this class uses it.
/// </summary>
public Slider ACS_SENS;

/// <summary>
/// LANGUAGE_RUS matches stored LANGUAGE 0 and LANGUAGE_ENG matches 1. The same value is mirrored in
/// the static MENU_MANAGER.LANGUAGE that Update reads.
/// </summary>
public GameObject LANGUAGE_RUS;
public GameObject LANGUAGE_ENG;

public Text LANGUAGE_RUS_TXT;
public Text LANGUAGE_ENG_TXT;

public GameObject HELPER_ON;
public GameObject HELPER_OFF;

public Text HELPER_ON_TXT;
public Text HELPER_OFF_TXT;

/// <summary>
/// CAMERA_LOW, CAMERA_MED and CAMERA_HIGH match stored CAMERA values 0, 1 and 2.
/// </summary>
public GameObject CAMERA_LOW;
public GameObject CAMERA_MED;
public GameObject CAMERA_HIGH;

public Text CAMERA_LOW_TXT;
public Text CAMERA_MED_TXT;
public Text CAMERA_HIGH_TXT;

public GameObject TRAFFIC_ON;
public GameObject TRAFFIC_OFF;

public Text TRAFFIC_ON_TXT;
public Text TRAFFIC_OFF_TXT;

public GameObject TRAIL_ON;
public GameObject TRAIL_OFF;

public Text TRAIL_ON_TXT;
public Text TRAIL_OFF_TXT;

/// <summary>
/// CAMDIST_LOW, CAMDIST_MED and CAMDIST_HIGH match stored CAM_DIST values 0, 1 and 2.
/// </summary>
public GameObject CAMDIST_LOW;
public GameObject CAMDIST_MED;
public GameObject CAMDIST_HIGH;

public Text CAMDIST_LOW_TXT;
public Text CAMDIST_MED_TXT;
public Text CAMDIST_HIGH_TXT;

/// <summary>
/// In the AI group, stored 0 highlights AI_MED, 1 highlights AI_LOW and 2 highlights AI_HIGH. This
/// matches what SET_AI_MED, SET_AI_LOW and SET_AI_HIGH write.
/// </summary>
public GameObject AI_LOW;
public GameObject AI_MED;
public GameObject AI_HIGH;

public Text AI_LOW_TXT;
public Text AI_MED_TXT;
public Text AI_HIGH_TXT;

//======================================================================
// UI COMPONENTS UPDATE
//======================================================================

void Start ()
{

//--- Read all game settings --- //

int SCR_RES = PlayerPrefs.GetInt("SCREEN_RESOLUTION");

// PlayerPrefs.GetInt returns 0 for a key that was never written. On a first run, most groups
// therefore highlight their 0 choice (the OFF or LOW button, but MED for AI), while
// SCREEN_RESOLUTION and RADIO_CACHE match no branch because 0 is not one of their values.
int FPS_SET = PlayerPrefs.GetInt("FPS");

int TEX_SET = PlayerPrefs.GetInt("TEXTURES");

int GROUND_SET = PlayerPrefs.GetInt("GROUND");

int DIST_SET = PlayerPrefs.GetInt("DISTANCE");

int FILTER_SET = PlayerPrefs.GetInt("FILTER");

int GRASS_SET = PlayerPrefs.GetInt("GRASS");

int SHADOW_SET = PlayerPrefs.GetInt("SHADOW");

int BLOOM_SET = PlayerPrefs.GetInt("BLOOM_FX");

int NOISE_SET = PlayerPrefs.GetInt("NOISE_FX");

int COLOR_SET = PlayerPrefs.GetInt("COLOR_FX");

float MAIN_SET = PlayerPrefs.GetFloat("MAIN_VOLUME");
float MP3_SET = PlayerPrefs.GetFloat("MP3_VOLUME");
float RADIO_SET = PlayerPrefs.GetFloat("RADIO_VOLUME");

int GENRE_SET = PlayerPrefs.GetInt("FAV_GENRE");

int RACEMP3_SET = PlayerPrefs.GetInt("MUSIC_IN_RACE");

int RADIOCASH_SET = PlayerPrefs.GetInt("RADIO_CACHE");

int CONTROL_SET = PlayerPrefs.GetInt("CONTROL");
// The control mode is cached in a field because Update runs every frame and uses it to decide
// whether to reset the gamepad tint. It is refreshed only when Start runs again, which each
// handler does.
CONTROLS = PlayerPrefs.GetInt("CONTROL");

float ACS_SET = PlayerPrefs.GetFloat("ACS_SENS");

int LANGUAGE_SET = PlayerPrefs.GetInt("LANGUAGE");

int HELPER_SET = PlayerPrefs.GetInt("HELPER");

int TRAFFIC_SET = PlayerPrefs.GetInt("TRAFFIC");

int CAMERA_SET = PlayerPrefs.GetInt("CAMERA");

int TRAIL_SET = PlayerPrefs.GetInt("TRAIL");

int CAMERADIST_SET = PlayerPrefs.GetInt("CAM_DIST");

int AI_SET = PlayerPrefs.GetInt("AI");

//------------------------------//

MAIN_VOLUME.value = MAIN_SET;
// Missing float keys read as 0, so on a first run every volume slider starts at its value for 0,
// clamped to the slider's range.
MP3_VOLUME.value = MP3_SET;
RADIO_VOLUME.value = RADIO_SET;

// This restores the accelerometer sensitivity slider. CHANGE_SENSE_ACS writes it back when the
// slider moves.
ACS_SENS.value = ACS_SET;

//------------------------------//

if (SCR_RES == 60)
{
// Every block follows the same pattern: the matching button's Image and Text get lime (0.7, 1, 0,
// 1) and the others get opaque white. The checks are separate ifs, not else-if, so a value that
// matches none leaves the previous colors in place. For example, a stored 75 would keep whatever
// tint the last call painted. SCR_RES 60 selects LOW here.
RAZR_LOW.GetComponent<Image>().color = new Color (0.7f, 1f, 0.0f, 1.0f);
RAZR_MED.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
RAZR_HIGH.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
RAZR_ULTRA.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);

RAZR_LOW_TXT.color = new Color (0.7f, 1f, 0.0f, 1.0f);
RAZR_MED_TXT.color = new Color (1f, 1f, 1f, 1.0f);
RAZR_HIGH_TXT.color = new Color (1f, 1f, 1f, 1.0f);
RAZR_ULTRA_TXT.color = new Color (1f, 1f, 1f, 1.0f);
}

// SCR_RES 70 highlights MED. SET_RES_80 is the handler that stores 70.
if (SCR_RES == 70)
{
RAZR_LOW.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
RAZR_MED.GetComponent<Image>().color = new Color (0.7f, 1f, 0.0f, 1.0f);
RAZR_HIGH.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
RAZR_ULTRA.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);

RAZR_LOW_TXT.color = new Color (1f, 1f, 1f, 1.0f);
RAZR_MED_TXT.color = new Color (0.7f, 1f, 0.0f, 1.0f);
RAZR_HIGH_TXT.color = new Color (1f, 1f, 1f, 1.0f);
RAZR_ULTRA_TXT.color = new Color (1f, 1f, 1f, 1.0f);
}

// SCR_RES 80 highlights HIGH. SET_RES_90 stores this value.
if (SCR_RES == 80)
{
RAZR_LOW.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
RAZR_MED.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
RAZR_HIGH.GetComponent<Image>().color = new Color (0.7f, 1f, 0.0f, 1.0f);
RAZR_ULTRA.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);

RAZR_LOW_TXT.color = new Color (1f, 1f, 1f, 1.0f);
RAZR_MED_TXT.color = new Color (1f, 1f, 1f, 1.0f);
RAZR_HIGH_TXT.color = new Color (0.7f, 1f, 0.0f, 1.0f);
RAZR_ULTRA_TXT.color = new Color (1f, 1f, 1f, 1.0f);
}

// SCR_RES 90 highlights ULTRA. SET_RES_100 stores this value.
if (SCR_RES == 90)
{
RAZR_LOW.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
RAZR_MED.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
RAZR_HIGH.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
RAZR_ULTRA.GetComponent<Image>().color = new Color (0.7f, 1f, 0.0f, 1.0f);

RAZR_LOW_TXT.color = new Color (1f, 1f, 1f, 1.0f);
RAZR_MED_TXT.color = new Color (1f, 1f, 1f, 1.0f);
RAZR_HIGH_TXT.color = new Color (1f, 1f, 1f, 1.0f);
RAZR_ULTRA_TXT.color = new Color (0.7f, 1f, 0.0f, 1.0f);
}

//------------------------------//

if (FPS_SET == 0)
{
// FPS 0 is the 30 fps setting made by SET_FPS_LOW, and it highlights the low button.
FPS_LOW.GetComponent<Image>().color = new Color (0.7f, 1f, 0.0f, 1.0f);
FPS_HIGH.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);

FPS_LOW_TXT.color = new Color (0.7f, 1f, 0.0f, 1.0f);
FPS_HIGH_TXT.color = new Color (1f, 1f, 1f, 1.0f);
}

if (FPS_SET == 1)
{
FPS_LOW.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
FPS_HIGH.GetComponent<Image>().color = new Color (0.7f, 1f, 0.0f, 1.0f);

FPS_LOW_TXT.color = new Color (1f, 1f, 1f, 1.0f);
FPS_HIGH_TXT.color = new Color (0.7f, 1f, 0.0f, 1.0f);
}

//------------------------------//

if (TEX_SET == 0)
{
// TEXTURES 0 highlights TEX_LOW, but SET_TEX_LOW applies quality index 2, so button order and
// quality index run in opposite directions.
TEX_LOW.GetComponent<Image>().color = new Color (0.7f, 1f, 0.0f, 1.0f);
TEX_MED.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
TEX_HIGH.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);

TEX_LOW_TXT.color = new Color (0.7f, 1f, 0.0f, 1.0f);
TEX_MED_TXT.color = new Color (1f, 1f, 1f, 1.0f);
TEX_HIGH_TXT.color = new Color (1f, 1f, 1f, 1.0f);
}

if (TEX_SET == 1)
{
TEX_LOW.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
TEX_MED.GetComponent<Image>().color = new Color (0.7f, 1f, 0.0f, 1.0f);
TEX_HIGH.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);

TEX_LOW_TXT.color = new Color (1f, 1f, 1f, 1.0f);
TEX_MED_TXT.color = new Color (0.7f, 1f, 0.0f, 1.0f);
TEX_HIGH_TXT.color = new Color (1f, 1f, 1f, 1.0f);
}

if (TEX_SET == 2)
{
TEX_LOW.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
TEX_MED.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
TEX_HIGH.GetComponent<Image>().color = new Color (0.7f, 1f, 0.0f, 1.0f);

TEX_LOW_TXT.color = new Color (1f, 1f, 1f, 1.0f);
TEX_MED_TXT.color = new Color (1f, 1f, 1f, 1.0f);
TEX_HIGH_TXT.color = new Color (0.7f, 1f, 0.0f, 1.0f);
}

//------------------------------//

if (GROUND_SET == 0)
{
// GROUND 0 highlights LOW. The terrain material itself is only changed by the handlers, not by
// Start.
GROUND_LOW.GetComponent<Image>().color = new Color (0.7f, 1f, 0.0f, 1.0f);
GROUND_MED.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
GROUND_HIGH.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);

GROUND_LOW_TXT.color = new Color (0.7f, 1f, 0.0f, 1.0f);
GROUND_MED_TXT.color = new Color (1f, 1f, 1f, 1.0f);
GROUND_HIGH_TXT.color = new Color (1f, 1f, 1f, 1.0f);
}

if (GROUND_SET == 1)
{
GROUND_LOW.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
GROUND_MED.GetComponent<Image>().color = new Color (0.7f, 1f, 0.0f, 1.0f);
GROUND_HIGH.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);

GROUND_LOW_TXT.color = new Color (1f, 1f, 1f, 1.0f);
GROUND_MED_TXT.color = new Color (0.7f, 1f, 0.0f, 1.0f);
GROUND_HIGH_TXT.color = new Color (1f, 1f, 1f, 1.0f);
}

if (GROUND_SET == 2)
{
GROUND_LOW.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
GROUND_MED.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
GROUND_HIGH.GetComponent<Image>().color = new Color (0.7f, 1f, 0.0f, 1.0f);

GROUND_LOW_TXT.color = new Color (1f, 1f, 1f, 1.0f);
GROUND_MED_TXT.color = new Color (1f, 1f, 1f, 1.0f);
GROUND_HIGH_TXT.color = new Color (0.7f, 1f, 0.0f, 1.0f);
}

//------------------------------//

if (DIST_SET == 0)
{
// DISTANCE only changes these tints in this class.
DIST_LOW.GetComponent<Image>().color = new Color (0.7f, 1f, 0.0f, 1.0f);
DIST_MED.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
DIST_HIGH.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);

DIST_LOW_TXT.color = new Color (0.7f, 1f, 0.0f, 1.0f);
DIST_MED_TXT.color = new Color (1f, 1f, 1f, 1.0f);
DIST_HIGH_TXT.color = new Color (1f, 1f, 1f, 1.0f);
}

if (DIST_SET == 1)
{
DIST_LOW.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
DIST_MED.GetComponent<Image>().color = new Color (0.7f, 1f, 0.0f, 1.0f);
DIST_HIGH.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);

DIST_LOW_TXT.color = new Color (1f, 1f, 1f, 1.0f);
DIST_MED_TXT.color = new Color (0.7f, 1f, 0.0f, 1.0f);
DIST_HIGH_TXT.color = new Color (1f, 1f, 1f, 1.0f);
}

if (DIST_SET == 2)
{
DIST_LOW.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
DIST_MED.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
DIST_HIGH.GetComponent<Image>().color = new Color (0.7f, 1f, 0.0f, 1.0f);

DIST_LOW_TXT.color = new Color (1f, 1f, 1f, 1.0f);
DIST_MED_TXT.color = new Color (1f, 1f, 1f, 1.0f);
DIST_HIGH_TXT.color = new Color (0.7f, 1f, 0.0f, 1.0f);
}

//------------------------------//

if (FILTER_SET == 0)
{
// FILTER 0 highlights OFF. Start does not apply anisotropic filtering; only the handlers set
// QualitySettings.
FILTER_OFF.GetComponent<Image>().color = new Color (0.7f, 1f, 0.0f, 1.0f);
FILTER_ON.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);

FILTER_OFF_TXT.color = new Color (0.7f, 1f, 0.0f, 1.0f);
FILTER_ON_TXT.color = new Color (1f, 1f, 1f, 1.0f);
}

if (FILTER_SET == 1)
{
FILTER_OFF.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
FILTER_ON.GetComponent<Image>().color = new Color (0.7f, 1f, 0.0f, 1.0f);

FILTER_OFF_TXT.color = new Color (1f, 1f, 1f, 1.0f);
FILTER_ON_TXT.color = new Color (0.7f, 1f, 0.0f, 1.0f);
}

//------------------------------//

if (GRASS_SET == 0)
{
// GRASS is stored and shown only. No engine-side effect is applied here.
GRASS_OFF.GetComponent<Image>().color = new Color (0.7f, 1f, 0.0f, 1.0f);
GRASS_ON.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);

GRASS_OFF_TXT.color = new Color (0.7f, 1f, 0.0f, 1.0f);
GRASS_ON_TXT.color = new Color (1f, 1f, 1f, 1.0f);
}

if (GRASS_SET == 1)
{
GRASS_OFF.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
GRASS_ON.GetComponent<Image>().color = new Color (0.7f, 1f, 0.0f, 1.0f);

GRASS_OFF_TXT.color = new Color (1f, 1f, 1f, 1.0f);
GRASS_ON_TXT.color = new Color (0.7f, 1f, 0.0f, 1.0f);
}

//------------------------------//

if (SHADOW_SET == 0)
{
// SHADOW 0 highlights OFF. The QualitySettings.shadows change happens only in the handlers.
SHADOW_OFF.GetComponent<Image>().color = new Color (0.7f, 1f, 0.0f, 1.0f);
SHADOW_ON.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);

SHADOW_OFF_TXT.color = new Color (0.7f, 1f, 0.0f, 1.0f);
SHADOW_ON_TXT.color = new Color (1f, 1f, 1f, 1.0f);
}

if (SHADOW_SET == 1)
{
SHADOW_OFF.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
SHADOW_ON.GetComponent<Image>().color = new Color (0.7f, 1f, 0.0f, 1.0f);

SHADOW_OFF_TXT.color = new Color (1f, 1f, 1f, 1.0f);
SHADOW_ON_TXT.color = new Color (0.7f, 1f, 0.0f, 1.0f);
}

//------------------------------//

if (BLOOM_SET == 0)
{
// BLOOM_FX can be set to 0 by SET_COLOR_ON, so choosing the color effect repaints this pair to OFF
// on the same refresh.
BLOOM_OFF.GetComponent<Image>().color = new Color (0.7f, 1f, 0.0f, 1.0f);
BLOOM_ON.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);

BLOOM_OFF_TXT.color = new Color (0.7f, 1f, 0.0f, 1.0f);
BLOOM_ON_TXT.color = new Color (1f, 1f, 1f, 1.0f);
}

if (BLOOM_SET == 1)
{
BLOOM_OFF.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
BLOOM_ON.GetComponent<Image>().color = new Color (0.7f, 1f, 0.0f, 1.0f);

BLOOM_OFF_TXT.color = new Color (1f, 1f, 1f, 1.0f);
BLOOM_ON_TXT.color = new Color (0.7f, 1f, 0.0f, 1.0f);
}

//------------------------------//

if (NOISE_SET == 0)
{
// NOISE_FX 0 highlights OFF.
NOISE_OFF.GetComponent<Image>().color = new Color (0.7f, 1f, 0.0f, 1.0f);
NOISE_ON.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);

NOISE_OFF_TXT.color = new Color (0.7f, 1f, 0.0f, 1.0f);
NOISE_ON_TXT.color = new Color (1f, 1f, 1f, 1.0f);
}

if (NOISE_SET == 1)
{
NOISE_OFF.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
NOISE_ON.GetComponent<Image>().color = new Color (0.7f, 1f, 0.0f, 1.0f);

NOISE_OFF_TXT.color = new Color (1f, 1f, 1f, 1.0f);
NOISE_ON_TXT.color = new Color (0.7f, 1f, 0.0f, 1.0f);
}

//------------------------------//

if (COLOR_SET == 0)
{
// COLOR_FX can be set to 0 by SET_BLOOM_ON, so choosing bloom repaints this pair to OFF.
COLOR_OFF.GetComponent<Image>().color = new Color (0.7f, 1f, 0.0f, 1.0f);
COLOR_ON.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);

COLOR_OFF_TXT.color = new Color (0.7f, 1f, 0.0f, 1.0f);
COLOR_ON_TXT.color = new Color (1f, 1f, 1f, 1.0f);
}

if (COLOR_SET == 1)
{
COLOR_OFF.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
COLOR_ON.GetComponent<Image>().color = new Color (0.7f, 1f, 0.0f, 1.0f);

COLOR_OFF_TXT.color = new Color (1f, 1f, 1f, 1.0f);
COLOR_ON_TXT.color = new Color (0.7f, 1f, 0.0f, 1.0f);
}

//------------------------------//

if (GENRE_SET == 0)
{
// FAV_GENRE 0 highlights the random choice. It is also the default when the key is missing.
RANDOM_GENRE.GetComponent<Image>().color = new Color (0.7f, 1f, 0.0f, 1.0f);
ROCK_GENRE.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
ELECTRO_GENRE.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
DNB_GENRE.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);

RANDOM_GENRE_TXT.color = new Color (0.7f, 1f, 0.0f, 1.0f);
ROCK_GENRE_TXT.color = new Color (1f, 1f, 1f, 1.0f);
ELECTRO_GENRE_TXT.color = new Color (1f, 1f, 1f, 1.0f);
DNB_GENRE_TXT.color = new Color (1f, 1f, 1f, 1.0f);
}

if (GENRE_SET == 1)
{
RANDOM_GENRE.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
ROCK_GENRE.GetComponent<Image>().color = new Color (0.7f, 1f, 0.0f, 1.0f);
ELECTRO_GENRE.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
DNB_GENRE.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);

RANDOM_GENRE_TXT.color = new Color (1f, 1f, 1f, 1.0f);
ROCK_GENRE_TXT.color = new Color (0.7f, 1f, 0.0f, 1.0f);
ELECTRO_GENRE_TXT.color = new Color (1f, 1f, 1f, 1.0f);
DNB_GENRE_TXT.color = new Color (1f, 1f, 1f, 1.0f);
}

if (GENRE_SET == 2)
{
RANDOM_GENRE.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
ROCK_GENRE.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
ELECTRO_GENRE.GetComponent<Image>().color = new Color (0.7f, 1f, 0.0f, 1.0f);
DNB_GENRE.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);

RANDOM_GENRE_TXT.color = new Color (1f, 1f, 1f, 1.0f);
ROCK_GENRE_TXT.color = new Color (1f, 1f, 1f, 1.0f);
ELECTRO_GENRE_TXT.color = new Color (0.7f, 1f, 0.0f, 1.0f);
DNB_GENRE_TXT.color = new Color (1f, 1f, 1f, 1.0f);
}

if (GENRE_SET == 3)
{
RANDOM_GENRE.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
ROCK_GENRE.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
ELECTRO_GENRE.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
DNB_GENRE.GetComponent<Image>().color = new Color (0.7f, 1f, 0.0f, 1.0f);

RANDOM_GENRE_TXT.color = new Color (1f, 1f, 1f, 1.0f);
ROCK_GENRE_TXT.color = new Color (1f, 1f, 1f, 1.0f);
ELECTRO_GENRE_TXT.color = new Color (1f, 1f, 1f, 1.0f);
DNB_GENRE_TXT.color = new Color (0.7f, 1f, 0.0f, 1.0f);
}

//------------------------------//

if (RACEMP3_SET == 0)
{
// MUSIC_IN_RACE 0 highlights OFF.
MUSIC_IN_RACE_OFF.GetComponent<Image>().color = new Color (0.7f, 1f, 0.0f, 1.0f);
MUSIC_IN_RACE_ON.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);

MUSIC_IN_RACE_OFF_TXT.color = new Color (0.7f, 1f, 0.0f, 1.0f);
MUSIC_IN_RACE_ON_TXT.color = new Color (1f, 1f, 1f, 1.0f);
}

if (RACEMP3_SET == 1)
{
MUSIC_IN_RACE_OFF.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
MUSIC_IN_RACE_ON.GetComponent<Image>().color = new Color (0.7f, 1f, 0.0f, 1.0f);

MUSIC_IN_RACE_OFF_TXT.color = new Color (1f, 1f, 1f, 1.0f);
MUSIC_IN_RACE_ON_TXT.color = new Color (0.7f, 1f, 0.0f, 1.0f);
}


//------------------------------//

if (RADIOCASH_SET == 512)
{
// Only an exact stored 512 highlights CACHE_LOW. There is no range test between the four sizes.
CACHE_LOW.GetComponent<Image>().color = new Color (0.7f, 1f, 0.0f, 1.0f);
CACHE_MED.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
CACHE_HIGH.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
CACHE_ULTRA.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);

CACHE_LOW_TXT.color = new Color (0.7f, 1f, 0.0f, 1.0f);
CACHE_MED_TXT.color = new Color (1f, 1f, 1f, 1.0f);
CACHE_HIGH_TXT.color = new Color (1f, 1f, 1f, 1.0f);
CACHE_ULTRA_TXT.color = new Color (1f, 1f, 1f, 1.0f);
}

if (RADIOCASH_SET == 1024)
{
CACHE_LOW.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
CACHE_MED.GetComponent<Image>().color = new Color (0.7f, 1f, 0.0f, 1.0f);
CACHE_HIGH.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
CACHE_ULTRA.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);

CACHE_LOW_TXT.color = new Color (1f, 1f, 1f, 1.0f);
CACHE_MED_TXT.color = new Color (0.7f, 1f, 0.0f, 1.0f);
CACHE_HIGH_TXT.color = new Color (1f, 1f, 1f, 1.0f);
CACHE_ULTRA_TXT.color = new Color (1f, 1f, 1f, 1.0f);
}

if (RADIOCASH_SET == 2048)
{
CACHE_LOW.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
CACHE_MED.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
CACHE_HIGH.GetComponent<Image>().color = new Color (0.7f, 1f, 0.0f, 1.0f);
CACHE_ULTRA.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);

CACHE_LOW_TXT.color = new Color (1f, 1f, 1f, 1.0f);
CACHE_MED_TXT.color = new Color (1f, 1f, 1f, 1.0f);
CACHE_HIGH_TXT.color = new Color (0.7f, 1f, 0.0f, 1.0f);
CACHE_ULTRA_TXT.color = new Color (1f, 1f, 1f, 1.0f);
}

if (RADIOCASH_SET == 4096)
{
CACHE_LOW.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
CACHE_MED.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
CACHE_HIGH.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
CACHE_ULTRA.GetComponent<Image>().color = new Color (0.7f, 1f, 0.0f, 1.0f);

CACHE_LOW_TXT.color = new Color (1f, 1f, 1f, 1.0f);
CACHE_MED_TXT.color = new Color (1f, 1f, 1f, 1.0f);
CACHE_HIGH_TXT.color = new Color (1f, 1f, 1f, 1.0f);
CACHE_ULTRA_TXT.color = new Color (0.7f, 1f, 0.0f, 1.0f);
}

//------------------------------//

if (CONTROL_SET == 0)
{
// Mode 0 tints both arrow buttons and the arrow labels. It also forces the gamepad entry to opaque
// white, which Update may dim again to alpha 0.6 on the next frame if no joystick is found.
CONTROL_ARROW2.GetComponent<Image>().color = new Color (0.7f, 1f, 0.0f, 1.0f);
CONTROL_ARROW.GetComponent<Image>().color = new Color (0.7f, 1f, 0.0f, 1.0f);
CONTROL_WHEEL.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
CONTROL_ACS.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);

CONTROL_ARROW_TXT.color = new Color (0.7f, 1f, 0.0f, 1.0f);
CONTROL_WHEEL_TXT.color = new Color (1f, 1f, 1f, 1.0f);
CONTROL_ACS_TXT.color = new Color (1f, 1f, 1f, 1.0f);
CONTROL_ARROW_TXT2.color = new Color (0.7f, 1f, 0.0f, 1.0f);
CONTROL_WHEEL_TXT2.color = new Color (1f, 1f, 1f, 1.0f);
CONTROL_ACS_TXT2.color = new Color (1f, 1f, 1f, 1.0f);

CONTROL_GAMEPAD.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
CONTROL_GAMEPAD_TXT.color = new Color (1f, 1f, 1f, 1.0f);
CONTROL_GAMEPAD_TXT2.color = new Color (1f, 1f, 1f, 1.0f);
}

//------------------------------//

if (CONTROL_SET == 1)
{
// Mode 1 selects the wheel. The gamepad entry is reset to white, as in every non-gamepad branch.
CONTROL_ARROW2.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
CONTROL_ARROW.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
CONTROL_WHEEL.GetComponent<Image>().color = new Color (0.7f, 1f, 0.0f, 1.0f);
CONTROL_ACS.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);

CONTROL_ARROW_TXT.color = new Color (1f, 1f, 1f, 1.0f);
CONTROL_WHEEL_TXT.color = new Color (0.7f, 1f, 0.0f, 1.0f);
CONTROL_ACS_TXT.color = new Color (1f, 1f, 1f, 1.0f);
CONTROL_ARROW_TXT2.color = new Color (1f, 1f, 1f, 1.0f);
CONTROL_WHEEL_TXT2.color = new Color (0.7f, 1f, 0.0f, 1.0f);
CONTROL_ACS_TXT2.color = new Color (1f, 1f, 1f, 1.0f);

CONTROL_GAMEPAD.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
CONTROL_GAMEPAD_TXT.color = new Color (1f, 1f, 1f, 1.0f);
CONTROL_GAMEPAD_TXT2.color = new Color (1f, 1f, 1f, 1.0f);
}

//------------------------------//

if (CONTROL_SET == 2)
{
// Mode 2 selects the accelerometer (ACS) entry.
CONTROL_ARROW2.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
CONTROL_ARROW.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
CONTROL_WHEEL.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
CONTROL_ACS.GetComponent<Image>().color = new Color (0.7f, 1f, 0.0f, 1.0f);

CONTROL_ARROW_TXT.color = new Color (1f, 1f, 1f, 1.0f);
CONTROL_WHEEL_TXT.color = new Color (1f, 1f, 1f, 1.0f);
CONTROL_ACS_TXT.color = new Color (0.7f, 1f, 0.0f, 1.0f);
CONTROL_ARROW_TXT2.color = new Color (1f, 1f, 1f, 1.0f);
CONTROL_WHEEL_TXT2.color = new Color (1f, 1f, 1f, 1.0f);
CONTROL_ACS_TXT2.color = new Color (0.7f, 1f, 0.0f, 1.0f);

CONTROL_GAMEPAD.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
CONTROL_GAMEPAD_TXT.color = new Color (1f, 1f, 1f, 1.0f);
CONTROL_GAMEPAD_TXT2.color = new Color (1f, 1f, 1f, 1.0f);
}

//------------------------------//

if (CONTROL_SET == 3)
{
CONTROL_ARROW2.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
CONTROL_ARROW.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
CONTROL_WHEEL.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
CONTROL_ACS.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);

// Mode 3 highlights the gamepad entry. Update skips its white reset while CONTROLS is 3, so the
// lime stays, unless no joystick is reported; in that case Update repaints it to dimmed white
// every frame.
CONTROL_GAMEPAD.GetComponent<Image>().color = new Color (0.7f, 1f, 0.0f, 1.0f);

CONTROL_ARROW_TXT.color = new Color (1f, 1f, 1f, 1.0f);
CONTROL_WHEEL_TXT.color = new Color (1f, 1f, 1f, 1.0f);
CONTROL_ACS_TXT.color = new Color (1f, 1f, 1f, 1.0f);
CONTROL_GAMEPAD_TXT.color = new Color (0.7f, 1f, 0.0f, 1.0f);
CONTROL_ARROW_TXT2.color = new Color (1f, 1f, 1f, 1.0f);
CONTROL_WHEEL_TXT2.color = new Color (1f, 1f, 1f, 1.0f);
CONTROL_ACS_TXT2.color = new Color (1f, 1f, 1f, 1.0f);
CONTROL_GAMEPAD_TXT2.color = new Color (0.7f, 1f, 0.0f, 1.0f);
}

//------------------------------//

if (LANGUAGE_SET == 0)
{
// LANGUAGE 0 highlights the RUS button.
LANGUAGE_RUS.GetComponent<Image>().color = new Color (0.7f, 1f, 0.0f, 1.0f);
LANGUAGE_ENG.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);

LANGUAGE_RUS_TXT.color = new Color (0.7f, 1f, 0.0f, 1.0f);
LANGUAGE_ENG_TXT.color = new Color (1f, 1f, 1f, 1.0f);
}

if (LANGUAGE_SET == 1)
{
LANGUAGE_RUS.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
LANGUAGE_ENG.GetComponent<Image>().color = new Color (0.7f, 1f, 0.0f, 1.0f);

LANGUAGE_RUS_TXT.color = new Color (1f, 1f, 1f, 1.0f);
LANGUAGE_ENG_TXT.color = new Color (0.7f, 1f, 0.0f, 1.0f);
}

//------------------------------//

if (HELPER_SET == 0)
{
// HELPER 0 highlights OFF.
HELPER_OFF.GetComponent<Image>().color = new Color (0.7f, 1f, 0.0f, 1.0f);
HELPER_ON.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);

HELPER_OFF_TXT.color = new Color (0.7f, 1f, 0.0f, 1.0f);
HELPER_ON_TXT.color = new Color (1f, 1f, 1f, 1.0f);
}

if (HELPER_SET == 1)
{
HELPER_OFF.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
HELPER_ON.GetComponent<Image>().color = new Color (0.7f, 1f, 0.0f, 1.0f);

HELPER_OFF_TXT.color = new Color (1f, 1f, 1f, 1.0f);
HELPER_ON_TXT.color = new Color (0.7f, 1f, 0.0f, 1.0f);
}

//------------------------------//

if (CAMERA_SET == 0)
{
// CAMERA 0 highlights LOW.
CAMERA_LOW.GetComponent<Image>().color = new Color (0.7f, 1f, 0.0f, 1.0f);
CAMERA_MED.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
CAMERA_HIGH.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);

CAMERA_LOW_TXT.color = new Color (0.7f, 1f, 0.0f, 1.0f);
CAMERA_MED_TXT.color = new Color (1f, 1f, 1f, 1.0f);
CAMERA_HIGH_TXT.color = new Color (1f, 1f, 1f, 1.0f);
}

if (CAMERA_SET == 1)
{
CAMERA_LOW.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
CAMERA_MED.GetComponent<Image>().color = new Color (0.7f, 1f, 0.0f, 1.0f);
CAMERA_HIGH.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);

CAMERA_LOW_TXT.color = new Color (1f, 1f, 1f, 1.0f);
CAMERA_MED_TXT.color = new Color (0.7f, 1f, 0.0f, 1.0f);
CAMERA_HIGH_TXT.color = new Color (1f, 1f, 1f, 1.0f);
}

if (CAMERA_SET == 2)
{
CAMERA_LOW.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
CAMERA_MED.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
CAMERA_HIGH.GetComponent<Image>().color = new Color (0.7f, 1f, 0.0f, 1.0f);

CAMERA_LOW_TXT.color = new Color (1f, 1f, 1f, 1.0f);
CAMERA_MED_TXT.color = new Color (1f, 1f, 1f, 1.0f);
CAMERA_HIGH_TXT.color = new Color (0.7f, 1f, 0.0f, 1.0f);
}

//------------------------------//

if (TRAFFIC_SET == 0)
{
// TRAFFIC 0 highlights OFF.
TRAFFIC_OFF.GetComponent<Image>().color = new Color (0.7f, 1f, 0.0f, 1.0f);
TRAFFIC_ON.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);

TRAFFIC_OFF_TXT.color = new Color (0.7f, 1f, 0.0f, 1.0f);
TRAFFIC_ON_TXT.color = new Color (1f, 1f, 1f, 1.0f);
}

if (TRAFFIC_SET == 1)
{
TRAFFIC_OFF.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
TRAFFIC_ON.GetComponent<Image>().color = new Color (0.7f, 1f, 0.0f, 1.0f);

TRAFFIC_OFF_TXT.color = new Color (1f, 1f, 1f, 1.0f);
TRAFFIC_ON_TXT.color = new Color (0.7f, 1f, 0.0f, 1.0f);
}

//------------------------------//

if (TRAIL_SET == 0)
{
// TRAIL 0 highlights OFF.
TRAIL_OFF.GetComponent<Image>().color = new Color (0.7f, 1f, 0.0f, 1.0f);
TRAIL_ON.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);

TRAIL_OFF_TXT.color = new Color (0.7f, 1f, 0.0f, 1.0f);
TRAIL_ON_TXT.color = new Color (1f, 1f, 1f, 1.0f);
}

if (TRAIL_SET == 1)
{
TRAIL_OFF.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
TRAIL_ON.GetComponent<Image>().color = new Color (0.7f, 1f, 0.0f, 1.0f);

TRAIL_OFF_TXT.color = new Color (1f, 1f, 1f, 1.0f);
TRAIL_ON_TXT.color = new Color (0.7f, 1f, 0.0f, 1.0f);
}

//------------------------------// 

if (CAMERADIST_SET == 0)
{
// CAM_DIST 0 highlights LOW.
CAMDIST_LOW.GetComponent<Image>().color = new Color (0.7f, 1f, 0.0f, 1.0f);
CAMDIST_MED.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
CAMDIST_HIGH.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);

CAMDIST_LOW_TXT.color = new Color (0.7f, 1f, 0.0f, 1.0f);
CAMDIST_MED_TXT.color = new Color (1f, 1f, 1f, 1.0f);
CAMDIST_HIGH_TXT.color = new Color (1f, 1f, 1f, 1.0f);
}

if (CAMERADIST_SET == 1)
{
CAMDIST_LOW.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
CAMDIST_MED.GetComponent<Image>().color = new Color (0.7f, 1f, 0.0f, 1.0f);
CAMDIST_HIGH.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);

CAMDIST_LOW_TXT.color = new Color (1f, 1f, 1f, 1.0f);
CAMDIST_MED_TXT.color = new Color (0.7f, 1f, 0.0f, 1.0f);
CAMDIST_HIGH_TXT.color = new Color (1f, 1f, 1f, 1.0f);
}

if (CAMERADIST_SET == 2)
{
CAMDIST_LOW.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
CAMDIST_MED.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
CAMDIST_HIGH.GetComponent<Image>().color = new Color (0.7f, 1f, 0.0f, 1.0f);

CAMDIST_LOW_TXT.color = new Color (1f, 1f, 1f, 1.0f);
CAMDIST_MED_TXT.color = new Color (1f, 1f, 1f, 1.0f);
CAMDIST_HIGH_TXT.color = new Color (0.7f, 1f, 0.0f, 1.0f);
}

//------------------------------//

if (AI_SET == 0)
{
// AI 0 highlights the MED button rather than LOW, so on a first run, with the key missing, the
// middle AI choice is shown.
AI_LOW.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
AI_MED.GetComponent<Image>().color = new Color (0.7f, 1f, 0.0f, 1.0f);
AI_HIGH.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);

AI_LOW_TXT.color = new Color (1f, 1f, 1f, 1.0f);
AI_MED_TXT.color = new Color (0.7f, 1f, 0.0f, 1.0f);
AI_HIGH_TXT.color = new Color (1f, 1f, 1f, 1.0f);
}

// AI 1 highlights LOW, as written by SET_AI_LOW.
if (AI_SET == 1)
{
AI_LOW.GetComponent<Image>().color = new Color (0.7f, 1f, 0.0f, 1.0f);
AI_MED.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
AI_HIGH.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);

AI_LOW_TXT.color = new Color (0.7f, 1f, 0.0f, 1.0f);
AI_MED_TXT.color = new Color (1f, 1f, 1f, 1.0f);
AI_HIGH_TXT.color = new Color (1f, 1f, 1f, 1.0f);
}

if (AI_SET == 2)
{
AI_LOW.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
AI_MED.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
AI_HIGH.GetComponent<Image>().color = new Color (0.7f, 1f, 0.0f, 1.0f);

AI_LOW_TXT.color = new Color (1f, 1f, 1f, 1.0f);
AI_MED_TXT.color = new Color (1f, 1f, 1f, 1.0f);
AI_HIGH_TXT.color = new Color (0.7f, 1f, 0.0f, 1.0f);
}
}

//======================================================================
// ADVANCED
//======================================================================

public void SET_RES_70 () 
{
// PlayClipAtPoint creates a temporary audio source at the main camera's position. Every handler
// needs a camera tagged MainCamera for Camera.main to return one.
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
// This handler stores 60, the value Start maps to the RAZR_LOW button. Each SET_RES handler stores
// 10 less than the number in its name.
PlayerPrefs.SetInt("SCREEN_RESOLUTION", 60);
PlayerPrefs.Save();

// The resolution is only changed on mobile. Elsewhere the value is just saved and shown.
if (Application.isMobilePlatform == true)
{
// Width and height are scaled by the stored percentage using integer math, multiplying before
// dividing. For example, with SCR_WIDTH 1920 and 60: 1920 × 60 = 115200, and 115200 / 100 = 1152.
// The key is read back after the write, so it always equals the value just set. The third argument
// requests fullscreen.
Screen.SetResolution (PlayerPrefs.GetInt("SCR_WIDTH") * PlayerPrefs.GetInt("SCREEN_RESOLUTION") / 100, PlayerPrefs.GetInt("SCR_HEIGHT") * PlayerPrefs.GetInt("SCREEN_RESOLUTION") / 100, true);
}

// Start is called again to repaint every group from the stored values. It also re-reads CONTROLS
// and resets the sliders.
Start();
} 

public void SET_RES_80 () 
{
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
// Stores 70, which highlights RAZR_MED.
PlayerPrefs.SetInt("SCREEN_RESOLUTION", 70);
PlayerPrefs.Save();

if (Application.isMobilePlatform == true)
{
Screen.SetResolution (PlayerPrefs.GetInt("SCR_WIDTH") * PlayerPrefs.GetInt("SCREEN_RESOLUTION") / 100, PlayerPrefs.GetInt("SCR_HEIGHT") * PlayerPrefs.GetInt("SCREEN_RESOLUTION") / 100, true);
}

Start();
} 

public void SET_RES_90 () 
{
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
// Stores 80, which highlights RAZR_HIGH.
PlayerPrefs.SetInt("SCREEN_RESOLUTION", 80);
PlayerPrefs.Save();

if (Application.isMobilePlatform == true)
{
Screen.SetResolution (PlayerPrefs.GetInt("SCR_WIDTH") * PlayerPrefs.GetInt("SCREEN_RESOLUTION") / 100, PlayerPrefs.GetInt("SCR_HEIGHT") * PlayerPrefs.GetInt("SCREEN_RESOLUTION") / 100, true);
}

Start();
} 

public void SET_RES_100 () 
{
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
// Stores 90, which highlights RAZR_ULTRA. For SCR_WIDTH 1920 the mobile width becomes 1920 × 90 /
// 100 = 1728.
PlayerPrefs.SetInt("SCREEN_RESOLUTION", 90);
PlayerPrefs.Save();

if (Application.isMobilePlatform == true)
{
Screen.SetResolution (PlayerPrefs.GetInt("SCR_WIDTH") * PlayerPrefs.GetInt("SCREEN_RESOLUTION") / 100, PlayerPrefs.GetInt("SCR_HEIGHT") * PlayerPrefs.GetInt("SCREEN_RESOLUTION") / 100, true);
}

Start();
} 

//======================================================================
// FPS
//======================================================================

public void SET_FPS_LOW () 
{
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
PlayerPrefs.SetInt("FPS", 0);
PlayerPrefs.Save();

// vSync must be off for Unity to use targetFrameRate. With vSyncCount 0 the game is capped at 30
// frames per second.
QualitySettings.vSyncCount = 0;
Application.targetFrameRate = 30;

Start();
} 

public void SET_FPS_HIGH () 
{
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
PlayerPrefs.SetInt("FPS", 1);
PlayerPrefs.Save();

// With vSyncCount 1, frames are paced to the display refresh, and Unity generally ignores
// targetFrameRate on platforms that honor vSync. The value of 60 matters mainly where vSync is not
// applied.
QualitySettings.vSyncCount = 1;
Application.targetFrameRate = 60;

Start();
} 

//======================================================================
// TEXTURES
//======================================================================

public void SET_TEX_LOW () 
{
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
PlayerPrefs.SetInt("TEXTURES", 0);
PlayerPrefs.Save();

// The second argument applies expensive changes such as anti-aliasing immediately. Index 2 refers
// to the project's quality list, so the look depends on how that list is set up.
QualitySettings.SetQualityLevel(2, true);

Start();
} 

public void SET_TEX_MED () 
{
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
PlayerPrefs.SetInt("TEXTURES", 1);
PlayerPrefs.Save();

// Medium texture quality uses quality index 1.
QualitySettings.SetQualityLevel(1, true);

Start();
} 

public void SET_TEX_HIGH () 
{
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
PlayerPrefs.SetInt("TEXTURES", 2);
PlayerPrefs.Save();

// High texture quality uses quality index 0, the first entry in the project's quality list.
QualitySettings.SetQualityLevel(0, true);

Start();
} 

//======================================================================
// GROUND
//======================================================================

public void SET_GROUND_LOW () 
{
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
PlayerPrefs.SetInt("GROUND", 0);
PlayerPrefs.Save();

// This needs an active terrain in the scene; Terrain.activeTerrain returns null when there is
// none.
Terrain.activeTerrain.materialTemplate = LOW_TER;

Start();
} 

public void SET_GROUND_MED () 
{
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
PlayerPrefs.SetInt("GROUND", 1);
PlayerPrefs.Save();

// The medium choice sets the same LOW_TER material as the low one. Only the stored value and the
// highlight differ.
Terrain.activeTerrain.materialTemplate = LOW_TER;

Start();
} 

public void SET_GROUND_HIGH () 
{
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
PlayerPrefs.SetInt("GROUND", 2);
PlayerPrefs.Save();

// Only the high choice uses HIGH_TER.
Terrain.activeTerrain.materialTemplate = HIGH_TER;

Start();
} 

//======================================================================
// DISTANCE
//======================================================================

public void SET_DIST_LOW () 
{
// The distance handlers only persist the value and repaint. Any use of DISTANCE lies outside this
// class.
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
PlayerPrefs.SetInt("DISTANCE", 0);
PlayerPrefs.Save();

Start();
} 

public void SET_DIST_MED () 
{
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
PlayerPrefs.SetInt("DISTANCE", 1);
PlayerPrefs.Save();

Start();
} 

public void SET_DIST_HIGH () 
{
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
PlayerPrefs.SetInt("DISTANCE", 2);
PlayerPrefs.Save();

Start();
} 

//======================================================================
// FILTER
//======================================================================

public void SET_FILTER_ON () 
{
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
PlayerPrefs.SetInt("FILTER", 1);
PlayerPrefs.Save();

// Enable turns anisotropic filtering on only for textures set to use it, unlike ForceEnable.
QualitySettings.anisotropicFiltering = AnisotropicFiltering.Enable;

Start();
} 

public void SET_FILTER_OFF () 
{
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
PlayerPrefs.SetInt("FILTER", 0);
PlayerPrefs.Save();

// Turns anisotropic filtering off for all textures.
QualitySettings.anisotropicFiltering = AnisotropicFiltering.Disable;

Start();
} 

//======================================================================
// GRASS
//======================================================================

public void SET_GRASS_ON () 
{
// GRASS is stored and shown only. No grass or terrain detail setting is changed here.
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
PlayerPrefs.SetInt("GRASS", 1);
PlayerPrefs.Save();

Start();
} 

public void SET_GRASS_OFF () 
{
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
PlayerPrefs.SetInt("GRASS", 0);
PlayerPrefs.Save();

Start();
} 

//======================================================================
// SHADOW
//======================================================================

public void SET_SHADOW_ON () 
{
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
PlayerPrefs.SetInt("SHADOW", 1);
PlayerPrefs.Save();

// Switching shadows on uses hard shadows only, never soft ones.
QualitySettings.shadows = ShadowQuality.HardOnly;

Start();
} 

public void SET_SHADOW_OFF () 
{
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
PlayerPrefs.SetInt("SHADOW", 0);
PlayerPrefs.Save();

// Disables shadow rendering globally through QualitySettings.
QualitySettings.shadows = ShadowQuality.Disable;

Start();
} 

//======================================================================
// BLOOM
//======================================================================

public void SET_BLOOM_ON () 
{
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
PlayerPrefs.SetInt("BLOOM_FX", 1);
PlayerPrefs.Save();

// The FxPro component is enabled first so bloom can run even if every effect was off before. Lens
// dirt is cleared because only SET_COLOR_ON sets it to 1.
Camera.main.GetComponent<FxPro>().enabled = true;
Camera.main.GetComponent<FxPro>().BloomEnabled = true;
Camera.main.GetComponent<FxPro>().LensDirtIntensity = 0f;

// Bloom and the color effect are kept mutually exclusive. COLOR_FX is cleared in memory after the
// Save call above, so the change is on disk only when PlayerPrefs next saves. Start still reads
// the new 0 and shows color OFF.
if (PlayerPrefs.GetInt("COLOR_FX") == 1)
{
PlayerPrefs.SetInt("COLOR_FX", 0);
Camera.main.GetComponent<FxPro>().ColorEffectsEnabled = false;
}

// Disabling and re-enabling the component makes Unity run its OnDisable and OnEnable again, so any
// setup FxPro does on enable runs with the new flags.
Camera.main.GetComponent<FxPro>().enabled = false;
Camera.main.GetComponent<FxPro>().enabled = true;

Start();
} 

public void SET_BLOOM_OFF () 
{
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
PlayerPrefs.SetInt("BLOOM_FX", 0);
PlayerPrefs.Save();

// Bloom is cleared on the component, then it is restarted so the remaining effects are rebuilt
// without bloom.
Camera.main.GetComponent<FxPro>().BloomEnabled = false;

Camera.main.GetComponent<FxPro>().enabled = false;
Camera.main.GetComponent<FxPro>().enabled = true;

// The component is switched off entirely only when neither the color effect nor noise is still
// stored as on. The non-short-circuit & reads both keys but gives the same result as &&.
if (PlayerPrefs.GetInt("COLOR_FX") == 0 & PlayerPrefs.GetInt("NOISE_FX") == 0)
{
Camera.main.GetComponent<FxPro>().enabled = false;
}

Start();
} 

//======================================================================
// NOISE
//======================================================================

public void SET_NOISE_ON () 
{
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
PlayerPrefs.SetInt("NOISE_FX", 1);
PlayerPrefs.Save();

// Noise works through film grain: intensity 1 at a tiling of 6.2. The component is enabled first
// in case it was fully off.
Camera.main.GetComponent<FxPro>().enabled = true;
Camera.main.GetComponent<FxPro>().FilmGrainIntensity = 1f;
Camera.main.GetComponent<FxPro>().FilmGrainTiling = 6.2f;

// This restarts the component so the grain values take effect, using the same off-then-on toggle
// as the other effects.
Camera.main.GetComponent<FxPro>().enabled = false;
Camera.main.GetComponent<FxPro>().enabled = true;

Start();
} 

public void SET_NOISE_OFF () 
{
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
PlayerPrefs.SetInt("NOISE_FX", 0);
PlayerPrefs.Save();

// Noise is turned off by zeroing grain intensity rather than through an enable flag. The tiling
// value is kept.
Camera.main.GetComponent<FxPro>().FilmGrainIntensity = 0f;

Camera.main.GetComponent<FxPro>().enabled = false;
Camera.main.GetComponent<FxPro>().enabled = true;

// FxPro stays enabled if color or bloom is still stored as on. Otherwise the whole component is
// turned off.
if (PlayerPrefs.GetInt("COLOR_FX") == 0 & PlayerPrefs.GetInt("BLOOM_FX") == 0)
{
Camera.main.GetComponent<FxPro>().enabled = false;
}

Start();
} 

//======================================================================
// COLOR
//======================================================================

public void SET_COLOR_ON () 
{
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
PlayerPrefs.SetInt("COLOR_FX", 1);
PlayerPrefs.Save();

// Bloom is cleared after Save, so this change is in memory until the next save. Start, called
// below, still shows bloom OFF from it.
PlayerPrefs.SetInt("BLOOM_FX", 0);

// The color mode turns lens dirt up to 1. SET_BLOOM_ON and SET_COLOR_OFF set it back to 0.
Camera.main.GetComponent<FxPro>().LensDirtIntensity = 1f;

// The component is enabled, bloom is switched off on it and color effects are switched on, so the
// component matches the stored COLOR_FX 1 and BLOOM_FX 0.
Camera.main.GetComponent<FxPro>().enabled = true;
Camera.main.GetComponent<FxPro>().BloomEnabled = false;
Camera.main.GetComponent<FxPro>().ColorEffectsEnabled = true;

Camera.main.GetComponent<FxPro>().enabled = false;
Camera.main.GetComponent<FxPro>().enabled = true;

Start();
} 

public void SET_COLOR_OFF () 
{
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
PlayerPrefs.SetInt("COLOR_FX", 0);
PlayerPrefs.Save();

// Lens dirt and the color effects flag are cleared together, undoing both changes made by
// SET_COLOR_ON.
Camera.main.GetComponent<FxPro>().LensDirtIntensity = 0f;

Camera.main.GetComponent<FxPro>().ColorEffectsEnabled = false;

Camera.main.GetComponent<FxPro>().enabled = false;
Camera.main.GetComponent<FxPro>().enabled = true;

// If noise and bloom are both stored as off, the component is disabled, because no effect remains
// to render.
if (PlayerPrefs.GetInt("NOISE_FX") == 0 & PlayerPrefs.GetInt("BLOOM_FX") == 0)
{
Camera.main.GetComponent<FxPro>().enabled = false;
}

Start();
} 

//======================================================================
// MAIN VOLUME
//======================================================================

public void CHANGE_MAIN_VOLUME ()
{
// Slider handlers write without calling Save. The value reaches disk when another handler calls
// PlayerPrefs.Save, which writes all changed keys, or when PlayerPrefs is next saved.
PlayerPrefs.SetFloat("MAIN_VOLUME", MAIN_VOLUME.value);

// The global listener volume is set from the key just written, so it equals the slider value. This
// scales every audio source in the scene.
AudioListener.volume = PlayerPrefs.GetFloat("MAIN_VOLUME");
}

//======================================================================
// MP3 VOLUME
//======================================================================

public void CHANGE_MP3_VOLUME ()
{
// Only the stored value changes here. Playback volume for MP3 is not applied in this class.
PlayerPrefs.SetFloat("MP3_VOLUME", MP3_VOLUME.value);
}

//======================================================================
// RADIO VOLUME
//======================================================================

public void CHANGE_RADIO_VOLUME ()
{
// As with MP3, only the stored radio volume is updated here.
PlayerPrefs.SetFloat("RADIO_VOLUME", RADIO_VOLUME.value);
}

//======================================================================
// FAVOURITE GENRE
//======================================================================

public void SET_RANDOM_GENRE () 
{
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
// The genre handlers only persist FAV_GENRE and repaint. The random choice is 0, which is also
// what a missing key reads as.
PlayerPrefs.SetInt("FAV_GENRE", 0);
PlayerPrefs.Save();

Start();
} 

public void SET_ROCK_GENRE () 
{
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
// Rock is stored as 1.
PlayerPrefs.SetInt("FAV_GENRE", 1);
PlayerPrefs.Save();

Start();
} 

public void SET_ELECTRO_GENRE () 
{
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
// Electro is stored as 2.
PlayerPrefs.SetInt("FAV_GENRE", 2);
PlayerPrefs.Save();

Start();
} 

public void SET_DNB_GENRE () 
{
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
// Dnb is stored as 3.
PlayerPrefs.SetInt("FAV_GENRE", 3);
PlayerPrefs.Save();

Start();
} 

//======================================================================
// MP3 CHECKBOX IN RACE MODE
//======================================================================

public void SET_MUSIC_IN_RACE_ON () 
{
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
// The music-in-race flag is 1 for on and 0 for off. It is stored and shown only.
PlayerPrefs.SetInt("MUSIC_IN_RACE", 1);
PlayerPrefs.Save();

Start();
} 

public void SET_MUSIC_IN_RACE_OFF () 
{
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
PlayerPrefs.SetInt("MUSIC_IN_RACE", 0);
PlayerPrefs.Save();

Start();
} 

//======================================================================
// RADIO CACHE
//======================================================================

public void SET_CACHE_LOW () 
{
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
// The cache size is stored as the raw number. Start highlights a button only for exactly 512,
// 1024, 2048 or 4096.
PlayerPrefs.SetInt("RADIO_CACHE", 512);
PlayerPrefs.Save();

Start();
} 

public void SET_CACHE_MED () 
{
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
// Stores 1024, the medium cache size.
PlayerPrefs.SetInt("RADIO_CACHE", 1024);
PlayerPrefs.Save();

Start();
} 

public void SET_CACHE_HIGH () 
{
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
// Stores 2048, the high cache size.
PlayerPrefs.SetInt("RADIO_CACHE", 2048);
PlayerPrefs.Save();

Start();
} 

public void SET_CACHE_ULTRA () 
{
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
// Stores 4096, the largest cache size.
PlayerPrefs.SetInt("RADIO_CACHE", 4096);
PlayerPrefs.Save();

Start();
} 

//======================================================================
// INPUT DEVICE
//======================================================================

public void SET_CONTROL_ARROW () 
{
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);

// Leaving gamepad mode (stored 3) triggers a reload of scene 0. Moving between arrow, wheel and
// accelerometer only saves and repaints.
if (PlayerPrefs.GetInt("CONTROL") == 3)
{
PlayerPrefs.SetInt("CONTROL", 0);
PlayerPrefs.Save();

// LoadLevel finishes the load after the current frame, so this method keeps running: Start
// repaints, and execution falls through to the unconditional store and save below, which write the
// same 0 again.
Application.LoadLevel(0);

Start();
}

// This path runs for every previous mode, including after the reload branch above.
PlayerPrefs.SetInt("CONTROL", 0);
PlayerPrefs.Save();

Start();
} 

public void SET_CONTROL_WHEEL () 
{
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);

// Same rule as the arrow handler: only a switch away from gamepad mode reloads scene 0, and the
// store below runs in both cases.
if (PlayerPrefs.GetInt("CONTROL") == 3)
{
PlayerPrefs.SetInt("CONTROL", 1);
PlayerPrefs.Save();

Application.LoadLevel(0);

Start();
}

PlayerPrefs.SetInt("CONTROL", 1);
PlayerPrefs.Save();

Start();
} 

public void SET_CONTROL_ACS () 
{
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);

// Accelerometer mode is 2. A switch from gamepad reloads scene 0, and otherwise the mode is only
// saved and repainted.
if (PlayerPrefs.GetInt("CONTROL") == 3)
{
PlayerPrefs.SetInt("CONTROL", 2);
PlayerPrefs.Save();

Application.LoadLevel(0);

Start();
}

PlayerPrefs.SetInt("CONTROL", 2);
PlayerPrefs.Save();

Start();
} 

public void SET_CONTROL_GAMEPAD () 
{
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
// Gamepad mode is 3 and always reloads scene 0, even when it was already selected. The button is
// only interactable while Update detects a joystick.
PlayerPrefs.SetInt("CONTROL", 3);
PlayerPrefs.Save();

// Start runs before the load request, so CONTROLS becomes 3 and Update stops resetting the gamepad
// tint for the rest of this frame's lifetime.
Start();
Application.LoadLevel(0);
} 

//======================================================================
// SENSE ACS
//======================================================================

public void CHANGE_SENSE_ACS ()
{
// Like the volume sliders, this writes the float without calling Save.
PlayerPrefs.SetFloat("ACS_SENS", ACS_SENS.value);
}

//======================================================================
// LANGUAGE
//======================================================================

public void SET_LANGUAGE_RUS () 
{
// The static language is set before anything else, so Update switches the gamepad status label on
// the next frame. The stored LANGUAGE 0 drives the button highlight.
MENU_MANAGER.LANGUAGE = 0;
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
PlayerPrefs.SetInt("LANGUAGE", 0);
PlayerPrefs.Save();

Start();
} 

public void SET_LANGUAGE_ENG () 
{
// Sets language 1, the value for which Update shows the English status text.
MENU_MANAGER.LANGUAGE = 1;
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
PlayerPrefs.SetInt("LANGUAGE", 1);
PlayerPrefs.Save();

Start();
} 

//======================================================================
// HELPER
//======================================================================

public void SET_HELPER_OFF () 
{
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
// The helper flag is 0 for off and 1 for on. It is stored and shown only.
PlayerPrefs.SetInt("HELPER", 0);
PlayerPrefs.Save();

Start();
} 

public void SET_HELPER_ON () 
{
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
PlayerPrefs.SetInt("HELPER", 1);
PlayerPrefs.Save();

Start();
} 

//======================================================================
// TRAFFIC
//======================================================================

public void SET_TRAFFIC_OFF () 
{
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
// The traffic flag is 0 for off and 1 for on. This class does not spawn or remove traffic.
PlayerPrefs.SetInt("TRAFFIC", 0);
PlayerPrefs.Save();

Start();
} 

public void SET_TRAFFIC_ON () 
{
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
PlayerPrefs.SetInt("TRAFFIC", 1);
PlayerPrefs.Save();

Start();
} 

//======================================================================
// CAMERA
//======================================================================

public void SET_CAM_LOW () 
{
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
// The camera setting is stored as 0, 1 or 2. Nothing else reads it here.
PlayerPrefs.SetInt("CAMERA", 0);
PlayerPrefs.Save();

Start();
} 

public void SET_CAM_MED () 
{
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
PlayerPrefs.SetInt("CAMERA", 1);
PlayerPrefs.Save();

Start();
} 

public void SET_CAM_HIGH () 
{
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
PlayerPrefs.SetInt("CAMERA", 2);
PlayerPrefs.Save();

Start();
} 

//======================================================================
// TRAIL
//======================================================================

public void SET_TRAIL_OFF () 
{
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
// The trail flag is 0 for off and 1 for on.
PlayerPrefs.SetInt("TRAIL", 0);
PlayerPrefs.Save();

Start();
} 

public void SET_TRAIL_ON () 
{
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
PlayerPrefs.SetInt("TRAIL", 1);
PlayerPrefs.Save();

Start();
} 

//======================================================================
// CAMERA DIST
//======================================================================

public void SET_CAMDIST_LOW () 
{
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
// The camera distance is stored as 0, 1 or 2 under CAM_DIST.
PlayerPrefs.SetInt("CAM_DIST", 0);
PlayerPrefs.Save();

Start();
} 

public void SET_CAMDIST_MED () 
{
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
PlayerPrefs.SetInt("CAM_DIST", 1);
PlayerPrefs.Save();

Start();
} 

public void SET_CAMDIST_HIGH () 
{
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
PlayerPrefs.SetInt("CAM_DIST", 2);
PlayerPrefs.Save();

Start();
} 

//======================================================================
// AI
//======================================================================

public void SET_AI_LOW () 
{
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
// The low AI choice stores 1, not 0. Start maps 1 to AI_LOW, so the highlight still matches this
// button.
PlayerPrefs.SetInt("AI", 1);
PlayerPrefs.Save();

Start();
} 

public void SET_AI_MED () 
{
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
// The medium AI choice stores 0, the same value a missing key reads as, so medium is the default.
PlayerPrefs.SetInt("AI", 0);
PlayerPrefs.Save();

Start();
} 

public void SET_AI_HIGH () 
{
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
// The high AI choice stores 2.
PlayerPrefs.SetInt("AI", 2);
PlayerPrefs.Save();

Start();
} 

//======================================================================
// GamePad CONTROL
//======================================================================

private int CONTROLS;

/// <summary>
/// Runs every frame and overrides the gamepad colors painted by Start. CONTROLS is only current as
/// of the last Start call.
/// </summary>
void Update()
{
// A non-empty joystick name list counts as a gamepad being present.
if (Input.GetJoystickNames().Length > 0)
{
if (CONTROLS != 3)
{
CONTROL_GAMEPAD.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1.0f);
CONTROL_GAMEPAD_TXT2.color = new Color (1f, 1f, 1f, 1.0f);
CONTROL_GAMEPAD_TXT.color = new Color (1f, 1f, 1f, 1.0f);
}

// The gamepad button becomes clickable as soon as a joystick is reported, with no scene reload
// needed.
GAMEPAD_BUTTON.interactable = true;

// The status label is pure green while a joystick is present and pure red otherwise.
GAMEPAD_AVAILBLE.color = new Color (0f, 1f, 0f, 1.0f);

// Only language 1 gets the English text. Every other value, including 0, shows the Russian text.
if (MENU_MANAGER.LANGUAGE == 1)
{
GAMEPAD_AVAILBLE.text = "found";
}
else
{
GAMEPAD_AVAILBLE.text = "найден";
}
}

else
{
// With no joystick, the gamepad entry is dimmed to alpha 0.6 whatever mode is stored, which also
// overrides the lime highlight when CONTROLS is 3.
CONTROL_GAMEPAD.GetComponent<Image>().color = new Color (1f, 1f, 1f, 0.6f);
CONTROL_GAMEPAD_TXT2.color = new Color (1f, 1f, 1f, 0.6f);
CONTROL_GAMEPAD_TXT.color = new Color (1f, 1f, 1f, 0.6f);

GAMEPAD_AVAILBLE.color = new Color (1f, 0f, 0f, 1.0f);

// Disabling the button keeps SET_CONTROL_GAMEPAD from being clicked while no joystick is reported.
GAMEPAD_BUTTON.interactable = false;

if (MENU_MANAGER.LANGUAGE == 1)
{
GAMEPAD_AVAILBLE.text = "not found";
}
else
{
GAMEPAD_AVAILBLE.text = "не найден";
}
}
}
}
