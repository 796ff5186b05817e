/*
 * Sets up one driving scene and runs its in-game menus. Awake derives the map index from the
 * loaded scene and reads the saved traffic setting. Start then applies the saved graphics and
 * control preferences and selects a sky preset through one of the three WEATHER_PRESETS_* methods,
 * keyed on the static CURRENT_TIME string. It also tints shared materials, starts the ambient clip
 * and, in free-ride mode, spawns money, police and pickups. Update keeps the minimap over the
 * camera and, in free ride, handles the back input, police requests and the time-scale ramp, while
 * the public OPEN_/CLOSE_/ACCEPT_/CHANGE_ handlers swap panels against PAUSE_UI_ and write
 * PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The static fields below outlive scene loads. NIGHT, CURRENT_MAP and the FX_MANAGMENT police
/// flags therefore carry into the next scene unless code assigns them again, which is why the
/// ACCEPT_ handlers clear the police flags before loading.
/// </summary>
public class GAME_MANAGMENT : MonoBehaviour
{

/// <summary>
/// Template that Start clones once in free ride, at the template's own position and rotation.
/// </summary>
public GameObject MONEY_FREERIDE;

/// <summary>
/// Inspector switch. When it is true, Awake sets MENU_MANAGER.FREE_MODE_RIDE to true. When it is
/// false, that flag keeps whatever value it already had, so this switch can turn free ride on but
/// never off.
/// </summary>
public bool FREE_RIDE;

/// <summary>
/// Map index computed in Awake as the loaded scene index minus 3. The value 0 selects the summer
/// setup, 1 winter and 2 desert. Any other value skips every map-specific block in Start, including
/// the sky preset, the ambient clip choice and the skid-mark alpha.
/// </summary>
public static int CURRENT_MAP;
/// <summary>
/// Preset key compared against literal strings such as "CLEAR_NIGHT" or "RAIN_DAY". This class only
/// reads it. A value that matches no branch leaves the sky, NIGHT, the time-dependent tints and
/// RAIN_FX untouched.
/// </summary>
public static string CURRENT_TIME;
/// <summary>
/// Assigned by the preset methods. It becomes true only for the three *_NIGHT keys and false for
/// every other recognized key, so an unrecognized key leaves it unchanged.
/// </summary>
public static bool NIGHT;
public static int TRAFFIC_MAX;
 /// <summary>
 /// FUEL and CAR are both set to 1 by Start in free ride. This class assigns no other value to
 /// them.
 /// </summary>
 public static float FUEL;
   public static float CAR;
  /// <summary>
  /// Copied from the TRAFFIC PlayerPref in Awake. If that key was never saved, the value is 0.
  /// </summary>
  public static int TRAFFIC;

/// <summary>
/// Shown by Start in free ride. In free ride, Update hides it while FX_MANAGMENT.POLICE_ALERT is
/// true and shows it otherwise.
/// </summary>
public GameObject CAMERA_SPEED_OBj;
 /// <summary>
 /// Sound panel and its three sliders. OPEN_SOUND fills the sliders from PlayerPrefs, and each
 /// CHANGE_*_VOL handler writes its slider back.
 /// </summary>
 public GameObject SOUND_UI;
public Slider MAIN_VOL;
 public  Slider MP3_VOL;
 public  Slider RADIO_VOL;

   /// <summary>
   /// Returns from the control panel to the pause menu. Nothing is saved here, because the mode and
   /// sensitivity handlers already wrote PlayerPrefs when the player changed them.
   /// </summary>
   public void CLOSE_CONTROL()
    {
          CONTROL_UI.SetActive(false);
        PAUSE_UI_.SetActive(true);


    }

/// <summary>
/// Same panel swap for the sound panel. Volumes are stored as each slider changes, not on close.
/// </summary>
public void CLOSE_SOUND() {

                     SOUND_UI.SetActive(false);
        PAUSE_UI_.SetActive(true);

    }
/// <summary>
/// Stores the slider value, reads it back into AudioListener.volume (which scales all audio
/// globally), then flushes PlayerPrefs to disk so the setting survives an abrupt exit.
/// </summary>
public void CHANGE_MAIN_VOL() {
     PlayerPrefs.SetFloat("MAIN_VOLUME", MAIN_VOL.value);
        AudioListener.volume = PlayerPrefs.GetFloat("MAIN_VOLUME");
          PlayerPrefs.Save();
}

 /// <summary>
 /// Only persists MP3_VOLUME and flushes it. No audio source is adjusted by this class.
 /// </summary>
 public void CHANGE_MP3_VOL() {
            PlayerPrefs.SetFloat("MP3_VOLUME", MP3_VOL.value);
          PlayerPrefs.Save();
}

 /// <summary>
 /// Like CHANGE_MP3_VOL: stores and flushes RADIO_VOLUME without touching any audio here.
 /// </summary>
 public void CHANGE_RADIO_VOL() {
            PlayerPrefs.SetFloat("RADIO_VOLUME", RADIO_VOL.value);
          PlayerPrefs.Save();
}

    /// <summary>
    /// Loads the three stored volumes into the sliders before showing the panel. A key that was
    /// never saved reads as 0, so on a fresh install all three sliders open at zero.
    /// </summary>
    public void OPEN_SOUND()
    {

        MAIN_VOL.value = PlayerPrefs.GetFloat("MAIN_VOLUME");
        MP3_VOL.value = PlayerPrefs.GetFloat("MP3_VOLUME");
        RADIO_VOL.value = PlayerPrefs.GetFloat("RADIO_VOLUME");


        SOUND_UI.SetActive(true);
        PAUSE_UI_.SetActive(false);

    }
/// <summary>
/// QUIT_UI and RESTART_UI are confirmation dialogs. PAUSE_UI is only checked in Update, to hold the
/// time-scale ramp while it is visible. The panel swaps use the separate PAUSE_UI_ field instead.
/// </summary>
public GameObject QUIT_UI;
public GameObject PAUSE_UI;
    /// <summary>
    /// Replaces the pause menu with the quit confirmation. ACCEPT_QUIT or CLOSE_QUIT resolves it.
    /// </summary>
    public void OPEN_QUIT()
    {
               QUIT_UI.SetActive(true);
        PAUSE_UI_.SetActive(false);

    }

public GameObject RESTART_UI;
/// <summary>
/// Police template. It is cloned in Start and whenever Update sees
/// EVENTS_MANAGMENT.GENERATE_POLICE, at the template's position but with this object's rotation.
/// </summary>
public GameObject POLICE_;
    /// <summary>
    /// Replaces the pause menu with the restart confirmation. ACCEPT_RESTART or CLOSE_RESTART
    /// resolves it.
    /// </summary>
    public void OPEN_RESTART()
    {
                RESTART_UI.SetActive(true);
        PAUSE_UI_.SetActive(false);

    }

    /// <summary>
    /// Cancels the quit dialog and brings the pause menu back.
    /// </summary>
    public void CLOSE_QUIT()
    {
         
        QUIT_UI.SetActive(false);
        PAUSE_UI_.SetActive(true);

    }

        /// <summary>
        /// Cancels the restart dialog and brings the pause menu back.
        /// </summary>
        public void CLOSE_RESTART()
    {
        
        RESTART_UI.SetActive(false);
        PAUSE_UI_.SetActive(true);

    }

        /// <summary>
        /// Time.timeScale persists across scene loads, so it is reset to 1 before leaving. The two
        /// police flags are statics on FX_MANAGMENT and would otherwise carry over, so they are
        /// cleared too. After that, scene index 1 is loaded.
        /// </summary>
        public void ACCEPT_RESTART()
    {
        Time.timeScale = 1;
        RESTART_UI.SetActive(false);

        FX_MANAGMENT.POLICE_ALERT = false;
        FX_MANAGMENT.POLICE_NEAR = false;

        Application.LoadLevel(1);

    }
        /// <summary>
        /// Performs the same time-scale and police-flag reset as ACCEPT_RESTART. In multiplayer it
        /// also leaves the Google Play Games real-time room before loading scene index 0, so the
        /// room is left while this scene is still running.
        /// </summary>
        public void ACCEPT_QUIT()
    {
        Time.timeScale = 1;
        RESTART_UI.SetActive(false);

        FX_MANAGMENT.POLICE_ALERT = false;
        FX_MANAGMENT.POLICE_NEAR = false;

if(MENU_MANAGER.MULTIPLAYER_MODE) {
        GooglePlayGames.PlayGamesPlatform.Instance.RealTime.LeaveRoom();
}
        Application.LoadLevel(0);

    }

/// <summary>
/// At summer night the border image is dimmed to alpha 0.5, and to 0.7 for other summer keys. Start
/// switches the road layer on for every map.
/// </summary>
public GameObject MINIMAP_border;
public GameObject MINIMAP_ROAD;


 /// <summary>
 /// RCC_CAM supplies only the yaw for the minimap rotation. MINIMAP is repositioned every frame in
 /// Update.
 /// </summary>
 public GameObject RCC_CAM;
        public  GameObject  MINIMAP;
     




/// <summary>
/// Refreshes the control panel from PlayerPrefs. The sensitivity slider gets ACS_SENS (0 if
/// unsaved), and the button group for the saved CONTROL mode is tinted lime (0.7, 1, 0) while the
/// other two groups turn white. Mode 0 is the arrow pair, 1 the wheel and 2 the gyro. For mode 3 or
/// any other value none of the three blocks runs, and the buttons keep the colours they had.
/// </summary>
public void OPEN_CONTROL()
    {

SENS_ACS.value = PlayerPrefs.GetFloat("ACS_SENS");

         CONTROL_UI.SetActive(true);
        PAUSE_UI_.SetActive(false);

// Each mode block sets all ten widgets, not just the selected group, so switching modes never
// leaves two groups highlighted.
if (PlayerPrefs.GetInt("CONTROL") == 0)
        {

   

            // ARROW_ and ARROW_2 both belong to the arrow mode, so both receive the highlight.
            ARROW_.GetComponent<Image>().color = new Color(0.7f, 1f, 0f, 1f);
            ARROW_2.GetComponent<Image>().color = new Color(0.7f, 1f, 0f, 1f);
            ARROW_IMG.GetComponent<Image>().color = new Color(0.7f, 1f, 0f, 1f);
            ARROW_TXT.color = new Color(0.7f, 1f, 0f, 1f);
               WHEEL_.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            WHEEL_IMG.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            WHEEL_TXT.color = new Color(1f, 1f, 1f, 1f);

            ACS_.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            ACS_IMG.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            ACS_TXT.color = new Color(1f, 1f, 1f, 1f);
    
  }


// Wheel mode: only the wheel button, image and text turn lime.
if (PlayerPrefs.GetInt("CONTROL") == 1)
        {
            ARROW_.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
                ARROW_2.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            ARROW_IMG.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            ARROW_TXT.color = new Color(1f, 1f, 1f, 1f);
            WHEEL_.GetComponent<Image>().color = new Color(0.7f, 1f, 0f, 1f);
            WHEEL_IMG.GetComponent<Image>().color = new Color(0.7f, 1f, 0f, 1f);
            WHEEL_TXT.color = new Color(0.7f, 1f, 0f, 1f);

            ACS_.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            ACS_IMG.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            ACS_TXT.color = new Color(1f, 1f, 1f, 1f);


   }

// Gyro mode: only the ACS group turns lime.
if (PlayerPrefs.GetInt("CONTROL") == 2)
        {
            ARROW_.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
              ARROW_2.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            ARROW_IMG.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            ARROW_TXT.color = new Color(1f, 1f, 1f, 1f);
            WHEEL_.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            WHEEL_IMG.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            WHEEL_TXT.color = new Color(1f, 1f, 1f, 1f);

            ACS_.GetComponent<Image>().color = new Color(0.7f, 1f, 0f, 1f);
            ACS_IMG.GetComponent<Image>().color = new Color(0.7f, 1f, 0f, 1f);
            ACS_TXT.color = new Color(0.7f, 1f, 0f, 1f);

   }
    }
 /// <summary>
 /// SKY carries the TOD_Sky component that every preset writes. Start gives it a random yaw, and
 /// Update later raises its update intervals.
 /// </summary>
 public GameObject SKY  ;
/// <summary>
/// Start edits both a Light and a LensFlare on this object, so both components must exist.
/// </summary>
public GameObject SKY_LENS;
/// <summary>
/// Flare placed on SKY_LENS's LensFlare when Start takes the night branch.
/// </summary>
public Flare MOON_LIGHT;
/// <summary>
/// Only the SNOW_DAY and RAIN_DAY presets activate this. Nothing here deactivates it, so for other
/// keys it keeps its state from the scene.
/// </summary>
public GameObject RAIN_FX;
/// <summary>
/// Shared material whose alpha Start sets per map: 0.3 for summer, 0.1 for winter and 0.2 for
/// desert. A lower alpha gives fainter skid marks.
/// </summary>
public Material SKIDMARK;

 /// <summary>
 /// These are shared Material assets. Editing them changes every renderer that uses them, and in
 /// the Editor the edits remain in the assets after play mode ends.
 /// </summary>
 public Material DIRT_FX_MAT;
 public Material DUST_FX_MAT;
 public Material SNOW_FX_MAT;

 /// <summary>
 /// Its _EmisColor is set only on the summer map: a dim olive at night and a warm orange otherwise.
 /// </summary>
 public Material LEAVES;

 /// <summary>
 /// The three tree materials always receive the same colour as each other, chosen by the winter
 /// block according to time of day.
 /// </summary>
 public Material SNOW_TREE1;
 public Material SNOW_TREE2;
 public Material SNOW_TREE3;
 /// <summary>
 /// Main texture of DIRT_FX_MAT. The snow texture is used on the winter map and the normal one on
 /// summer and desert.
 /// </summary>
 public Texture DIRT_TEXTURE_NORM;
 public Texture DIRT_TEXTURE_SNOW;
 /// <summary>
 /// Ambient loops. Summer picks a day or night clip, while winter and desert each use one clip for
 /// every key.
 /// </summary>
 public AudioClip SUMMER_DAY_AMB;
 public AudioClip SUMMER_NIGHT_AMB;
 public AudioClip SNOW_AMB;
 public AudioClip DESERT_AMB;
 
 
 
 
  
 
 
// INIT

      void Awake()  {
          // Awake runs before Start, so CURRENT_MAP and the free-ride flag are ready when Start
          // reads them. The map index is the scene index minus 3: scene 3 gives map 0 (summer),
          // scene 4 gives 1 (winter) and scene 5 gives 2 (desert).
          TRAFFIC = PlayerPrefs.GetInt("TRAFFIC");
          if (FREE_RIDE) {
       MENU_MANAGER.FREE_MODE_RIDE = true;
            }

    // GET MAP INDEX
       CURRENT_MAP = Application.loadedLevel - 3;

      
      }

/// <summary>
/// Saves control mode 0, applies touch input to the RCC_Settings singleton at once, and calls
/// OPEN_CONTROL so the highlight follows the new mode.
/// </summary>
public void ARROW_NOW() {
     PlayerPrefs.SetInt("CONTROL", 0);
    RCC_Settings.Instance.mobileController = RCC_Settings.MobileController.TouchScreen;
    OPEN_CONTROL();
}

   /// <summary>
   /// Mode 1: the same save, apply and refresh sequence for the steering wheel.
   /// </summary>
   public void ARROW_WHEEL() {
        PlayerPrefs.SetInt("CONTROL", 1);
    RCC_Settings.Instance.mobileController = RCC_Settings.MobileController.SteeringWheel;
       OPEN_CONTROL();
   }

   /// <summary>
   /// Mode 2 switches to gyro without touching gyroSensitivity. That value comes from CHANGE_SENS
   /// or, at the next Start, from the saved ACS_SENS.
   /// </summary>
   public void ARROW_ACS() {
       PlayerPrefs.SetInt("CONTROL", 2);
    RCC_Settings.Instance.mobileController = RCC_Settings.MobileController.Gyro;
       OPEN_CONTROL();
   }
/// <summary>
/// Gyro sensitivity slider. OPEN_CONTROL sets it from ACS_SENS, and CHANGE_SENS reads it back.
/// </summary>
public Slider SENS_ACS;
    public void CHANGE_SENS() {

// Sensitivity is ten times the slider value, with a floor. For example, 0.35 gives 3.5, but
// anything under 0.01 gives 1 rather than near zero: 0.005 would give 0.05 and is raised to 1.
PlayerPrefs.SetFloat("ACS_SENS", SENS_ACS.value);
     RCC_Settings.Instance.gyroSensitivity = PlayerPrefs.GetFloat("ACS_SENS") * 10;
        if (PlayerPrefs.GetFloat("ACS_SENS") < 0.01f)
        {
            RCC_Settings.Instance.gyroSensitivity = 1f;
        }

    }

   /// <summary>
   /// Widgets tinted by OPEN_CONTROL. Each group has a button and matching image and text; the
   /// arrow mode has two buttons.
   /// </summary>
   public GameObject ARROW_;
   public GameObject ARROW_2;
   public Image ARROW_IMG;
   public Text ARROW_TXT;


   public GameObject WHEEL_;
   public Image WHEEL_IMG;
   public Text WHEEL_TXT;

   public GameObject ACS_;
   public Image ACS_IMG;
   public Text ACS_TXT;

/// <summary>
/// CONTROL_UI is the control settings panel. PAUSE_UI_ is the pause menu that each OPEN_ handler
/// hides and each CLOSE_ handler shows again.
/// </summary>
public GameObject CONTROL_UI;
public GameObject PAUSE_UI_;

          /// <summary>
          /// Builds the scene's look and applies the saved settings once, after every Awake. The
          /// order matters: CURRENT_MAP from Awake selects the map block, the preset method in that
          /// block sets NIGHT and the sky, and the ambient AudioSource starts only after the map
          /// blocks have chosen its clip.
          /// </summary>
          void Start()
     

	{

// Shadows are hard-only when SHADOW is 1. Any other value, including the 0 of an unsaved key,
// disables them. QualitySettings is global, so the choice persists into later scenes.
if (PlayerPrefs.GetInt("SHADOW") == 1) {
 QualitySettings.shadows = ShadowQuality.HardOnly;
} else { QualitySettings.shadows = ShadowQuality.Disable; }

// The game runs at 1.2x speed. Update ramps back toward this value after it drops, and the ACCEPT_
// handlers reset it to 1 before leaving the scene.
Time.timeScale = 1.2f;

   // Reapplies the saved control mode to RCC_Settings: 0 is touch, 1 steering wheel, 2 gyro with
   // the same times-ten, floor-1 sensitivity rule as CHANGE_SENS, and 3 switches controllerType to
   // Custom. Any other value leaves RCC_Settings as it was.
   if (PlayerPrefs.GetInt("CONTROL") == 0)
        { RCC_Settings.Instance.mobileController = RCC_Settings.MobileController.TouchScreen;
        }
if (PlayerPrefs.GetInt("CONTROL") == 1)
        { RCC_Settings.Instance.mobileController = RCC_Settings.MobileController.SteeringWheel;
        }
if (PlayerPrefs.GetInt("CONTROL") == 2)
        { RCC_Settings.Instance.mobileController = RCC_Settings.MobileController.Gyro;
    RCC_Settings.Instance.gyroSensitivity =  PlayerPrefs.GetFloat("ACS_SENS") * 10;
        if (PlayerPrefs.GetFloat("ACS_SENS") < 0.01f) {
            RCC_Settings.Instance.gyroSensitivity = 1f;
        }
    }
if (PlayerPrefs.GetInt("CONTROL") == 3)
        { RCC_Settings.Instance.controllerType = RCC_Settings.ControllerType.Custom;
        }



            // In the night branch the Light component's own flare is removed and the moon flare is
            // placed on the LensFlare instead. Under CLOUD_HIGH_NIGHT the LensFlare is then
            // disabled altogether.
            if (NIGHT)
            {

                SKY_LENS.gameObject.GetComponent<Light>().flare =  null;


           SKY_LENS.gameObject.GetComponent<LensFlare>().flare = MOON_LIGHT;

             if ( CURRENT_TIME == "CLOUD_HIGH_NIGHT")
                {
                SKY_LENS.gameObject.GetComponent<Light>().flare =  null;

                 SKY_LENS.gameObject.GetComponent<LensFlare>().enabled = false;
                }

            }
            else
            {



                // On a high-cloud day or evening key the flare is hidden. Every other non-night
                // key keeps both components as configured in the scene.
                if ( CURRENT_TIME == "CLOUD_HIGH_DAY" || CURRENT_TIME == "CLOUD_HIGH_EVENING")
                {
                SKY_LENS.gameObject.GetComponent<Light>().flare =  null;

                 SKY_LENS.gameObject.GetComponent<LensFlare>().enabled = false;
                }

           }

// With integer arguments Random.Range excludes the maximum, so the sky yaw is a whole number of
// degrees from 0 to 359.
MINIMAP_ROAD.SetActive(true);
SKY.gameObject.transform.rotation = Quaternion.Euler(0,Random.Range(0,360),0);
             //WEATHER PRESETS

 
      

   // SUMMER
            if (CURRENT_MAP == 0)
            {



           // Summer puts the normal dirt texture on the shared particle material, then sets the
           // sky with WEATHER_PRESETS_SUMMER. The three *_NIGHT keys get the night clip, a
           // 0.5-alpha minimap border and dim leaf emission. Every other key, including
           // unrecognized ones, falls into the else branch: day clip, 0.7 alpha and warm leaves.
           DIRT_FX_MAT.mainTexture = DIRT_TEXTURE_NORM;
WEATHER_PRESETS_SUMMER();
            if (CURRENT_TIME == "CLEAR_NIGHT" || CURRENT_TIME == "CLOUD_LOW_NIGHT" || CURRENT_TIME == "CLOUD_HIGH_NIGHT"){
                gameObject.GetComponent<AudioSource>().clip = SUMMER_NIGHT_AMB;

                MINIMAP_border.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);

                LEAVES.SetColor("_EmisColor", new Color(0.1f, 0.1f, 0.03f, 1f));

            }
            else
            {

                MINIMAP_border.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.7f);

                  LEAVES.SetColor("_EmisColor", new Color(0.98f, 0.61f, 0.32f, 1f));
                gameObject.GetComponent<AudioSource>().clip = SUMMER_DAY_AMB;
            }


            }

        // DESERT 
            if (CURRENT_MAP == 2)
            {
                 // Desert dust emission follows the time band: brown for evening keys, light sand
                 // for day keys and gray for night keys. Morning keys match none of the three
                 // conditions, so DUST_FX_MAT keeps whatever emission it already had.
                 DIRT_FX_MAT.mainTexture = DIRT_TEXTURE_NORM;
   if(CURRENT_TIME == "CLEAR_EVENING" || CURRENT_TIME == "CLOUD_LOW_EVENING" || CURRENT_TIME == "CLOUD_HIGH_EVENING") {
               DUST_FX_MAT.SetColor("_EmisColor", new Color(0.57f, 0.34f, 0.07f, 1f));
                    }

   if(CURRENT_TIME == "CLEAR_DAY" || CURRENT_TIME == "CLOUD_LOW_DAY" || CURRENT_TIME == "CLOUD_HIGH_DAY") {
DUST_FX_MAT.SetColor("_EmisColor", new Color(0.87f, 0.71f, 0.45f, 1f));
}

     if(CURRENT_TIME == "CLEAR_NIGHT" || CURRENT_TIME == "CLOUD_LOW_NIGHT" || CURRENT_TIME == "CLOUD_HIGH_NIGHT") {
DUST_FX_MAT.SetColor("_EmisColor", new Color(0.2f, 0.2f, 0.2f, 1f));
}                  

   WEATHER_PRESETS_DESERT();
                      gameObject.GetComponent<AudioSource>().clip = DESERT_AMB;
            }
        // WINTER
            if (CURRENT_MAP == 1)
            {
                 // Winter first sets the snow trees and snow particles to a neutral gray (0.75 and
                 // 0.8). That gray remains for day keys and SNOW_DAY. The checks below overwrite
                 // it with a warm brown for morning and evening keys and a dark blue-gray for
                 // night keys.
                 DIRT_FX_MAT.mainTexture = DIRT_TEXTURE_SNOW;
   WEATHER_PRESETS_SNOW();

                SNOW_TREE1.SetColor("_EmisColor", new Color(0.75f, 0.75f, 0.75f, 1f));
                SNOW_TREE2.SetColor("_EmisColor", new Color(0.75f, 0.75f, 0.75f, 1f));
                SNOW_TREE3.SetColor("_EmisColor", new Color(0.75f, 0.75f, 0.75f, 1f));

                SNOW_FX_MAT.SetColor("_EmisColor", new Color(0.8f, 0.8f, 0.8f, 1f));

      if(CURRENT_TIME == "CLEAR_MORNING" || CURRENT_TIME == "CLOUD_LOW_MORNING" || CURRENT_TIME == "CLOUD_HIGH_MORNING"  || CURRENT_TIME == "CLEAR_EVENING" || CURRENT_TIME == "CLOUD_LOW_EVENING" || CURRENT_TIME == "CLOUD_HIGH_EVENING") {

                SNOW_TREE1.SetColor("_EmisColor", new Color(0.4f, 0.35f, 0.34f, 1f));
                SNOW_TREE2.SetColor("_EmisColor", new Color(0.4f, 0.35f, 0.34f, 1f));
                SNOW_TREE3.SetColor("_EmisColor", new Color(0.4f, 0.35f, 0.34f, 1f));

                SNOW_FX_MAT.SetColor("_EmisColor", new Color(0.4f, 0.35f, 0.34f, 1f));

        }


  if(CURRENT_TIME == "CLEAR_NIGHT" || CURRENT_TIME == "CLOUD_LOW_NIGHT" || CURRENT_TIME == "CLOUD_HIGH_NIGHT") {

                SNOW_TREE1.SetColor("_EmisColor", new Color(0.16f, 0.21f, 0.25f, 1f));
                SNOW_TREE2.SetColor("_EmisColor", new Color(0.16f, 0.21f, 0.25f, 1f));
                SNOW_TREE3.SetColor("_EmisColor", new Color(0.16f, 0.21f, 0.25f, 1f));

                SNOW_FX_MAT.SetColor("_EmisColor", new Color(0.15f, 0.21f, 0.25f, 1f));

        }


                      // Winter uses one ambient clip for every time of day.
                      gameObject.GetComponent<AudioSource>().clip = SNOW_AMB;

            }






            // Starts whichever clip a map block assigned. If CURRENT_MAP is outside 0 to 2, no
            // clip was assigned and the source plays the one it already had. This GameObject must
            // carry an AudioSource.
            gameObject.GetComponent<AudioSource>().Play();


   if (CURRENT_MAP == 0)
            {
            SKIDMARK.color = new Color(1f, 1f, 1f, 0.3f);
            
            }


               if (CURRENT_MAP == 1)
            {
            SKIDMARK.color = new Color(1f, 1f, 1f, 0.1f);
            
            }

            if (CURRENT_MAP == 2)
            {
            SKIDMARK.color = new Color(1f, 1f, 1f, 0.2f);
            
           }


     // Free-ride setup: one money object, FUEL and CAR reset to 1, the speed display switched on,
     // optional police, and scattered pickups.
     if (MENU_MANAGER.FREE_MODE_RIDE)
        {

Instantiate(MONEY_FREERIDE, MONEY_FREERIDE.gameObject.transform.position, MONEY_FREERIDE.gameObject.transform.rotation);

             FUEL = 1;
            CAR = 1;
          
CAMERA_SPEED_OBj.SetActive(true);

       // Police spawn here only when enabled in the menu and not in multiplayer. In multiplayer,
       // police can still appear later through the EVENTS_MANAGMENT request handled in Update.
       if (MENU_MANAGER.POLICE_ && MENU_MANAGER.MULTIPLAYER_MODE == false) {
       Instantiate(POLICE_, POLICE_.transform.position, transform.rotation);
     }

  // Only the winter branch sets RACING_MANAGMENT.CAR_START. Each map scatters 40 gray gears, plus
  // 10 gifts in multiplayer, at whole-number x and z from 200 to 1699. Each object is created at y
  // 500 and then moved to the sampled terrain height plus a map-specific offset: +61.2 for winter,
  // -43.2 for desert, +1.3 for summer.
  if (CURRENT_MAP == 1 && MENU_MANAGER.FREE_MODE_RIDE)
                {
                    RACING_MANAGMENT.CAR_START = true;

                    for (int i = 0; i < 40; i++)
                    {

                
GameObject GRAY_GEAR = Instantiate(GRAY_GEAR_PREFAB, new Vector3(Random.Range(200 , 1700) , 500, Random.Range(200, 1700)) , gameObject.transform.rotation);

             // SampleHeight returns the height relative to the terrain's own position, not world
             // y. The per-map constant added to it sets the final world y. For example, a sample
             // of 10 on this map puts the gear at 71.2.
             y_terr = Terrain.activeTerrain.SampleHeight(GRAY_GEAR.gameObject.transform.position);
            GRAY_GEAR.gameObject.transform.position = new Vector3(GRAY_GEAR.gameObject.transform.position.x, y_terr + 61.2f, GRAY_GEAR.gameObject.transform.position.z);

                    }
                  if (MENU_MANAGER.MULTIPLAYER_MODE)
                    {

 // Gifts appear only in multiplayer and use the same random placement and offset as the gears.
 for (int i = 0; i < 10; i++)
                    {

                
GameObject GIFT_ = Instantiate(GIFT_PREFAB, new Vector3(Random.Range(200 , 1700) , 500, Random.Range(200, 1700)) , gameObject.transform.rotation);

             y_terr = Terrain.activeTerrain.SampleHeight(GIFT_.gameObject.transform.position);
            GIFT_.gameObject.transform.position = new Vector3(GIFT_.gameObject.transform.position.x, y_terr + 61.2f, GIFT_.gameObject.transform.position.z);

                    }
                    }


                }
                if (CURRENT_MAP == 2 && MENU_MANAGER.FREE_MODE_RIDE)
                {

                             // Desert scatter: the same 40 gears, but the offset is negative. For
                             // example, a sample of 50 places the gear at y 6.8.
                             for (int i = 0; i < 40; i++)
                    {

                
GameObject GRAY_GEAR = Instantiate(GRAY_GEAR_PREFAB, new Vector3(Random.Range(200 , 1700) , 500, Random.Range(200, 1700)) , gameObject.transform.rotation);

             y_terr = Terrain.activeTerrain.SampleHeight(GRAY_GEAR.gameObject.transform.position);
            GRAY_GEAR.gameObject.transform.position = new Vector3(GRAY_GEAR.gameObject.transform.position.x, y_terr - 43.2f, GRAY_GEAR.gameObject.transform.position.z);

                    }
   if (MENU_MANAGER.MULTIPLAYER_MODE)
                    {

 // Desert gifts, 10 in multiplayer, with the same -43.2 offset.
 for (int i = 0; i < 10; i++)
                    {

                
GameObject GIFT_ = Instantiate(GIFT_PREFAB, new Vector3(Random.Range(200 , 1700) , 500, Random.Range(200, 1700)) , gameObject.transform.rotation);

             y_terr = Terrain.activeTerrain.SampleHeight(GIFT_.gameObject.transform.position);
            GIFT_.gameObject.transform.position = new Vector3(GIFT_.gameObject.transform.position.x, y_terr - 43.2f, GIFT_.gameObject.transform.position.z);

                    }
                    }
                }
            if (CURRENT_MAP == 0 && MENU_MANAGER.FREE_MODE_RIDE)
                {
 // Summer scatter: the same 40 gears with a +1.3 offset.
 for (int i = 0; i < 40; i++)
                    {

                
GameObject GRAY_GEAR = Instantiate(GRAY_GEAR_PREFAB, new Vector3(Random.Range(200 , 1700) , 500, Random.Range(200, 1700)) , gameObject.transform.rotation);


                   y_terr = Terrain.activeTerrain.SampleHeight(GRAY_GEAR.gameObject.transform.position);
            GRAY_GEAR.gameObject.transform.position = new Vector3(GRAY_GEAR.gameObject.transform.position.x, y_terr + 1.3f, GRAY_GEAR.gameObject.transform.position.z);


// Summer removes gears whose final y is below 2.0. A sample of 0.5 gives 1.8, so that gear is
// destroyed, and fewer than 40 may remain. Summer gifts are not filtered this way.
if (GRAY_GEAR.gameObject.transform.position.y < 2.0f) {
Destroy(GRAY_GEAR.gameObject);
}

                    }
   if (MENU_MANAGER.MULTIPLAYER_MODE)
                    {

 // Summer gifts: 10 in multiplayer, placed like the gears but never destroyed for low height.
 for (int i = 0; i < 10; i++)
                    {

                
GameObject GIFT_ = Instantiate(GIFT_PREFAB, new Vector3(Random.Range(200 , 1700) , 500, Random.Range(200, 1700)) , gameObject.transform.rotation);

             y_terr = Terrain.activeTerrain.SampleHeight(GIFT_.gameObject.transform.position);
            GIFT_.gameObject.transform.position = new Vector3(GIFT_.gameObject.transform.position.x, y_terr + 1.3f, GIFT_.gameObject.transform.position.z);

                    }
                    }
                }

        }


// The three FxPro toggles run in sequence, and later ones override earlier ones. COLOR_FX 1 turns
// bloom off even if BLOOM_FX enabled it and sets lens dirt to 1, while COLOR_FX 0 resets lens dirt
// to 0. Bloom therefore ends on only when BLOOM_FX is 1 and COLOR_FX is not. No branch disables
// the component, so with all three settings off it keeps its scene state. Camera.main must carry
// an FxPro component.
if (PlayerPrefs.GetInt("BLOOM_FX") == 1) { 
 Camera.main.GetComponent<FxPro>().enabled = true;
Camera.main.GetComponent<FxPro>().BloomEnabled = true;
Camera.main.GetComponent<FxPro>().LensDirtIntensity = 0;
} else {  Camera.main.GetComponent<FxPro>().BloomEnabled = false; }

if (PlayerPrefs.GetInt("NOISE_FX") == 1) { 
 Camera.main.GetComponent<FxPro>().enabled = true;
Camera.main.GetComponent<FxPro>().FilmGrainIntensity = 1;
  Camera.main.GetComponent<FxPro>().FilmGrainTiling = 6.2f;
} else {  Camera.main.GetComponent<FxPro>().FilmGrainIntensity = 0; }

if (PlayerPrefs.GetInt("COLOR_FX") == 1) { 
Camera.main.GetComponent<FxPro>().LensDirtIntensity = 1;
 Camera.main.GetComponent<FxPro>().enabled = true;
Camera.main.GetComponent<FxPro>().BloomEnabled = false;
 Camera.main.GetComponent<FxPro>().ColorEffectsEnabled = true;
} else{ 
Camera.main.GetComponent<FxPro>().LensDirtIntensity = 0;
Camera.main.GetComponent<FxPro>().ColorEffectsEnabled = false;
}


// This branch runs whenever the component ended up enabled, whether a setting above enabled it or
// the scene already had it on.
if (Camera.main.GetComponent<FxPro>().enabled)
        { //refresh in unity because BLOOM not work
            Camera.main.GetComponent<FxPro>().enabled = false;
            Camera.main.GetComponent<FxPro>().enabled = true;
        }









	}

/// <summary>
/// GIFT_PREFAB and GRAY_GEAR_PREFAB are the templates cloned by the free-ride scatter in Start.
/// </summary>
public GameObject GIFT_PREFAB; 
    public  GameObject SIVLER_GEAR_PREFAB;
    public  GameObject GOLD_GEAR_PREFAB;
    public  GameObject GRAY_GEAR_PREFAB;
    /// <summary>
    /// Holds the latest terrain sample during the scatter loops in Start.
    /// </summary>
    float y_terr;



           //UPDATE
	void Update()
	{


        


        // The free-ride block handles the back input, the speed display, police requests and the
        // time scale. The minimap and the sky timer below it run in every mode.
        if (MENU_MANAGER.FREE_MODE_RIDE)
        {



// When the BACK input is released, the pause is handed to the RACING_MANAGMENT component on the
// object of that name, which is looked up by name on every press. GameObject.Find only returns
// active objects, so if that object is missing or inactive the press does nothing.
if (Input.GetButtonUp ("BACK")) {
GameObject RACING_MANAGER = GameObject.Find("RACING_MANAGMENT");  
                    if (RACING_MANAGER != null)
                    {
                        RACING_MANAGER.GetComponent<RACING_MANAGMENT>().PAUSE();
                    }

  }


   // Re-evaluated every frame, so the speed display hides while a police alert is on and returns
   // as soon as the alert is cleared.
   if (FX_MANAGMENT.POLICE_ALERT)
                    {

                          CAMERA_SPEED_OBj.SetActive(false);
                     
                    }
                    else
                    {
                        CAMERA_SPEED_OBj.SetActive(true);

                     
                    }



// GENERATE_POLICE is a one-shot request. It is cleared after each check whether or not police are
// enabled, so one raise yields at most one spawn. The alert and near flags are cleared before the
// new police object is created.
if (EVENTS_MANAGMENT.GENERATE_POLICE) {

 if (MENU_MANAGER.POLICE_)
                     {
                       FX_MANAGMENT.POLICE_ALERT = false;
                       FX_MANAGMENT.POLICE_NEAR = false;

                  Instantiate(POLICE_, POLICE_.transform.position, transform.rotation);

  }

EVENTS_MANAGMENT.GENERATE_POLICE = false;
}



            // Raises the time scale back toward 1.2 while the pause menu is hidden. The step is
            // proportional to the scale itself, and Time.deltaTime is already scaled, so growth is
            // about unscaled frame time × scale² × 10. For example, at scale 0.5 and 60 fps one
            // frame adds roughly 0.0167 × 0.25 × 10 ≈ 0.042. At scale 0 nothing is added. Any
            // value above 1.18 is set to exactly 1.2.
            if (!PAUSE_UI.activeInHierarchy & Time.timeScale < 1.2f)
                {

                    Time.timeScale += Time.deltaTime * Time.timeScale * 10f;

                    if (  Time.timeScale > 1.18f) {
                        Time.timeScale = 1.2f;
                    }

                }


        }





      // The minimap sits 25 units above the main camera every frame, looks straight down (pitch
      // 90) and takes RCC_CAM's yaw, so the map turns with the view.
      MINIMAP.transform.position = Camera.main.transform.position + new Vector3(0, 25, 0);
        MINIMAP.transform.localRotation = Quaternion.Euler(90, RCC_CAM.transform.rotation.eulerAngles.y , 0);

             //HIGH FPS OPTIMAZE

if (upd_sky_timer < 2.0f) {
   // Counts scaled time, so the threshold of 1.9 is reached after about 1.6 real seconds at scale
   // 1.2. TOD_Sky's light and ambient update intervals are then set to 99999, and the timer is
   // pinned at 2.0, so this block runs only once per scene instance.
   upd_sky_timer += Time.deltaTime;
   if ( upd_sky_timer > 1.9f) {
   SKY.GetComponent<TOD_Sky>().Light.UpdateInterval = 99999;
   SKY.GetComponent<TOD_Sky>().Ambient.UpdateInterval = 99999;
 upd_sky_timer = 2.0f;
    }
 }



	}




        /// <summary>
        /// Starts at 0 in each new instance and stops advancing at 2.0.
        /// </summary>
        float upd_sky_timer;


   /// <summary>
   /// Winter sky presets. These are independent if blocks on CURRENT_TIME; because the keys are
   /// distinct, at most one matches. The recognized keys are SNOW_DAY plus CLEAR, CLOUD_LOW and
   /// CLOUD_HIGH for each of MORNING, DAY, EVENING and NIGHT. Every winter key sets
   /// Day.LightIntensity 0.36 and Day.AmbientMultiplier 2.5.
   /// </summary>
   void WEATHER_PRESETS_SNOW()
   {

       
        //SNOW TIMES
            //snow day
            if (CURRENT_TIME == "SNOW_DAY")
            {
               // SNOW_DAY is the only winter key that activates RAIN_FX. Random.Range with integer
               // arguments excludes 14, so the hour is 12 or 13.
               RAIN_FX.SetActive(true);
           
                NIGHT = false;


                SKY.GetComponent<TOD_Sky>().Atmosphere.Contrast = 2;
                SKY.GetComponent<TOD_Sky>().Cycle.Hour = Random.Range(12, 14);
                SKY.GetComponent<TOD_Sky>().Clouds.Coloring = 1f;
                SKY.GetComponent<TOD_Sky>().Clouds.Coverage = 0.7f;
                SKY.GetComponent<TOD_Sky>().Day.ShadowStrength = 1f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.Directionality = 1f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.MieMultiplier = 10;
                SKY.GetComponent<TOD_Sky>().Atmosphere.RayleighMultiplier = 1.5f;
                SKY.GetComponent<TOD_Sky>().UpdateAmbient();
                SKY.GetComponent<TOD_Sky>().Day.LightIntensity = 0.36f;
                SKY.GetComponent<TOD_Sky>().Day.AmbientMultiplier = 2.5f;
                SKY.GetComponent<TOD_Sky>().Clouds.Brightness = 2;
                SKY.GetComponent<TOD_Sky>().Clouds.Attenuation = 0f;
            }
           // Clear Evening
            if (CURRENT_TIME == "CLEAR_EVENING")
            {  NIGHT = false;


                // All three winter evening keys use the fixed hour 17.3 and differ mainly in cloud
                // coverage: 0, 0.4 and 1.
                SKY.GetComponent<TOD_Sky>().Cycle.Hour = 17.3f;
                SKY.GetComponent<TOD_Sky>().Clouds.Coloring = 0.1f;
                SKY.GetComponent<TOD_Sky>().Clouds.Coverage = 0f;
                SKY.GetComponent<TOD_Sky>().Day.ShadowStrength = 1f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.Directionality = 0.9f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.RayleighMultiplier = 6;
                SKY.GetComponent<TOD_Sky>().Atmosphere.MieMultiplier = 46;
                SKY.GetComponent<TOD_Sky>().Day.LightIntensity = 0.36f;
                SKY.GetComponent<TOD_Sky>().Day.AmbientMultiplier = 2.5f;
                SKY.GetComponent<TOD_Sky>().Clouds.Brightness = 2;
                SKY.GetComponent<TOD_Sky>().Clouds.Attenuation = 0f;

                SKY.GetComponent<TOD_Sky>().UpdateAmbient();
            }

            //Cloud Low
            if (CURRENT_TIME == "CLOUD_LOW_EVENING")
            {
                 NIGHT = false;


                SKY.GetComponent<TOD_Sky>().Cycle.Hour = 17.3f;
                SKY.GetComponent<TOD_Sky>().Clouds.Coloring = 0.1f;
                SKY.GetComponent<TOD_Sky>().Clouds.Coverage = 0.4f;
                SKY.GetComponent<TOD_Sky>().Day.ShadowStrength = 1;
                SKY.GetComponent<TOD_Sky>().Atmosphere.Directionality = 0.9f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.RayleighMultiplier = 4;
                SKY.GetComponent<TOD_Sky>().Atmosphere.MieMultiplier = 46;
                SKY.GetComponent<TOD_Sky>().Day.LightIntensity = 0.36f;
                SKY.GetComponent<TOD_Sky>().Day.AmbientMultiplier = 2.5f;
                SKY.GetComponent<TOD_Sky>().Clouds.Brightness = 2;
                SKY.GetComponent<TOD_Sky>().Clouds.Attenuation = 0f;

                SKY.GetComponent<TOD_Sky>().UpdateAmbient();
            }

            ///Cloud high
            if (CURRENT_TIME == "CLOUD_HIGH_EVENING")
            { NIGHT = false;


                SKY.GetComponent<TOD_Sky>().Cycle.Hour = 17.3f;
                SKY.GetComponent<TOD_Sky>().Clouds.Coloring = 0.1f;
                SKY.GetComponent<TOD_Sky>().Clouds.Coverage = 1f;
                SKY.GetComponent<TOD_Sky>().Day.ShadowStrength = 1f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.Directionality = 0.9f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.RayleighMultiplier = 4;
                SKY.GetComponent<TOD_Sky>().Atmosphere.MieMultiplier = 46;
                SKY.GetComponent<TOD_Sky>().Day.LightIntensity = 0.36f;
                SKY.GetComponent<TOD_Sky>().Day.AmbientMultiplier = 2.5f;
                SKY.GetComponent<TOD_Sky>().Clouds.Brightness = 2;
                SKY.GetComponent<TOD_Sky>().Clouds.Attenuation = 0f;

                SKY.GetComponent<TOD_Sky>().UpdateAmbient();
            }
           // Clear Night
            if (CURRENT_TIME == "CLEAR_NIGHT")
            {
              // Night keys stop the active terrain from drawing trees and foliage. Nothing in this
              // class turns them back on. In winter, night keys also set Atmosphere.Brightness to
              // 2.
              Terrain.activeTerrain.drawTreesAndFoliage = false;
                NIGHT = true;


                SKY.GetComponent<TOD_Sky>().Atmosphere.Brightness = 2;
                // Random.Range(0, 3) yields 0, 1 or 2. The value 0 is remapped to 20 and 1 to 4,
                // while 2 is kept, so the night hour is one of 20, 4 or 2. The equality tests are
                // exact because a whole number was just assigned.
                SKY.GetComponent<TOD_Sky>().Cycle.Hour = Random.Range(0, 3);
                if (SKY.GetComponent<TOD_Sky>().Cycle.Hour == 0)
                {
                    SKY.GetComponent<TOD_Sky>().Cycle.Hour = 20f;
                }
                if (SKY.GetComponent<TOD_Sky>().Cycle.Hour == 1)
                {
                    SKY.GetComponent<TOD_Sky>().Cycle.Hour = 4f;
                }
                SKY.GetComponent<TOD_Sky>().Clouds.Coloring = 1f;
                SKY.GetComponent<TOD_Sky>().Clouds.Coverage = 0f;
                SKY.GetComponent<TOD_Sky>().Day.ShadowStrength = 1f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.Directionality = 0.9f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.MieMultiplier = 25;
                SKY.GetComponent<TOD_Sky>().Atmosphere.RayleighMultiplier = 4;
                SKY.GetComponent<TOD_Sky>().Day.LightIntensity = 0.36f;
                SKY.GetComponent<TOD_Sky>().Day.AmbientMultiplier = 2.5f;
                SKY.GetComponent<TOD_Sky>().Clouds.Brightness = 2;
                SKY.GetComponent<TOD_Sky>().Clouds.Attenuation = 0f;

                SKY.GetComponent<TOD_Sky>().UpdateAmbient();
            }
            //cloud low
            if (CURRENT_TIME == "CLOUD_LOW_NIGHT")
            {
              SKY.GetComponent<TOD_Sky>().Atmosphere.Brightness = 2;
                 Terrain.activeTerrain.drawTreesAndFoliage = false;
                 NIGHT = true;

                // Same 20, 4 or 2 hour choice as CLEAR_NIGHT. This key differs by half cloud
                // coverage and low cloud coloring.
                SKY.GetComponent<TOD_Sky>().Cycle.Hour = Random.Range(0, 3);
                if (SKY.GetComponent<TOD_Sky>().Cycle.Hour == 0)
                {
                    SKY.GetComponent<TOD_Sky>().Cycle.Hour = 20f;
                }
                if (SKY.GetComponent<TOD_Sky>().Cycle.Hour == 1)
                {
                    SKY.GetComponent<TOD_Sky>().Cycle.Hour = 4f;
                }
                SKY.GetComponent<TOD_Sky>().Clouds.Coloring = 0.1f;
                SKY.GetComponent<TOD_Sky>().Clouds.Coverage = 0.5f;
                SKY.GetComponent<TOD_Sky>().Day.ShadowStrength = 1f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.Directionality = 0.9f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.MieMultiplier = 25;
                SKY.GetComponent<TOD_Sky>().Atmosphere.RayleighMultiplier = 4;
                SKY.GetComponent<TOD_Sky>().Day.LightIntensity = 0.36f;
                SKY.GetComponent<TOD_Sky>().Day.AmbientMultiplier = 2.5f;
                SKY.GetComponent<TOD_Sky>().Clouds.Brightness = 2;
                SKY.GetComponent<TOD_Sky>().Clouds.Attenuation = 0f;

                SKY.GetComponent<TOD_Sky>().UpdateAmbient();
            }
           // cloud high
            if (CURRENT_TIME == "CLOUD_HIGH_NIGHT")
            {
            SKY.GetComponent<TOD_Sky>().Atmosphere.Brightness = 2;
              Terrain.activeTerrain.drawTreesAndFoliage = false;
                NIGHT = true;

                // The same hour choice again, with full cloud coverage.
                SKY.GetComponent<TOD_Sky>().Cycle.Hour = Random.Range(0, 3);
                if (SKY.GetComponent<TOD_Sky>().Cycle.Hour == 0)
                {
                    SKY.GetComponent<TOD_Sky>().Cycle.Hour = 20f;
                }
                if (SKY.GetComponent<TOD_Sky>().Cycle.Hour == 1)
                {
                    SKY.GetComponent<TOD_Sky>().Cycle.Hour = 4f;
                }
                SKY.GetComponent<TOD_Sky>().Clouds.Coloring = 0.1f;
                SKY.GetComponent<TOD_Sky>().Clouds.Coverage = 1f;
                SKY.GetComponent<TOD_Sky>().Day.ShadowStrength = 1f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.Directionality = 0.9f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.MieMultiplier = 25;
                SKY.GetComponent<TOD_Sky>().Atmosphere.RayleighMultiplier = 4;
                SKY.GetComponent<TOD_Sky>().Day.LightIntensity = 0.36f;
                SKY.GetComponent<TOD_Sky>().Day.AmbientMultiplier = 2.5f;
                SKY.GetComponent<TOD_Sky>().Clouds.Brightness = 2;
                SKY.GetComponent<TOD_Sky>().Clouds.Attenuation = 0f;

                SKY.GetComponent<TOD_Sky>().UpdateAmbient();
            }
           // clear morning
            if (CURRENT_TIME == "CLEAR_MORNING")
            {
                NIGHT = false;


                // Winter mornings use the fixed hour 7.3 with zero Mie scattering, while desert
                // and summer mornings pick hour 8 or 9.
                SKY.GetComponent<TOD_Sky>().Cycle.Hour = 7.3f;
                SKY.GetComponent<TOD_Sky>().Clouds.Coloring = 0f;
                SKY.GetComponent<TOD_Sky>().Clouds.Coverage = 0f;
                SKY.GetComponent<TOD_Sky>().Day.ShadowStrength = 1f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.Directionality = 0.9f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.MieMultiplier = 0;
                SKY.GetComponent<TOD_Sky>().Atmosphere.RayleighMultiplier = 7;
                SKY.GetComponent<TOD_Sky>().Atmosphere.Contrast = 1;
                SKY.GetComponent<TOD_Sky>().Day.LightIntensity = 0.36f;
                SKY.GetComponent<TOD_Sky>().Day.AmbientMultiplier = 2.5f;
                SKY.GetComponent<TOD_Sky>().Clouds.Brightness = 2;
                SKY.GetComponent<TOD_Sky>().Clouds.Attenuation = 0.5f;

                SKY.GetComponent<TOD_Sky>().UpdateAmbient();
            }
           // cloud low
            if (CURRENT_TIME == "CLOUD_LOW_MORNING")
            {
             NIGHT = false;


                // Differs from CLEAR_MORNING only in cloud coverage: 0.4 instead of 0.
                SKY.GetComponent<TOD_Sky>().Cycle.Hour = 7.3f;
                SKY.GetComponent<TOD_Sky>().Clouds.Coloring = 0f;
                SKY.GetComponent<TOD_Sky>().Clouds.Coverage = 0.4f;
                SKY.GetComponent<TOD_Sky>().Day.ShadowStrength = 1f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.Directionality = 0.9f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.MieMultiplier = 0;
                SKY.GetComponent<TOD_Sky>().Atmosphere.RayleighMultiplier = 7;
                SKY.GetComponent<TOD_Sky>().Atmosphere.Contrast = 1;
                SKY.GetComponent<TOD_Sky>().Day.LightIntensity = 0.36f;
                SKY.GetComponent<TOD_Sky>().Day.AmbientMultiplier = 2.5f;
                SKY.GetComponent<TOD_Sky>().Clouds.Brightness = 2;
                SKY.GetComponent<TOD_Sky>().Clouds.Attenuation = 0.5f;

                SKY.GetComponent<TOD_Sky>().UpdateAmbient();
            }
           // CLOUD HIGTH
            if (CURRENT_TIME == "CLOUD_HIGH_MORNING")
            {
               NIGHT = false;


                // Differs from CLEAR_MORNING only in cloud coverage: 0.8.
                SKY.GetComponent<TOD_Sky>().Cycle.Hour = 7.3f;
                SKY.GetComponent<TOD_Sky>().Clouds.Coloring = 0f;
                SKY.GetComponent<TOD_Sky>().Clouds.Coverage = 0.8f;
                SKY.GetComponent<TOD_Sky>().Day.ShadowStrength = 1f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.Directionality = 0.9f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.MieMultiplier = 0;
                SKY.GetComponent<TOD_Sky>().Atmosphere.RayleighMultiplier = 7;
                SKY.GetComponent<TOD_Sky>().Atmosphere.Contrast = 1;
                SKY.GetComponent<TOD_Sky>().Day.LightIntensity = 0.36f;
                SKY.GetComponent<TOD_Sky>().Day.AmbientMultiplier = 2.5f;
                SKY.GetComponent<TOD_Sky>().Clouds.Brightness = 2;
                SKY.GetComponent<TOD_Sky>().Clouds.Attenuation = 0.5f;

                SKY.GetComponent<TOD_Sky>().UpdateAmbient();
            }
           // CLEAR DAY
        if (CURRENT_TIME == "CLEAR_DAY")
            {
                NIGHT = false;


                SKY.GetComponent<TOD_Sky>().Atmosphere.Contrast = 2;
                // Hour is 12 or 13, the same integer range as SNOW_DAY.
                SKY.GetComponent<TOD_Sky>().Cycle.Hour =  Random.Range(12, 14);
                SKY.GetComponent<TOD_Sky>().Clouds.Coloring = 1f;
                SKY.GetComponent<TOD_Sky>().Clouds.Coverage = 0f;
                SKY.GetComponent<TOD_Sky>().Day.ShadowStrength = 1f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.Directionality = 1f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.MieMultiplier = 25;
                SKY.GetComponent<TOD_Sky>().Atmosphere.RayleighMultiplier = 3;
                SKY.GetComponent<TOD_Sky>().UpdateAmbient();
                SKY.GetComponent<TOD_Sky>().Day.LightIntensity = 0.36f;
                SKY.GetComponent<TOD_Sky>().Day.AmbientMultiplier = 2.5f;
                SKY.GetComponent<TOD_Sky>().Clouds.Brightness = 2;
                SKY.GetComponent<TOD_Sky>().Clouds.Attenuation = 0f;
            }
           // CLOUD LOW DAY
           if (CURRENT_TIME == "CLOUD_LOW_DAY")
            {
                NIGHT = false;


                SKY.GetComponent<TOD_Sky>().Atmosphere.Contrast = 2;
                SKY.GetComponent<TOD_Sky>().Cycle.Hour = Random.Range(12, 14);
                SKY.GetComponent<TOD_Sky>().Clouds.Coloring = 1f;
                SKY.GetComponent<TOD_Sky>().Clouds.Coverage = 0.4f;
                SKY.GetComponent<TOD_Sky>().Day.ShadowStrength = 1f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.Directionality = 1f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.MieMultiplier = 10;
                SKY.GetComponent<TOD_Sky>().Atmosphere.RayleighMultiplier = 1.5f;
                SKY.GetComponent<TOD_Sky>().UpdateAmbient();
                SKY.GetComponent<TOD_Sky>().Day.LightIntensity = 0.36f;
                SKY.GetComponent<TOD_Sky>().Day.AmbientMultiplier = 2.5f;
                SKY.GetComponent<TOD_Sky>().Clouds.Brightness = 2;
                SKY.GetComponent<TOD_Sky>().Clouds.Attenuation = 0f;

            }
            //CLOUD HIGH DAY
            if (CURRENT_TIME == "CLOUD_HIGH_DAY")
            {
                NIGHT = false;


                SKY.GetComponent<TOD_Sky>().Atmosphere.Contrast = 2;
                SKY.GetComponent<TOD_Sky>().Cycle.Hour = Random.Range(12, 14);
                SKY.GetComponent<TOD_Sky>().Clouds.Coloring = 1f;
                SKY.GetComponent<TOD_Sky>().Clouds.Coverage = 0.8f;
                // High-cloud day softens shadows to 0.7 and lowers directionality to 0.7, unlike
                // the other winter day keys, which use 1.
                SKY.GetComponent<TOD_Sky>().Day.ShadowStrength = 0.7f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.Directionality = 0.7f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.MieMultiplier = 25;
                SKY.GetComponent<TOD_Sky>().Atmosphere.RayleighMultiplier = 4;
                SKY.GetComponent<TOD_Sky>().UpdateAmbient();
                SKY.GetComponent<TOD_Sky>().Day.LightIntensity = 0.36f;
                SKY.GetComponent<TOD_Sky>().Day.AmbientMultiplier = 2.5f;
                SKY.GetComponent<TOD_Sky>().Clouds.Brightness = 2;
                SKY.GetComponent<TOD_Sky>().Clouds.Attenuation = 0f;

            }
   }

   /// <summary>
   /// Desert sky presets follow the same if-per-key pattern, covering CLEAR, CLOUD_LOW and
   /// CLOUD_HIGH for MORNING, DAY, EVENING and NIGHT; SNOW_DAY and RAIN_DAY are not recognized
   /// here. Every desert key uses Day.LightIntensity 0.75 and Day.AmbientMultiplier 2.
   /// </summary>
   void WEATHER_PRESETS_DESERT()
   {

       
        {
            //Clear Evening
            if (CURRENT_TIME == "CLEAR_EVENING")
            {
                    NIGHT = false;


                SKY.GetComponent<TOD_Sky>().Cycle.Hour = 17.3f;
                SKY.GetComponent<TOD_Sky>().Clouds.Coloring = 0f;
                SKY.GetComponent<TOD_Sky>().Clouds.Coverage = 0f;
                SKY.GetComponent<TOD_Sky>().Day.ShadowStrength = 1f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.Directionality = 1f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.RayleighMultiplier = 8;
                SKY.GetComponent<TOD_Sky>().Atmosphere.MieMultiplier = 0;
                SKY.GetComponent<TOD_Sky>().Day.LightIntensity = 0.75f;
                SKY.GetComponent<TOD_Sky>().Day.AmbientMultiplier = 2f;
                // Desert evenings use zero Mie scattering, Rayleigh 8 and a low cloud brightness
                // of 0.3.
                SKY.GetComponent<TOD_Sky>().Clouds.Brightness = 0.3f;
                SKY.GetComponent<TOD_Sky>().Clouds.Attenuation = 0f;

                 SKY.GetComponent<TOD_Sky>().UpdateAmbient();
            }
          //cloud low
            if (CURRENT_TIME == "CLOUD_LOW_EVENING")
            {
            NIGHT = false;


                SKY.GetComponent<TOD_Sky>().Cycle.Hour = 17.3f;
                SKY.GetComponent<TOD_Sky>().Clouds.Coloring = 0f;
                SKY.GetComponent<TOD_Sky>().Clouds.Coverage = 0.4f;
                SKY.GetComponent<TOD_Sky>().Day.ShadowStrength = 1f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.Directionality = 1f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.RayleighMultiplier =8;
                SKY.GetComponent<TOD_Sky>().Atmosphere.MieMultiplier = 0;
                SKY.GetComponent<TOD_Sky>().Day.LightIntensity = 0.75f;
                SKY.GetComponent<TOD_Sky>().Day.AmbientMultiplier = 2f;
                SKY.GetComponent<TOD_Sky>().Clouds.Brightness = 0.3f;
                SKY.GetComponent<TOD_Sky>().Clouds.Attenuation = 0f;
                SKY.GetComponent<TOD_Sky>().UpdateAmbient();
            }
            // cloud high
            if (CURRENT_TIME == "CLOUD_HIGH_EVENING")
            {
             NIGHT = false;


                SKY.GetComponent<TOD_Sky>().Cycle.Hour = 17.3f;
                SKY.GetComponent<TOD_Sky>().Clouds.Coloring = 0f;
                SKY.GetComponent<TOD_Sky>().Clouds.Coverage = 1f;
                SKY.GetComponent<TOD_Sky>().Day.ShadowStrength = 1f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.Directionality = 1f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.RayleighMultiplier = 8;
                SKY.GetComponent<TOD_Sky>().Atmosphere.MieMultiplier = 0;
                SKY.GetComponent<TOD_Sky>().Day.LightIntensity = 0.75f;
                SKY.GetComponent<TOD_Sky>().Day.AmbientMultiplier = 2f;
                SKY.GetComponent<TOD_Sky>().Clouds.Brightness = 0.3f;
                SKY.GetComponent<TOD_Sky>().Clouds.Attenuation = 0f;

                SKY.GetComponent<TOD_Sky>().UpdateAmbient();
            }


            // Clear Night
            if (CURRENT_TIME == "CLEAR_NIGHT")
            {
               
                
                // Night keys disable trees and foliage on the active terrain, as in the other
                // presets.
                Terrain.activeTerrain.drawTreesAndFoliage = false;
                NIGHT = true;

                // Same 20, 4 or 2 night-hour remap as the winter presets.
                SKY.GetComponent<TOD_Sky>().Cycle.Hour = Random.Range(0, 3);
                if (SKY.GetComponent<TOD_Sky>().Cycle.Hour == 0)
                {
                    SKY.GetComponent<TOD_Sky>().Cycle.Hour = 20f;
                }
                if (SKY.GetComponent<TOD_Sky>().Cycle.Hour == 1)
                {
                    SKY.GetComponent<TOD_Sky>().Cycle.Hour = 4f;
                }
                SKY.GetComponent<TOD_Sky>().Clouds.Coloring = 1f;
                SKY.GetComponent<TOD_Sky>().Clouds.Coverage = 0f;
                SKY.GetComponent<TOD_Sky>().Day.ShadowStrength = 1f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.Directionality = 0.9f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.MieMultiplier = 25;
                SKY.GetComponent<TOD_Sky>().Atmosphere.RayleighMultiplier = 4;
                SKY.GetComponent<TOD_Sky>().Day.LightIntensity = 0.75f;
                SKY.GetComponent<TOD_Sky>().Day.AmbientMultiplier = 2f;
                SKY.GetComponent<TOD_Sky>().Clouds.Brightness = 2;
                SKY.GetComponent<TOD_Sky>().Clouds.Attenuation = 0f;

                SKY.GetComponent<TOD_Sky>().UpdateAmbient();
            }
          // cloud low
            if (CURRENT_TIME == "CLOUD_LOW_NIGHT")
            {
              Terrain.activeTerrain.drawTreesAndFoliage = false;
                NIGHT = true;

                // The same remap for low-cloud nights, with half coverage.
                SKY.GetComponent<TOD_Sky>().Cycle.Hour = Random.Range(0, 3);
                if (SKY.GetComponent<TOD_Sky>().Cycle.Hour == 0)
                {
                    SKY.GetComponent<TOD_Sky>().Cycle.Hour = 20f;
                }
                if (SKY.GetComponent<TOD_Sky>().Cycle.Hour == 1)
                {
                    SKY.GetComponent<TOD_Sky>().Cycle.Hour = 4f;
                }
                SKY.GetComponent<TOD_Sky>().Clouds.Coloring = 0.1f;
                SKY.GetComponent<TOD_Sky>().Clouds.Coverage = 0.5f;
                SKY.GetComponent<TOD_Sky>().Day.ShadowStrength = 1f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.Directionality = 0.9f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.MieMultiplier = 25;
                SKY.GetComponent<TOD_Sky>().Atmosphere.RayleighMultiplier = 4;
                SKY.GetComponent<TOD_Sky>().Day.LightIntensity = 0.75f;
                SKY.GetComponent<TOD_Sky>().Day.AmbientMultiplier = 2f;
                SKY.GetComponent<TOD_Sky>().Clouds.Brightness = 2;
                SKY.GetComponent<TOD_Sky>().Clouds.Attenuation = 0f;

                SKY.GetComponent<TOD_Sky>().UpdateAmbient();
            }
          // cloud high
            if (CURRENT_TIME == "CLOUD_HIGH_NIGHT")
            {
               Terrain.activeTerrain.drawTreesAndFoliage = false;
                NIGHT = true;

                // The same remap for high-cloud nights, with full coverage.
                SKY.GetComponent<TOD_Sky>().Cycle.Hour = Random.Range(0, 3);
                if (SKY.GetComponent<TOD_Sky>().Cycle.Hour == 0)
                {
                    SKY.GetComponent<TOD_Sky>().Cycle.Hour = 20f;
                }
                if (SKY.GetComponent<TOD_Sky>().Cycle.Hour == 1)
                {
                    SKY.GetComponent<TOD_Sky>().Cycle.Hour = 4f;
                }
                SKY.GetComponent<TOD_Sky>().Clouds.Coloring = 0.1f;
                SKY.GetComponent<TOD_Sky>().Clouds.Coverage = 1;
                SKY.GetComponent<TOD_Sky>().Day.ShadowStrength = 1f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.Directionality = 0.9f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.MieMultiplier = 25;
                SKY.GetComponent<TOD_Sky>().Atmosphere.RayleighMultiplier = 4;
                SKY.GetComponent<TOD_Sky>().Day.LightIntensity = 0.75f;
                SKY.GetComponent<TOD_Sky>().Day.AmbientMultiplier = 2f;
                SKY.GetComponent<TOD_Sky>().Clouds.Brightness = 2;
                SKY.GetComponent<TOD_Sky>().Clouds.Attenuation = 0f;

                SKY.GetComponent<TOD_Sky>().UpdateAmbient();
            }
        
            // ClEAR MORNING 
            if (CURRENT_TIME == "CLEAR_MORNING")
            {
              NIGHT = false;


                // With integer arguments the morning hour is 8 or 9.
                SKY.GetComponent<TOD_Sky>().Cycle.Hour = Random.Range(8, 10);
                SKY.GetComponent<TOD_Sky>().Clouds.Coloring = 1f;
                SKY.GetComponent<TOD_Sky>().Clouds.Coverage = 0f;
                SKY.GetComponent<TOD_Sky>().Day.ShadowStrength = 1f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.Directionality = 0.9f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.MieMultiplier = 5;
                SKY.GetComponent<TOD_Sky>().Atmosphere.RayleighMultiplier = 10;
                SKY.GetComponent<TOD_Sky>().Day.LightIntensity = 0.75f;
                SKY.GetComponent<TOD_Sky>().Day.AmbientMultiplier = 2f;
                SKY.GetComponent<TOD_Sky>().Clouds.Brightness = 2;
                SKY.GetComponent<TOD_Sky>().Clouds.Attenuation = 0f;

                SKY.GetComponent<TOD_Sky>().UpdateAmbient();
            }
            // CLOUD LOW
            if (CURRENT_TIME == "CLOUD_LOW_MORNING")
            {
              NIGHT = false;


                SKY.GetComponent<TOD_Sky>().Cycle.Hour = Random.Range(8, 10);
                SKY.GetComponent<TOD_Sky>().Clouds.Coloring = 1;
                // Low-cloud morning lowers Rayleigh to 5 and sets coverage to 0.3.
                SKY.GetComponent<TOD_Sky>().Clouds.Coverage = 0.3f;
                SKY.GetComponent<TOD_Sky>().Day.ShadowStrength = 1f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.Directionality = 0.9f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.MieMultiplier = 5;
                SKY.GetComponent<TOD_Sky>().Atmosphere.RayleighMultiplier = 5;
                SKY.GetComponent<TOD_Sky>().Day.LightIntensity = 0.75f;
                SKY.GetComponent<TOD_Sky>().Day.AmbientMultiplier = 2f;
                SKY.GetComponent<TOD_Sky>().Clouds.Brightness = 2;
                SKY.GetComponent<TOD_Sky>().Clouds.Attenuation = 0f;

                SKY.GetComponent<TOD_Sky>().UpdateAmbient();
            }
            // CLOUD HIGH
            if (CURRENT_TIME == "CLOUD_HIGH_MORNING")
            {
              NIGHT = false;


                // High-cloud morning sets coverage to 0.8. Its other values match
                // CLOUD_LOW_MORNING.
                SKY.GetComponent<TOD_Sky>().Cycle.Hour = Random.Range(8, 10);
                SKY.GetComponent<TOD_Sky>().Clouds.Coloring = 1;
                SKY.GetComponent<TOD_Sky>().Clouds.Coverage = 0.8f;
                SKY.GetComponent<TOD_Sky>().Day.ShadowStrength = 1f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.Directionality = 0.9f;
                SKY.GetComponent<TOD_Sky>().UpdateAmbient();
                SKY.GetComponent<TOD_Sky>().Atmosphere.MieMultiplier = 5;
                SKY.GetComponent<TOD_Sky>().Atmosphere.RayleighMultiplier = 5;
                SKY.GetComponent<TOD_Sky>().Day.LightIntensity = 0.75f;
                SKY.GetComponent<TOD_Sky>().Day.AmbientMultiplier = 2f;
                SKY.GetComponent<TOD_Sky>().Clouds.Brightness = 2;
                SKY.GetComponent<TOD_Sky>().Clouds.Attenuation = 0f;

            }
            //clear day
            if (CURRENT_TIME == "CLEAR_DAY")
            {
              NIGHT = false;


                // The three desert day keys share hour 12 or 13, Mie 10 and Rayleigh 1.5, and
                // differ in coverage: 0, 0.4 and 1.
                SKY.GetComponent<TOD_Sky>().Cycle.Hour = Random.Range(12, 14);
                SKY.GetComponent<TOD_Sky>().Clouds.Coloring = 1;
                SKY.GetComponent<TOD_Sky>().Clouds.Coverage = 0f;
                SKY.GetComponent<TOD_Sky>().Day.ShadowStrength = 1f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.Directionality = 1f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.MieMultiplier = 10;
                SKY.GetComponent<TOD_Sky>().Atmosphere.RayleighMultiplier = 1.5f;
                SKY.GetComponent<TOD_Sky>().UpdateAmbient();
                SKY.GetComponent<TOD_Sky>().Day.LightIntensity = 0.75f;
                SKY.GetComponent<TOD_Sky>().Day.AmbientMultiplier = 2f;
                SKY.GetComponent<TOD_Sky>().Clouds.Brightness = 2;
                SKY.GetComponent<TOD_Sky>().Clouds.Attenuation = 0f;
            }
            // CLOUD LOW DAY
            if (CURRENT_TIME == "CLOUD_LOW_DAY")
            {
            NIGHT = false;


                SKY.GetComponent<TOD_Sky>().Cycle.Hour = Random.Range(12, 14);
                SKY.GetComponent<TOD_Sky>().Clouds.Coloring = 1;
                SKY.GetComponent<TOD_Sky>().Clouds.Coverage = 0.4f;
                SKY.GetComponent<TOD_Sky>().Day.ShadowStrength = 1;
                SKY.GetComponent<TOD_Sky>().Atmosphere.Directionality = 1f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.MieMultiplier = 10;
                SKY.GetComponent<TOD_Sky>().Atmosphere.RayleighMultiplier = 1.5f;
                SKY.GetComponent<TOD_Sky>().UpdateAmbient();
                SKY.GetComponent<TOD_Sky>().Day.LightIntensity = 0.75f;
                SKY.GetComponent<TOD_Sky>().Day.AmbientMultiplier = 2f;
                SKY.GetComponent<TOD_Sky>().Clouds.Brightness = 2;
                SKY.GetComponent<TOD_Sky>().Clouds.Attenuation = 0f;
            }
            //CLOUD HIGH DAY
            if (CURRENT_TIME == "CLOUD_HIGH_DAY")
            {
               NIGHT = false;


                SKY.GetComponent<TOD_Sky>().Cycle.Hour = Random.Range(12, 14);
                SKY.GetComponent<TOD_Sky>().Clouds.Coloring = 1f;
                SKY.GetComponent<TOD_Sky>().Clouds.Coverage = 1;
                SKY.GetComponent<TOD_Sky>().Day.ShadowStrength = 1f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.Directionality = 1;
                SKY.GetComponent<TOD_Sky>().Atmosphere.MieMultiplier = 10;
                SKY.GetComponent<TOD_Sky>().Atmosphere.RayleighMultiplier = 1.5f;
                SKY.GetComponent<TOD_Sky>().UpdateAmbient();
                SKY.GetComponent<TOD_Sky>().Day.LightIntensity = 0.75f;
                SKY.GetComponent<TOD_Sky>().Day.AmbientMultiplier = 2f;
                SKY.GetComponent<TOD_Sky>().Clouds.Brightness = 2;
                SKY.GetComponent<TOD_Sky>().Clouds.Attenuation = 0f;
            }

        }
}


        
   /// <summary>
   /// Summer sky presets use the same if-per-key pattern. They cover CLEAR, CLOUD_LOW and
   /// CLOUD_HIGH for MORNING, EVENING and NIGHT, plus CLEAR_DAY, CLOUD_LOW_DAY, CLOUD_HIGH_DAY and
   /// the summer-only RAIN_DAY. Most keys use light intensity 0.75 and ambient 2; RAIN_DAY is
   /// darker.
   /// </summary>
   void WEATHER_PRESETS_SUMMER()
        {

          

            //Clear Evening
            if (CURRENT_TIME == "CLEAR_EVENING")
            {
                NIGHT = false;


                // Summer evenings keep the winter-style Mie 46 but use brighter light (0.75) and
                // cloud attenuation 0.3.
                SKY.GetComponent<TOD_Sky>().Cycle.Hour = 17.3f;
                SKY.GetComponent<TOD_Sky>().Clouds.Coloring = 0.1f;
                SKY.GetComponent<TOD_Sky>().Clouds.Coverage = 0f;
                SKY.GetComponent<TOD_Sky>().Day.ShadowStrength = 1f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.Directionality = 0.9f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.RayleighMultiplier = 6;
                SKY.GetComponent<TOD_Sky>().Atmosphere.MieMultiplier = 46;
                SKY.GetComponent<TOD_Sky>().Day.LightIntensity = 0.75f;
                SKY.GetComponent<TOD_Sky>().Day.AmbientMultiplier = 2f;
                SKY.GetComponent<TOD_Sky>().Clouds.Brightness = 1.0f;
                SKY.GetComponent<TOD_Sky>().Clouds.Attenuation = 0.3f;

                SKY.GetComponent<TOD_Sky>().UpdateAmbient();


            }
            // cloud low
            if (CURRENT_TIME == "CLOUD_LOW_EVENING")
            {
            NIGHT = false;


                SKY.GetComponent<TOD_Sky>().Cycle.Hour = 17.3f;
                SKY.GetComponent<TOD_Sky>().Clouds.Coloring = 0.1f;
                SKY.GetComponent<TOD_Sky>().Clouds.Coverage = 0.4f;
                SKY.GetComponent<TOD_Sky>().Day.ShadowStrength = 1f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.Directionality = 0.9f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.RayleighMultiplier = 4;
                SKY.GetComponent<TOD_Sky>().Atmosphere.MieMultiplier = 46;
                SKY.GetComponent<TOD_Sky>().Day.LightIntensity = 0.75f;
                SKY.GetComponent<TOD_Sky>().Day.AmbientMultiplier = 2f;
                SKY.GetComponent<TOD_Sky>().Clouds.Brightness = 1f;
                SKY.GetComponent<TOD_Sky>().Clouds.Attenuation = 0.3f;

                SKY.GetComponent<TOD_Sky>().UpdateAmbient();

            }
            //// cloud high
            if (CURRENT_TIME == "CLOUD_HIGH_EVENING")
            {
               NIGHT = false;


                SKY.GetComponent<TOD_Sky>().Cycle.Hour = 17.3f;
                SKY.GetComponent<TOD_Sky>().Clouds.Coloring = 0.1f;
                SKY.GetComponent<TOD_Sky>().Clouds.Coverage = 1f;
                SKY.GetComponent<TOD_Sky>().Day.ShadowStrength = 1f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.Directionality = 0.9f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.RayleighMultiplier = 4;
                SKY.GetComponent<TOD_Sky>().Atmosphere.MieMultiplier = 46;
                SKY.GetComponent<TOD_Sky>().Day.LightIntensity = 0.75f;
                SKY.GetComponent<TOD_Sky>().Day.AmbientMultiplier = 2f;
                SKY.GetComponent<TOD_Sky>().Clouds.Brightness = 1f;
                SKY.GetComponent<TOD_Sky>().Clouds.Attenuation = 0.3f;

                SKY.GetComponent<TOD_Sky>().UpdateAmbient();

            }
           // Clear Night
            if (CURRENT_TIME == "CLEAR_NIGHT")
            {
             
                // Night keys hide terrain trees and foliage and set NIGHT, which Start's summer
                // block also tests through the key to choose the night clip and dim tints.
                Terrain.activeTerrain.drawTreesAndFoliage = false;
                NIGHT = true;

                // Same 20, 4 or 2 night-hour remap as the other presets.
                SKY.GetComponent<TOD_Sky>().Cycle.Hour = Random.Range(0, 3);
                if (SKY.GetComponent<TOD_Sky>().Cycle.Hour == 0)
                {
                    SKY.GetComponent<TOD_Sky>().Cycle.Hour = 20f;
                }
                if (SKY.GetComponent<TOD_Sky>().Cycle.Hour == 1)
                {
                    SKY.GetComponent<TOD_Sky>().Cycle.Hour = 4f;
                }
                SKY.GetComponent<TOD_Sky>().Clouds.Coloring = 1f;
                SKY.GetComponent<TOD_Sky>().Clouds.Coverage = 0f;
                SKY.GetComponent<TOD_Sky>().Day.ShadowStrength = 1f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.Directionality = 0.9f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.MieMultiplier = 25;
                SKY.GetComponent<TOD_Sky>().Atmosphere.RayleighMultiplier = 4;
                SKY.GetComponent<TOD_Sky>().Day.LightIntensity = 0.75f;
                SKY.GetComponent<TOD_Sky>().Day.AmbientMultiplier = 2f;
                SKY.GetComponent<TOD_Sky>().Clouds.Brightness = 1f;
                SKY.GetComponent<TOD_Sky>().Clouds.Attenuation = 0.3f;

                SKY.GetComponent<TOD_Sky>().UpdateAmbient();
            }
            // cloud low
            if (CURRENT_TIME == "CLOUD_LOW_NIGHT")
            {
            Terrain.activeTerrain.drawTreesAndFoliage = false;
                NIGHT = true;

                SKY.GetComponent<TOD_Sky>().Cycle.Hour = Random.Range(0, 3);
                if (SKY.GetComponent<TOD_Sky>().Cycle.Hour == 0)
                {
                    SKY.GetComponent<TOD_Sky>().Cycle.Hour = 20f;
                }
                if (SKY.GetComponent<TOD_Sky>().Cycle.Hour == 1)
                {
                    SKY.GetComponent<TOD_Sky>().Cycle.Hour = 4f;
                }
                SKY.GetComponent<TOD_Sky>().Clouds.Coloring = 0.1f;
                SKY.GetComponent<TOD_Sky>().Clouds.Coverage = 0.5f;
                SKY.GetComponent<TOD_Sky>().Day.ShadowStrength = 1f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.Directionality = 0.9f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.MieMultiplier = 25;
                SKY.GetComponent<TOD_Sky>().Atmosphere.RayleighMultiplier = 4;
                SKY.GetComponent<TOD_Sky>().Day.LightIntensity = 0.75f;
                SKY.GetComponent<TOD_Sky>().Day.AmbientMultiplier = 2f;
                SKY.GetComponent<TOD_Sky>().Clouds.Brightness = 1f;
                SKY.GetComponent<TOD_Sky>().Clouds.Attenuation = 0.3f;

                 

                SKY.GetComponent<TOD_Sky>().UpdateAmbient();
            }
            // cloud high
            if (CURRENT_TIME == "CLOUD_HIGH_NIGHT")
            {
            Terrain.activeTerrain.drawTreesAndFoliage = false;
                NIGHT = true;

                SKY.GetComponent<TOD_Sky>().Cycle.Hour = Random.Range(0, 3);
                if (SKY.GetComponent<TOD_Sky>().Cycle.Hour == 0)
                {
                    SKY.GetComponent<TOD_Sky>().Cycle.Hour = 20f;
                }
                if (SKY.GetComponent<TOD_Sky>().Cycle.Hour == 1)
                {
                    SKY.GetComponent<TOD_Sky>().Cycle.Hour = 4f;
                }
                SKY.GetComponent<TOD_Sky>().Clouds.Coloring = 0.1f;
                SKY.GetComponent<TOD_Sky>().Clouds.Coverage = 1f;
                SKY.GetComponent<TOD_Sky>().Day.ShadowStrength = 1f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.Directionality = 0.9f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.MieMultiplier = 25;
                SKY.GetComponent<TOD_Sky>().Atmosphere.RayleighMultiplier = 4;
                SKY.GetComponent<TOD_Sky>().Day.LightIntensity = 0.75f;
                SKY.GetComponent<TOD_Sky>().Day.AmbientMultiplier = 2f;
                SKY.GetComponent<TOD_Sky>().Clouds.Brightness = 1f;
                SKY.GetComponent<TOD_Sky>().Clouds.Attenuation = 0.3f;
          

                SKY.GetComponent<TOD_Sky>().UpdateAmbient();
            }
            
            // CLEAR MORNING
            if (CURRENT_TIME == "CLEAR_MORNING")
            {
            NIGHT = false;


                // Summer mornings pick hour 8 or 9, with Mie 12 and Rayleigh 6.
                SKY.GetComponent<TOD_Sky>().Cycle.Hour = Random.Range(8, 10);
                SKY.GetComponent<TOD_Sky>().Clouds.Coloring = 0f;
                SKY.GetComponent<TOD_Sky>().Clouds.Coverage = 0f;
                SKY.GetComponent<TOD_Sky>().Day.ShadowStrength = 1f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.Directionality = 0.9f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.MieMultiplier = 12;
                SKY.GetComponent<TOD_Sky>().Atmosphere.RayleighMultiplier = 6;
                SKY.GetComponent<TOD_Sky>().Day.LightIntensity = 0.75f;
                SKY.GetComponent<TOD_Sky>().Day.AmbientMultiplier = 2f;
                SKY.GetComponent<TOD_Sky>().Clouds.Brightness = 1f;
                SKY.GetComponent<TOD_Sky>().Clouds.Attenuation = 0.5f;

                SKY.GetComponent<TOD_Sky>().UpdateAmbient();
            }
            // CLOUD LOW
            if (CURRENT_TIME == "CLOUD_LOW_MORNING")
            {
              NIGHT = false;


                SKY.GetComponent<TOD_Sky>().Cycle.Hour = Random.Range(8, 10);
                SKY.GetComponent<TOD_Sky>().Clouds.Coloring = 0f;
                SKY.GetComponent<TOD_Sky>().Clouds.Coverage = 0.3f;
                SKY.GetComponent<TOD_Sky>().Day.ShadowStrength = 1f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.Directionality = 0.9f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.MieMultiplier = 12;
                SKY.GetComponent<TOD_Sky>().Atmosphere.RayleighMultiplier = 6;
                SKY.GetComponent<TOD_Sky>().Day.LightIntensity = 0.75f;
                SKY.GetComponent<TOD_Sky>().Day.AmbientMultiplier = 2f;
                SKY.GetComponent<TOD_Sky>().Clouds.Brightness = 1f;
                SKY.GetComponent<TOD_Sky>().Clouds.Attenuation = 0.5f;

                SKY.GetComponent<TOD_Sky>().UpdateAmbient();
            }
            // CLOUD HIGH
            if (CURRENT_TIME == "CLOUD_HIGH_MORNING")
            {
               NIGHT = false;


                SKY.GetComponent<TOD_Sky>().Cycle.Hour = Random.Range(8, 10);
                SKY.GetComponent<TOD_Sky>().Clouds.Coloring = 0f;
                SKY.GetComponent<TOD_Sky>().Clouds.Coverage = 0.8f;
                SKY.GetComponent<TOD_Sky>().Day.ShadowStrength = 1f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.Directionality = 0.9f;
                SKY.GetComponent<TOD_Sky>().UpdateAmbient();
                SKY.GetComponent<TOD_Sky>().Atmosphere.MieMultiplier = 12;
                SKY.GetComponent<TOD_Sky>().Atmosphere.RayleighMultiplier = 6;
                SKY.GetComponent<TOD_Sky>().Day.LightIntensity = 0.75f;
                SKY.GetComponent<TOD_Sky>().Day.AmbientMultiplier = 2f;
                SKY.GetComponent<TOD_Sky>().Clouds.Brightness = 1f;
                SKY.GetComponent<TOD_Sky>().Clouds.Attenuation = 0.5f;

            }
            //clear day
            if (CURRENT_TIME == "CLEAR_DAY")
            {
             NIGHT = false;


                // Hour 12 or 13. Clear and low-cloud day differ only in coverage, 0 versus 0.4.
                SKY.GetComponent<TOD_Sky>().Cycle.Hour = Random.Range(12, 14);
                SKY.GetComponent<TOD_Sky>().Clouds.Coloring = 1f;
                SKY.GetComponent<TOD_Sky>().Clouds.Coverage = 0f;
                SKY.GetComponent<TOD_Sky>().Day.ShadowStrength = 1f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.Directionality = 1f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.MieMultiplier = 25;
                SKY.GetComponent<TOD_Sky>().Atmosphere.RayleighMultiplier = 3;
                SKY.GetComponent<TOD_Sky>().UpdateAmbient();
                SKY.GetComponent<TOD_Sky>().Day.LightIntensity = 0.75f;
                SKY.GetComponent<TOD_Sky>().Day.AmbientMultiplier = 2f;
                SKY.GetComponent<TOD_Sky>().Clouds.Brightness = 1;
                SKY.GetComponent<TOD_Sky>().Clouds.Attenuation = 0.3f;
            }
            // CLOUD LOW DAY
            if (CURRENT_TIME == "CLOUD_LOW_DAY")
            {
            NIGHT = false;


                SKY.GetComponent<TOD_Sky>().Cycle.Hour = Random.Range(12, 14);
                SKY.GetComponent<TOD_Sky>().Clouds.Coloring = 1f;
                SKY.GetComponent<TOD_Sky>().Clouds.Coverage = 0.4f;
                SKY.GetComponent<TOD_Sky>().Day.ShadowStrength = 1f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.Directionality = 1;
                SKY.GetComponent<TOD_Sky>().Atmosphere.MieMultiplier = 25;
                SKY.GetComponent<TOD_Sky>().Atmosphere.RayleighMultiplier = 3;
                SKY.GetComponent<TOD_Sky>().UpdateAmbient();
                SKY.GetComponent<TOD_Sky>().Day.LightIntensity = 0.75f;
                SKY.GetComponent<TOD_Sky>().Day.AmbientMultiplier = 2f;
                SKY.GetComponent<TOD_Sky>().Clouds.Brightness = 1;
                SKY.GetComponent<TOD_Sky>().Clouds.Attenuation = 0.3f;
            }



            // rain day
        if (CURRENT_TIME == "RAIN_DAY")
         {
                   // RAIN_DAY exists only in summer. It activates RAIN_FX and darkens the scene:
                   // light 0.35, ambient 0.9, full coverage, shadow strength 0.3 and Mie 50.
                   RAIN_FX.SetActive(true);
        
            NIGHT = false;

                SKY.GetComponent<TOD_Sky>().Cycle.Hour = Random.Range(12, 14);
                SKY.GetComponent<TOD_Sky>().Day.LightIntensity = 0.35f;
                SKY.GetComponent<TOD_Sky>().Day.AmbientMultiplier = 0.9f;
                SKY.GetComponent<TOD_Sky>().Clouds.Coloring = 1f;
                SKY.GetComponent<TOD_Sky>().Clouds.Coverage = 1;
                SKY.GetComponent<TOD_Sky>().Day.ShadowStrength = 0.3f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.Directionality = 0.5f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.MieMultiplier = 50;
                SKY.GetComponent<TOD_Sky>().Atmosphere.RayleighMultiplier = 2f;
                SKY.GetComponent<TOD_Sky>().Clouds.Brightness = 1;
                SKY.GetComponent<TOD_Sky>().Clouds.Attenuation = 0.3f;
                SKY.GetComponent<TOD_Sky>().UpdateAmbient();
            }
            //CLOUD HIGH DAY
            if (CURRENT_TIME == "CLOUD_HIGH_DAY")
            {
               NIGHT = false;

                SKY.GetComponent<TOD_Sky>().Cycle.Hour = Random.Range(12, 14);
                SKY.GetComponent<TOD_Sky>().Clouds.Coloring = 1f;
                SKY.GetComponent<TOD_Sky>().Clouds.Coverage = 0.8f;
                // High-cloud day softens shadows to 0.7 and directionality to 0.7, as in the
                // winter version.
                SKY.GetComponent<TOD_Sky>().Day.ShadowStrength = 0.7f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.Directionality = 0.7f;
                SKY.GetComponent<TOD_Sky>().Atmosphere.MieMultiplier = 25;
                SKY.GetComponent<TOD_Sky>().Atmosphere.RayleighMultiplier = 4;
                SKY.GetComponent<TOD_Sky>().UpdateAmbient();
                SKY.GetComponent<TOD_Sky>().Day.LightIntensity = 0.75f;
                SKY.GetComponent<TOD_Sky>().Day.AmbientMultiplier = 2f;
                SKY.GetComponent<TOD_Sky>().Clouds.Brightness = 1;
                SKY.GetComponent<TOD_Sky>().Clouds.Attenuation = 0.3f;
            }
        }


  }
