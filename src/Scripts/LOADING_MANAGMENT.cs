/*
 * Runs the pre-race loading screen. Start fills the panel once from static state in MENU_MANAGER,
 * RACE_PREFAB and GAME_MANAGMENT: star goals read from PlayerPrefs, the race type's prize and
 * target, a random temperature for some locations, and the time-of-day and weather labels with an
 * icon. Text is Russian when LANGUAGE is 0 and English otherwise. Update then advances a private
 * counter and, once it passes 0.14, starts AsyncLoad. AsyncLoad loads the scene whose build index
 * is RACE_PREFAB.LOCATION_SELECT and mirrors its progress on a fill image and a percent text.
 */
using UnityEngine;
using System.Collections;

public class LOADING_MANAGMENT : MonoBehaviour {
public GameObject FREE_;
public GameObject ONLINE_;

public GameObject UI;
public GameObject UI2;

public UnityEngine.UI.Image Loading_image;
public UnityEngine.UI.Text progress_text;
/// <summary>
/// Advanced only by Update; crossing 0.14 is what starts the scene load.
/// </summary>
private float progress;
/// <summary>
/// Set when AsyncLoad starts so Update never launches the coroutine a second time.
/// </summary>
private bool Start_load;

public AudioClip SOUND;


public Sprite SUN_ICON;
public Sprite CLOUDS_ICON;
public Sprite CLOUDS_HEAVY_ICON;
public Sprite NIGHT_ICON;
public Sprite CLOUD_NIGHT_ICON;
public Sprite HEAVY_NIGHT_ICON;
public Sprite RAIN_ICON;
public Sprite SNOW_ICON;

public UnityEngine.UI.Text GAME_TIME;
public UnityEngine.UI.Text WEATHER;
public UnityEngine.UI.Text TEMPER;
public UnityEngine.UI.Image WEATHER_ICON;

public UnityEngine.UI.Text RACE_TYPE;

public GameObject CLASSIC_TYPE_OBJ;
public GameObject RACE_TYPE_OBJ;
public GameObject CHECKPOINT_TYPE_OBJ;
public GameObject SPEED_TYPE_OBJ;
public GameObject DRIFT_TYPE_OBJ;
public UnityEngine.UI.Text CLASSIC_TARGET;
public UnityEngine.UI.Text SPEED_TARGET;
public UnityEngine.UI.Text DRIFT_TARGET;
public UnityEngine.UI.Text CLASSIC_PRIZ;
public UnityEngine.UI.Text RACE_PRIZ;
public UnityEngine.UI.Text SPEED_PRIZ;
public UnityEngine.UI.Text CHECKPOINT_PRIZ;
public UnityEngine.UI.Text DRIFT_PRIZ;

public UnityEngine.UI.Image STAR1;
public UnityEngine.UI.Image STAR2;
public UnityEngine.UI.Image STAR3;

public UnityEngine.UI.Text TEXT_DRIFT;
public UnityEngine.UI.Text TEXT_AIR;
public UnityEngine.UI.Text TEXT_SPEED;

/// <summary>
/// Temperature shown in TEMPER; it is only rolled for locations 3, 4 and 5.
/// </summary>
private int RND_TEMP;

void Start () {
// Free ride swaps the race panel UI for UI2, and multiplayer within free ride also swaps FREE_ for
// ONLINE_.
if (MENU_MANAGER.FREE_MODE_RIDE)
{
UI.SetActive(false);
UI2.SetActive(true);

if (MENU_MANAGER.MULTIPLAYER_MODE)
{
ONLINE_.SetActive(true);
FREE_.SetActive(false);
}
}


AudioSource.PlayClipAtPoint(SOUND, Camera.main.transform.position);

// Star flags are keyed by season and race, e.g. SEASON 2 and ID_ 5 give "SEASON_2RACE_5STAR1". A
// stored 1 means earned.
if (PlayerPrefs.GetInt("SEASON_" + RACE_PREFAB.SEASON + "RACE_" + RACE_PREFAB.ID_+ "STAR1") == 1)
{
// An earned star is opaque white and its goal reads as done. Otherwise it is black at 0.4 alpha
// and shows the points still required.
STAR1.color = new Color (1,1,1,1);

if (MENU_MANAGER.LANGUAGE == 0)
{
TEXT_DRIFT.text = "Выполнено";
}
else
{
TEXT_DRIFT.text = "Done";
}
}
else
{
if (MENU_MANAGER.LANGUAGE == 0)
{
TEXT_DRIFT.text = ""+ RACE_PREFAB.DRIFT_TIME_STAR_ + " очков" ;
}
else
{
TEXT_DRIFT.text = ""+ RACE_PREFAB.DRIFT_TIME_STAR_ + " points" ;
}
STAR1.color = new Color (0,0,0,0.4f);
}
if (PlayerPrefs.GetInt("SEASON_" + RACE_PREFAB.SEASON + "RACE_" + RACE_PREFAB.ID_+ "STAR2") == 1)
{
STAR2.color = new Color (1,1,1,1);

if (MENU_MANAGER.LANGUAGE == 0)
{
TEXT_AIR.text = "Выполнено";
}
else
{
TEXT_AIR.text = "Done";
}
}
else
{
STAR2.color = new Color (0,0,0,0.4f);
if (MENU_MANAGER.LANGUAGE == 0)
{
TEXT_AIR.text = ""+ RACE_PREFAB.AIR_TIME_STAR_  + " очков";
}
else
{
TEXT_AIR.text = ""+ RACE_PREFAB.AIR_TIME_STAR_ + " points";
}
}
if (PlayerPrefs.GetInt("SEASON_" + RACE_PREFAB.SEASON + "RACE_" + RACE_PREFAB.ID_+ "STAR3") == 1)
{
STAR3.color = new Color (1,1,1,1);

if (MENU_MANAGER.LANGUAGE == 0)
{
TEXT_SPEED.text = "Выполнено";
}
else
{
TEXT_SPEED.text = "Done";
}
}
else
{
STAR3.color = new Color (0,0,0,0.4f);
if (MENU_MANAGER.LANGUAGE == 0)
{
TEXT_SPEED.text = ""+ RACE_PREFAB.SPEED_TIME_STAR_ +  " очков";
}
else
{
TEXT_SPEED.text = ""+ RACE_PREFAB.SPEED_TIME_STAR_ +  " points";
}
}

// RACE_TYPE 0 to 3 each pick one panel and its prize label. Any other value activates none of
// them.
if (RACE_PREFAB.RACE_TYPE == 2)
{
CHECKPOINT_PRIZ.text = RACE_PREFAB.MONEY_ + " $" ;
if (MENU_MANAGER.LANGUAGE == 0)
{
RACE_TYPE.text = "Чекпоинт" ;
}
else
{
RACE_TYPE.text = "Checkpoint" ;
}
CHECKPOINT_TYPE_OBJ.SetActive(true);
}

if (RACE_PREFAB.RACE_TYPE == 1)
{
if (MENU_MANAGER.LANGUAGE == 0)
{
RACE_TYPE.text = "Классика" ;
}
else
{
RACE_TYPE.text = "Classic" ;
}
CLASSIC_PRIZ.text = RACE_PREFAB.MONEY_ + " $" ;
CLASSIC_TYPE_OBJ.SetActive(true);
// With the listener muted, the targets are restored from the OLD_ values before being displayed.
if (AudioListener.volume == 0)
{
RACE_PREFAB.TARGET_SEC_ = RACE_PREFAB.OLD_CLASSIC_TIME;
RACE_PREFAB.TARGET_SPEED_ = RACE_PREFAB.OLD_TARGET_SPEED;
}

// Seconds under 10 get a leading zero, e.g. TARGET_MIN_ 2 and TARGET_SEC_ 5 give "02:05:00".
// Minutes always get one prefixed "0".
if (RACE_PREFAB.TARGET_SEC_ < 10)
{
CLASSIC_TARGET.text = "0"+RACE_PREFAB.TARGET_MIN_+":"+"0"+RACE_PREFAB.TARGET_SEC_+":"+"00";
}
else
{
CLASSIC_TARGET.text = "0"+RACE_PREFAB.TARGET_MIN_+":"+RACE_PREFAB.TARGET_SEC_+":"+"00";
}
}

if (RACE_PREFAB.RACE_TYPE == 0)
{
RACE_PRIZ.text = RACE_PREFAB.MONEY_ + " $" ;
if (MENU_MANAGER.LANGUAGE == 0)
{
RACE_TYPE.text = "Гонка" ;
}
else
{
RACE_TYPE.text = "Race" ;
}
RACE_TYPE_OBJ.SetActive(true);
}

if (RACE_PREFAB.RACE_TYPE == 3)
{
// Same muted-volume reset as the classic branch, limited to the speed target.
if (AudioListener.volume == 0)
{
RACE_PREFAB.TARGET_SPEED_ = RACE_PREFAB.OLD_TARGET_SPEED;
}

SPEED_PRIZ.text = RACE_PREFAB.MONEY_ + " $" ;
if (MENU_MANAGER.LANGUAGE == 0)
{
RACE_TYPE.text = "Скорость" ;
}
else
{
RACE_TYPE.text = "Speed" ;
}
SPEED_TYPE_OBJ.SetActive(true);
if (MENU_MANAGER.LANGUAGE == 0)
{
SPEED_TARGET.text = RACE_PREFAB.TARGET_SPEED_ + " Км";
}
else
{
SPEED_TARGET.text = RACE_PREFAB.TARGET_SPEED_ + " Km";
}
}



// The same LOCATION_SELECT value later serves as the scene build index in AsyncLoad. Integer
// Random.Range excludes its max, so this default is 15 to 29 before the time-of-day overrides.
if (RACE_PREFAB.LOCATION_SELECT == 3)
{
RND_TEMP = Random.Range(15, 30);
if (GAME_MANAGMENT.CURRENT_TIME == "CLEAR_NIGHT"||GAME_MANAGMENT.CURRENT_TIME == "CLOUD_LOW_NIGHT"||GAME_MANAGMENT.CURRENT_TIME == "CLOUD_HIGH_NIGHT")
{
RND_TEMP = Random.Range(10, 15);
// Night times also raise the shared GAME_MANAGMENT.NIGHT flag for the scene being loaded.
GAME_MANAGMENT.NIGHT = true;
}

if (GAME_MANAGMENT.CURRENT_TIME == "CLEAR_MORNING"||GAME_MANAGMENT.CURRENT_TIME == "CLOUD_LOW_MORNING"||GAME_MANAGMENT.CURRENT_TIME == "CLOUD_HIGH_MORNING")
{
RND_TEMP = Random.Range(15, 20);
}

if (GAME_MANAGMENT.CURRENT_TIME == "CLEAR_EVENING"||GAME_MANAGMENT.CURRENT_TIME == "CLOUD_LOW_EVENING"||GAME_MANAGMENT.CURRENT_TIME == "CLOUD_HIGH_EVENING")
{
RND_TEMP = Random.Range(15, 20);
}

// Locations 3 and 5 get an explicit plus sign, since their values are positive.
TEMPER.text = "+ " + RND_TEMP;
}


if (RACE_PREFAB.LOCATION_SELECT == 5)
{
RND_TEMP = Random.Range(25, 50);
if (GAME_MANAGMENT.CURRENT_TIME == "CLEAR_EVENING"||GAME_MANAGMENT.CURRENT_TIME == "CLOUD_LOW_EVENING"||GAME_MANAGMENT.CURRENT_TIME == "CLOUD_HIGH_EVENING")
{
RND_TEMP = Random.Range(23, 35);
}
if (GAME_MANAGMENT.CURRENT_TIME == "CLEAR_NIGHT"||GAME_MANAGMENT.CURRENT_TIME == "CLOUD_LOW_NIGHT"||GAME_MANAGMENT.CURRENT_TIME == "CLOUD_HIGH_NIGHT")
{
RND_TEMP = Random.Range(20, 28);
GAME_MANAGMENT.NIGHT = true;
}
TEMPER.text = "+ " + RND_TEMP;
}

if (RACE_PREFAB.LOCATION_SELECT == 4)
{
// Location 4 uses negative ranges, so its text omits the plus sign and the minus comes from the
// number itself.
RND_TEMP = Random.Range(-20, -35);
if (GAME_MANAGMENT.CURRENT_TIME == "CLEAR_NIGHT"||GAME_MANAGMENT.CURRENT_TIME == "CLOUD_LOW_NIGHT"||GAME_MANAGMENT.CURRENT_TIME == "CLOUD_HIGH_NIGHT")
{
RND_TEMP = Random.Range(-30, -40);
GAME_MANAGMENT.NIGHT = true;
}
TEMPER.text = " " + RND_TEMP;
}


// Each CURRENT_TIME string sets the time label, the weather label and the icon together. A string
// matching no branch leaves all three unchanged.
if (GAME_MANAGMENT.CURRENT_TIME == "CLEAR_DAY")
{
if (MENU_MANAGER.LANGUAGE == 0)
{
GAME_TIME.text =  "Полдень";
WEATHER.text = "Ясно";
}
else
{
GAME_TIME.text = "Day";
WEATHER.text = "Clear";
}
WEATHER_ICON.sprite = SUN_ICON;
}


if (GAME_MANAGMENT.CURRENT_TIME == "CLOUD_LOW_DAY")
{
if (MENU_MANAGER.LANGUAGE == 0)
{
GAME_TIME.text =  "Полдень" ;
WEATHER.text = "Легкая облачность";
}
else
{
GAME_TIME.text = "Day";
WEATHER.text = "Light clouds";
}
WEATHER_ICON.sprite = CLOUDS_ICON;
}

if (GAME_MANAGMENT.CURRENT_TIME == "CLOUD_HIGH_DAY")
{
if (MENU_MANAGER.LANGUAGE == 0)
{
GAME_TIME.text =  "Полдень" ;
WEATHER.text = "Облачно" ;
}
else
{
GAME_TIME.text = "Day";
WEATHER.text = "High clouds";
}
WEATHER_ICON.sprite = CLOUDS_HEAVY_ICON;
}


if (GAME_MANAGMENT.CURRENT_TIME == "CLEAR_MORNING")
{
if (MENU_MANAGER.LANGUAGE == 0)
{
GAME_TIME.text =  "Утро" ;
WEATHER.text = "Ясно" ;
}
else
{
GAME_TIME.text =  "Morning" ;
WEATHER.text = "Clear";
}
WEATHER_ICON.sprite = SUN_ICON;
}

if (GAME_MANAGMENT.CURRENT_TIME == "CLOUD_LOW_MORNING")
{
if (MENU_MANAGER.LANGUAGE == 0)
{
GAME_TIME.text =  "Утро" ;
WEATHER.text = "Легкая облачность" ;
}
else
{
GAME_TIME.text =  "Morning" ;
WEATHER.text = "Light clouds";
}
WEATHER_ICON.sprite = CLOUDS_ICON;
}


if (GAME_MANAGMENT.CURRENT_TIME == "CLOUD_HIGH_MORNING")
{
if (MENU_MANAGER.LANGUAGE == 0)
{
GAME_TIME.text =  "Утро" ;
WEATHER.text = "Облачно" ;
}
else
{
GAME_TIME.text =  "Morning" ;
WEATHER.text = "High clouds";
}
WEATHER_ICON.sprite = CLOUDS_HEAVY_ICON;
}

if (GAME_MANAGMENT.CURRENT_TIME == "CLEAR_NIGHT")
{
if (MENU_MANAGER.LANGUAGE == 0)
{
GAME_TIME.text =  "Ночь" ;
WEATHER.text = "Ясно" ;
}
else
{
GAME_TIME.text =  "Night" ;
WEATHER.text = "Clear";
}
WEATHER_ICON.sprite = NIGHT_ICON;
}

if (GAME_MANAGMENT.CURRENT_TIME == "CLOUD_LOW_NIGHT")
{
if (MENU_MANAGER.LANGUAGE == 0)
{
GAME_TIME.text =  "Ночь" ;
WEATHER.text = "Легкая облачность" ;
}
else
{
GAME_TIME.text =  "Night" ;
WEATHER.text = "Light clouds";
}
WEATHER_ICON.sprite = CLOUD_NIGHT_ICON;
}


if (GAME_MANAGMENT.CURRENT_TIME == "CLOUD_HIGH_NIGHT")
{
if (MENU_MANAGER.LANGUAGE == 0)
{
GAME_TIME.text =  "Ночь" ;
WEATHER.text = "Облачно" ;
}
else
{
GAME_TIME.text =  "Night" ;
WEATHER.text = "High clouds";
}
WEATHER_ICON.sprite = HEAVY_NIGHT_ICON;
}


// Clear evening reuses the daytime sun icon, while the night variants have their own icons.
if (GAME_MANAGMENT.CURRENT_TIME == "CLEAR_EVENING")
{
if (MENU_MANAGER.LANGUAGE == 0)
{
GAME_TIME.text =  "Вечер" ;
WEATHER.text = "Ясно" ;
}
else
{
GAME_TIME.text = "Evening";
WEATHER.text = "Clear";
}
WEATHER_ICON.sprite = SUN_ICON;
}

if (GAME_MANAGMENT.CURRENT_TIME == "CLOUD_LOW_EVENING")
{
if (MENU_MANAGER.LANGUAGE == 0)
{
GAME_TIME.text =  "Вечер" ;
WEATHER.text = "Легкая облачность" ;
}
else
{
GAME_TIME.text = "Evening";
WEATHER.text = "Light clouds";
}
WEATHER_ICON.sprite = CLOUDS_ICON;
}

if (GAME_MANAGMENT.CURRENT_TIME == "CLOUD_HIGH_EVENING")
{
if (MENU_MANAGER.LANGUAGE == 0)
{
GAME_TIME.text =  "Вечер" ;
WEATHER.text = "Облачно" ;
}
else
{
GAME_TIME.text =  "Evening" ;
WEATHER.text = "High clouds";
}
WEATHER_ICON.sprite = CLOUDS_HEAVY_ICON;
}
// Rain and snow only have daytime variants.
if (GAME_MANAGMENT.CURRENT_TIME == "RAIN_DAY")
{
if (MENU_MANAGER.LANGUAGE == 0)
{
GAME_TIME.text =  "Полдень" ;
WEATHER.text = "Дождь" ;
}
else
{
GAME_TIME.text =  "Day" ;
WEATHER.text = "Rain";
}
WEATHER_ICON.sprite = RAIN_ICON;
}

if (GAME_MANAGMENT.CURRENT_TIME == "SNOW_DAY")
{
if (MENU_MANAGER.LANGUAGE == 0)
{
GAME_TIME.text =  "Полдень" ;
WEATHER.text = "Снег" ;
}
else
{
GAME_TIME.text =  "Day" ;
WEATHER.text = "Snow";
}
WEATHER_ICON.sprite = SNOW_ICON;
}
}

void Update () 
	{


		// The deltaTime/15 term alone reaches the 0.14 threshold after about 2.1 seconds.
		if (progress < 1f)
		{ progress += Time.deltaTime / 15f + (Random.Range(1500,3000))/(6190);
		// Start_load makes this trigger fire once, even though progress keeps growing until it
		// reaches 1.
		if (progress > 0.14f & Start_load == false) 
		{
		Start_load = true;	
		StartCoroutine (AsyncLoad ());
		}
		}
		
	}
		
IEnumerator AsyncLoad()
{
// Loads by build index, so LOCATION_SELECT must match the scene order in the build settings.
AsyncOperation operation = UnityEngine.SceneManagement.SceneManager.LoadSceneAsync(RACE_PREFAB.LOCATION_SELECT);
while (!operation.isDone)
	{
	// Unity reports 0.9 once loading finishes and before activation, so dividing by 0.9 rescales
	// to 0..1. This local shadows the field, which stays untouched.
	float progress= operation.progress / 0.9f;
	Loading_image.fillAmount = progress;
	// Rounded to a whole percent, e.g. operation.progress 0.45 gives 0.5 and then "50%".
	progress_text.text = string.Format("{0:0}%", progress*100);
	yield return null;
	}
}
}
