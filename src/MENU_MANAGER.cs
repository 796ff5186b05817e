/*
 * Runs the main menu scene of a racing game: the career season browser, case opening, fuel and
 * reward counters, the daily gift, the options tabs, free-ride and online setup, and Google Play
 * Games sign-in. Lasting state is kept in PlayerPrefs keys such as MONEY, LEVEL, XP_LEVEL, BENZIN,
 * STARS, FREE_CASES and the TUTORIAL_n and SEASON_n flags, while static fields carry choices
 * across scene loads to RACE_PREFAB, RACING_MANAGMENT, GAME_MANAGMENT and MULTIPLAYER. Start reads
 * those keys, refills fuel by the clock, picks the main menu or the career screen, writes
 * first-run defaults, applies graphics settings and starts sign-in. Rewards are queued by writing
 * RACING_MANAGMENT.PLAYER_MONEY_ADD and PLAYER_XP_ADD and setting UPD_PLAYER_DAT; Update then
 * counts them into the shown balance and XP bar step by step and saves the result when the count
 * ends.
 */
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.Multiplayer;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MENU_MANAGER : MonoBehaviour
{
  private uint minimumOpponents = 1;
  private uint maximumOpponents = 1;
  private Invitation mIncomingInvitation;
  /// <summary>
  /// Static, so it keeps its value when this scene is loaded again. Start sets it after granting
  /// the daily free case, so that grant runs at most once per process even if the DAY3 day check
  /// would pass again.
  /// </summary>
  public static bool FR = false;
  public GameObject MULTI_TUT;
  public GameObject MULTI_CANCEL_UI;
  public GameObject FREERIDE_POLICE;
  public GameObject FREERIDE_EVENTS;
  public GameObject GAME_COMPLETE;
  /// <summary>
  /// Set to true by the sign-in callbacks in Start and CONNECT. Start uses it to show the signed-in
  /// state, CONT_NEW_GAME_ uses it to skip the second confirmation, and ACCEPT_QUIT signs out only
  /// when it is true.
  /// </summary>
  public static bool GOOGLE_ENTER = false;
  /// <summary>
  /// Set once the first sign-in attempt has been started, whatever its result, so Start builds and
  /// activates the Play Games client only once per process; later retries go through CONNECT.
  /// </summary>
  public static bool GOOGLE_ENTER3 = false;
  public GameObject SEASON_COMPLETE;
  public GameObject SEASON_COMPLETE_GET;
  public Text SEASON_COMPLETE_MONEY;
  public GameObject GPG_ENABLE;
  public GameObject GPG_DISABLE;
  public GameObject CLOS_SYB;
  public GameObject CLOS_EGYP;
  public GameObject CLOS_EGYP2;
  public Button _SYB;
  public Button _EGYP;
  public Material LOW_TER;
  public Material HIGH_TER;
  public GameObject MAIN_TUT;
  public GameObject POLITIC;
  public Text NEED_STARS;
  public Button FREE_EVENTS;
  public Text FREE_EVENTS_TXT;
  public Button FREE_POLICE;
  public Text FREE_POLICE_TXT;
  public GameObject FREE_LOC1;
  public GameObject FREE_LOC2;
  public GameObject FREE_LOC3;
  public GameObject FREE_MORNING;
  public GameObject FREE_DAY;
  public GameObject FREE_EVENING;
  public GameObject FREE_NIGHT;
  public GameObject FREE_SUN;
  public GameObject FREE_LIGHT_CLOUDS;
  public GameObject FREE_HIGH_CLOUDS;
  /// <summary>
  /// Reset to 0 by CLOSE_FREERIDE; this class does not read it.
  /// </summary>
  public static int FREE_RIDE_SEL_CAR = 0;
  /// <summary>
  /// Free-ride weather choice: 0 none yet, 1 clear, 2 low clouds, 3 high clouds. Update enables the
  /// free-ride start button only when this, free_day_time and the location are all chosen.
  /// </summary>
  private int free_weather = 0;
  /// <summary>
  /// Free-ride time of day: 0 none yet, 1 morning, 2 day, 3 evening, 4 night. The SEL_ time
  /// handlers combine it with free_weather into GAME_MANAGMENT.CURRENT_TIME.
  /// </summary>
  private int free_day_time = 0;
  private int gdpr = 0;
  public GameObject CLOSEN_SEASON;
  /// <summary>
  /// Content object for each season, indexed by SELECT_SEASON. The browser keeps at most one of
  /// them active, and none when the selected season is locked.
  /// </summary>
  public GameObject[] SEASONS_OBJ;
  /// <summary>
  /// Season indicator images. Every loop over them runs to 11, so the array needs at least 11
  /// entries, and the selected index is tinted green.
  /// </summary>
  public GameObject[] SEASONS_IMG;
  public Image SEASONS_FILL;
  public Text SEASONS_TEXT;
  public GameObject GIFT_UI;
  public Text GIFT_UI_TXT;
  public GameObject GIFT_UI_DET;
  public Text GIFT_UI_DET_TXT;
  public GameObject GIFT_UI_MONEY;
  public Text GIFT_UI_MONEY_TXT;
  public GameObject GIFT_;
  public Text GIFT_TEXT_;
  public Text STARS_;
  public GameObject FREERIDE_;
  public Text FREERIDE_TEXT;
  public GameObject LEVEL_UP_UI;
  public GameObject LEVEL_UP_UI2;
  public Text LEVEL_UP_OLD_LVL;
  public Text LEVEL_UP_NEW_LVL;
  public Text LEVEL_UP_ADD_MONEY;
  public Text LEVEL_UP_ADD_DET;
  public GameObject XP_ADD_SND;
  public GameObject FX_NEW_LEVEL;
  public GameObject MONEY_ADD_SND;
  public GameObject BACKGROUND;
  public GameObject CANVAS;
  public GameObject NEW_GAME_3D;
  public GameObject TUT_3D;
  public GameObject OPT_3D;
  public GameObject ADS_BLOCK;
  public GameObject NEED_CAR_UI;
  public GameObject NEED_BENZ_UI;
  public GameObject MENU_UI;
  public GameObject CARRER_UI;
  public GameObject EVENTS_UI;
  public GameObject FREE_UI;
  public GameObject CASES_UI;
  public GameObject NEW_GAME_UI;
  public GameObject NEW_GAME_2UI;
  public GameObject RATE_GAME_UI;
  public GameObject LIKE_GAME_UI;
  public GameObject OPEN_LINK_GAME_UI;
  public GameObject OPEN_LINK_VAZ;
  public GameObject OPEN_LINK_ZIL;
  public GameObject MORE_GAMES_UI;
  public GameObject QUIT_GAME_UI;
  public GameObject TUT_1;
  public GameObject TUT_2;
  public GameObject TUT_3;
  public GameObject TUT_4;
  public GameObject TUT_5;
  public Button CONTINUE_BUTTON;
  public Text CONTINUE_TEXT;
  public GameObject GARAGE_HIGHLIGHT;
  public Text PLAYER_MONEY;
  public Text PLAYER_LEVEL;
  public Image PLAYER_XP_LEVEL;
  public Image BENZIN_FILL_IMG;
  public Image BENZ_IMG;
  public GameObject GARAGE_LOAD_UI;
  public Button RACE_BUTTON;
  public Image RACE_BUTTON_IMG;
  public Text RACE_BUTTON_TEXT;
  public GameObject RACE_BUTTON_FX;
  /// <summary>
  /// Reward for a finished season, chosen in COMPLETE_SEASON and added to the pending money in
  /// GET_COMPLETE_SEASON.
  /// </summary>
  private int season_money;
  public Button FREERACE_BUTTON;
  public Image FREERACE_BUTTON_IMG;
  public Text FREERACE_BUTTON_TEXT;
  public GameObject FREERACE_BUTTON_FX;
  public AudioClip CLICK_ON;
  public AudioClip CLICK_OFF;
  public AudioClip NOTICE_;
  public AudioClip BENZ_SND;
  public AudioClip BENZ_SND_UP;
  public AudioClip NEW_LEVEL_SND;
  public AudioClip OPEN_CASE_SND;
  /// <summary>
  /// Grows by a tenth of the elapsed seconds while the fuel bar is shrinking; the shrink step in
  /// Update runs only while this stays under 0.4, which is four seconds of accumulated time.
  /// </summary>
  private float tm_benz;
  public Text NEED_CAR_NAME;
  public Text NEED_CAR_CLASS;
  /// <summary>
  /// Fuel level shown on the bar, from 0 to 1, mirroring PlayerPrefs BENZIN. During a refill Update
  /// raises it over time, and BENZIN is set to 1 only when the refill ends.
  /// </summary>
  private float BENZIN_FILL;
  /// <summary>
  /// Fuel level from before START_RACE took its 0.2. Update lowers it toward BENZIN_FILL at one
  /// twelfth per second so the bar visibly drains instead of jumping.
  /// </summary>
  private float BENZIN_FILL_OLD;
  /// <summary>
  /// In-memory copy of TUTORIAL_1. CARRER_UPDATE shows the first tutorial while it is 0 and sets it
  /// to 1 here only; CLOSE_TUT_1 writes the key.
  /// </summary>
  private int TUT_1_;
  /// <summary>
  /// True while Update is running the refill animation; BENZ_FOR_ADS and BENZ_FOR_MONEY set it and
  /// Update clears it once the bar passes 0.98.
  /// </summary>
  public bool ADD_BENZ;
  /// <summary>
  /// Static flag that makes Start open the career screen and run the season checks instead of
  /// showing the main menu. ACCEPT_NEW_GAME sets it before reloading scene 0, and Start clears it
  /// when returning from online play.
  /// </summary>
  public static bool IS_GARAGE_RETURN;
  /// <summary>
  /// Static; OPEN_FREERIDE sets it and Start, CLOSE_FREERIDE and the career branch of Start clear
  /// it.
  /// </summary>
  public static bool FREE_MODE_RIDE;
  /// <summary>
  /// While true and the career panel is visible, Update counts the pending money first and then the
  /// pending XP. It is cleared when the XP is used up or a level is gained.
  /// </summary>
  private bool UPD_PLAYER_DAT;
  /// <summary>
  /// Update adds 500 times the frame time and takes one money step when this passes 1. At 60 frames
  /// per second that is about 8.3 per frame, so in practice one step every frame.
  /// </summary>
  private float money_timer_;
  private float money_timer2_;
  /// <summary>
  /// Accumulates real frame time; one XP step of 0.02 is taken every 0.1 seconds.
  /// </summary>
  private float xp_timer_;
  /// <summary>
  /// Set to 3 on level-up. Update lowers it by twice the frame time and hides the effect below 0.1,
  /// so the flash lasts about (3 - 0.1) / 2 = 1.45 seconds.
  /// </summary>
  private float new_lvl_timer;
  /// <summary>
  /// Zero-based index of the season shown in the browser; labels and the fill bar use this plus
  /// one.
  /// </summary>
  private int SELECT_SEASON;
  /// <summary>
  /// Working copy of the money balance. Update adds counted money here and writes it to MONEY only
  /// when the pending amount reaches zero.
  /// </summary>
  private int PLAYER_MONEY_;
  /// <summary>
  /// Working copy of the XP bar fill, 0 to 1, written back to XP_LEVEL when counting ends or a
  /// level is gained.
  /// </summary>
  private float PLAYER_XP_;
  private int PLAYER_LEVEL_;
  /// <summary>
  /// Daytime gift amount computed by CLOSE_GIFT and queued as pending money.
  /// </summary>
  private int add;
  /// <summary>
  /// Free-ride police toggle, static so the next scene can read it; Start sets it to true on every
  /// load of this scene and POLICE_BUT flips it.
  /// </summary>
  public static bool POLICE_;
  /// <summary>
  /// Free-ride events toggle, reset to true in Start and flipped by EVENT_BUT; Update recolours its
  /// button from this value every frame.
  /// </summary>
  public static bool EVENTS_;
  public Text FREE_CASES_;
  public Text BENZ_TEXT_;
  public Button CASE_OPEN_BTN;
  public Text CASE_OPEN_TXT;
  public GameObject CASE_OPEN_FX;
  /// <summary>
  /// Selected case tier: 0 none, 1 free case, 2 to 4 paid cases costing 2500, 7500 and 15000.
  /// OPEN_CASE charges and rewards according to this value.
  /// </summary>
  private int SEL_CASE;
  public GameObject OPEN_CASE_OBJ;
  public Text CASE_MONEY;
  public Text CASE_DET;
  public Text CASE_XP;
  public Image CASE_DET_IMG;
  public GameObject OPTIONS_UI;
  public GameObject GRAPHICS_UI_;
  public GameObject AUDIO_UI_;
  public GameObject CONTROL_UI_;
  public GameObject GAME_UI_;
  public Button GRAPHICS_BUTTON_;
  public Button AUDIO_BUTTON_;
  public Button CONTROL_BUTTON_;
  public Button GAME_BUTTON_;
  public GameObject CONTROL_ARROW;
  public GameObject CONTROL_ARROW2;
  public GameObject CONTROL_WHEEL;
  public GameObject CONTROL_ACS;
  public Image CONTROL_ARROW_TXT;
  public Image CONTROL_WHEEL_TXT;
  public Image CONTROL_ACS_TXT;
  public Text CONTROL_ARROW_TXT2;
  public Text CONTROL_WHEEL_TXT2;
  public Text CONTROL_ACS_TXT2;
  public GameObject LANG_RUS_;
  public GameObject LANG_ENG_;
  public GameObject MAIN_TUT_BTN;
  /// <summary>
  /// Set by the language handlers; the main tutorial button is enabled only once this and
  /// control_chosen are both 1.
  /// </summary>
  private int language_chosen;
  /// <summary>
  /// Set to 1 by any of the three control handlers; paired with language_chosen to unlock the
  /// tutorial button.
  /// </summary>
  private int control_chosen;
  /// <summary>
  /// Chosen by SPONSOR_GAME and read by ACCEPT_SPONSOR_GAME to decide which of two store pages to
  /// open.
  /// </summary>
  private bool SPSR_GAME;
  /// <summary>
  /// Static UI language: 0 selects the Russian labels and 1 the English ones throughout this class.
  /// SEL_RUS_ and SEL_ENG_ set it and save the same value under LANGUAGE.
  /// </summary>
  public static int LANGUAGE;
  /// <summary>
  /// S1_ to S11_ count the finished races of seasons 1 to 11 during Start; a value of 10 marks a
  /// season finished during this load, and COMPLETE_SEASON reads them to pick the reward.
  /// </summary>
  private int S1_;
  private int S2_;
  private int S3_;
  private int S4_;
  private int S5_;
  private int S6_;
  private int S7_;
  private int S8_;
  private int S9_;
  private int S10_;
  private int S11_;
  /// <summary>
  /// Static online flag. OPEN_FREERIDE reads it to shift the location buttons and hide the third
  /// location, and it must be cleared in step with the shift-back done by CLOSE_FREERIDE or
  /// QUIT_ONLINE.
  /// </summary>
  public static bool MULTIPLAYER_MODE;
  public Button ONLINE_BUTTON;
  public Text ONLINE_TXT;
  private uint gameVariation = 0;
  public Text LOBBY_STATUS;

  /// <summary>
  /// Opens the online setup by reusing the free-ride panel. The online tutorial is shown the first
  /// time only, tracked by ONLINE_TUTORIAL, and the career values are reloaded first.
  /// </summary>
  public void ONLINE()
  {
    if (PlayerPrefs.GetInt("ONLINE_TUTORIAL") == 0)
    {
      this.MULTI_TUT.SetActive(true);
      PlayerPrefs.SetInt("ONLINE_TUTORIAL", 1);
      PlayerPrefs.Save();
    }
    this.CARRER_UPDATE();
    // Must be set before OPEN_FREERIDE runs, because that method shifts the location buttons and
    // hides the third location only when this flag is on.
    MENU_MANAGER.MULTIPLAYER_MODE = true;
    this.CARRER_UI.SetActive(true);
    this.MENU_UI.SetActive(false);
    this.OPEN_FREERIDE();
  }

  /// <summary>
  /// Undoes the 150-unit shifts that OPEN_FREERIDE applied to the location buttons. The flag check
  /// stops a second shift-back, since CLOSE_FREERIDE already moves them back and clears the flag.
  /// </summary>
  public void QUIT_ONLINE()
  {
    if (MENU_MANAGER.MULTIPLAYER_MODE)
    {
      this.FREE_LOC1.transform.Translate(Vector2.left * 150f);
      this.FREE_LOC2.transform.Translate(Vector2.right * 150f);
    }
    MENU_MANAGER.MULTIPLAYER_MODE = false;
    this.MENU_UI.SetActive(true);
  }

  /// <summary>
  /// Stores language 0 both in the static field and in PlayerPrefs, and dims the other flag to 0.4
  /// alpha. The tutorial button is unlocked only if a control scheme has also been picked.
  /// </summary>
  public void SEL_RUS_()
  {
    MENU_MANAGER.LANGUAGE = 0;
    AudioSource.PlayClipAtPoint(this.CLICK_ON, Camera.main.transform.position);
    this.LANG_RUS_.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
    this.LANG_ENG_.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.4f);
    PlayerPrefs.SetInt("LANGUAGE", 0);
    PlayerPrefs.Save();
    this.language_chosen = 1;
    // language_chosen was just set to 1, so in practice only control_chosen decides whether the
    // button is unlocked.
    if (this.language_chosen != 1 || this.control_chosen != 1)
      return;
    this.MAIN_TUT_BTN.GetComponent<Button>().interactable = true;
  }

  /// <summary>
  /// Mirror of SEL_RUS_ for language 1, with the same rule for unlocking the tutorial button.
  /// </summary>
  public void SEL_ENG_()
  {
    MENU_MANAGER.LANGUAGE = 1;
    AudioSource.PlayClipAtPoint(this.CLICK_ON, Camera.main.transform.position);
    this.LANG_ENG_.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
    this.LANG_RUS_.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.4f);
    PlayerPrefs.SetInt("LANGUAGE", 1);
    PlayerPrefs.Save();
    this.language_chosen = 1;
    if (this.language_chosen != 1 || this.control_chosen != 1)
      return;
    this.MAIN_TUT_BTN.GetComponent<Button>().interactable = true;
  }

  /// <summary>
  /// Arrow scheme, saved as CONTROL 0; SEL_WHEEL saves 1 and SEL_ACS saves 2. Each of the three
  /// tints its own widgets yellow-green (0.7, 1, 0) and the other two white, so one scheme stays
  /// highlighted.
  /// </summary>
  public void SEL_ARROW()
  {
    AudioSource.PlayClipAtPoint(this.CLICK_ON, Camera.main.transform.position);
    this.control_chosen = 1;
    if (this.language_chosen == 1 && this.control_chosen == 1)
      this.MAIN_TUT_BTN.GetComponent<Button>().interactable = true;
    this.CONTROL_ARROW2.GetComponent<Image>().color = new Color(0.7f, 1f, 0.0f, 1f);
    this.CONTROL_ARROW.GetComponent<Image>().color = new Color(0.7f, 1f, 0.0f, 1f);
    this.CONTROL_WHEEL.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
    this.CONTROL_ACS.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
    this.CONTROL_ARROW_TXT.color = new Color(0.7f, 1f, 0.0f, 1f);
    this.CONTROL_WHEEL_TXT.color = new Color(1f, 1f, 1f, 1f);
    this.CONTROL_ACS_TXT.color = new Color(1f, 1f, 1f, 1f);
    this.CONTROL_ARROW_TXT2.color = new Color(0.7f, 1f, 0.0f, 1f);
    this.CONTROL_WHEEL_TXT2.color = new Color(1f, 1f, 1f, 1f);
    this.CONTROL_ACS_TXT2.color = new Color(1f, 1f, 1f, 1f);
    PlayerPrefs.SetInt("CONTROL", 0);
    PlayerPrefs.Save();
  }

  public void SEL_WHEEL()
  {
    AudioSource.PlayClipAtPoint(this.CLICK_ON, Camera.main.transform.position);
    this.control_chosen = 1;
    if (this.language_chosen == 1 && this.control_chosen == 1)
      this.MAIN_TUT_BTN.GetComponent<Button>().interactable = true;
    this.CONTROL_ARROW2.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
    this.CONTROL_ARROW.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
    this.CONTROL_WHEEL.GetComponent<Image>().color = new Color(0.7f, 1f, 0.0f, 1f);
    this.CONTROL_ACS.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
    this.CONTROL_ARROW_TXT.color = new Color(1f, 1f, 1f, 1f);
    this.CONTROL_WHEEL_TXT.color = new Color(0.7f, 1f, 0.0f, 1f);
    this.CONTROL_ACS_TXT.color = new Color(1f, 1f, 1f, 1f);
    this.CONTROL_ARROW_TXT2.color = new Color(1f, 1f, 1f, 1f);
    this.CONTROL_WHEEL_TXT2.color = new Color(0.7f, 1f, 0.0f, 1f);
    this.CONTROL_ACS_TXT2.color = new Color(1f, 1f, 1f, 1f);
    PlayerPrefs.SetInt("CONTROL", 1);
    PlayerPrefs.Save();
  }

  public void SEL_ACS()
  {
    AudioSource.PlayClipAtPoint(this.CLICK_ON, Camera.main.transform.position);
    this.control_chosen = 1;
    if (this.language_chosen == 1 && this.control_chosen == 1)
      this.MAIN_TUT_BTN.GetComponent<Button>().interactable = true;
    this.CONTROL_ARROW2.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
    this.CONTROL_ARROW.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
    this.CONTROL_WHEEL.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
    this.CONTROL_ACS.GetComponent<Image>().color = new Color(0.7f, 1f, 0.0f, 1f);
    this.CONTROL_ARROW_TXT.color = new Color(1f, 1f, 1f, 1f);
    this.CONTROL_WHEEL_TXT.color = new Color(1f, 1f, 1f, 1f);
    this.CONTROL_ACS_TXT.color = new Color(0.7f, 1f, 0.0f, 1f);
    this.CONTROL_ARROW_TXT2.color = new Color(1f, 1f, 1f, 1f);
    this.CONTROL_WHEEL_TXT2.color = new Color(1f, 1f, 1f, 1f);
    this.CONTROL_ACS_TXT2.color = new Color(0.7f, 1f, 0.0f, 1f);
    PlayerPrefs.SetInt("CONTROL", 2);
    PlayerPrefs.Save();
  }

  /// <summary>
  /// The four tab handlers share one pattern: one sub-panel active, its tab button green, and the
  /// other three buttons white at 0.7 alpha.
  /// </summary>
  public void OPEN_GRAPHICS_PANEL()
  {
    AudioSource.PlayClipAtPoint(this.CLICK_ON, Camera.main.transform.position);
    this.GRAPHICS_UI_.SetActive(true);
    this.AUDIO_UI_.SetActive(false);
    this.CONTROL_UI_.SetActive(false);
    this.GAME_UI_.SetActive(false);
    this.GRAPHICS_BUTTON_.GetComponent<Image>().color = new Color(0.0f, 1f, 0.0f, 1f);
    this.AUDIO_BUTTON_.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.7f);
    this.CONTROL_BUTTON_.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.7f);
    this.GAME_BUTTON_.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.7f);
  }

  public void OPEN_AUDIO_PANEL()
  {
    AudioSource.PlayClipAtPoint(this.CLICK_ON, Camera.main.transform.position);
    this.GRAPHICS_UI_.SetActive(false);
    this.AUDIO_UI_.SetActive(true);
    this.CONTROL_UI_.SetActive(false);
    this.GAME_UI_.SetActive(false);
    this.AUDIO_BUTTON_.GetComponent<Image>().color = new Color(0.0f, 1f, 0.0f, 1f);
    this.GRAPHICS_BUTTON_.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.7f);
    this.CONTROL_BUTTON_.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.7f);
    this.GAME_BUTTON_.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.7f);
  }

  public void OPEN_CONTROL_PANEL()
  {
    AudioSource.PlayClipAtPoint(this.CLICK_ON, Camera.main.transform.position);
    this.GRAPHICS_UI_.SetActive(false);
    this.AUDIO_UI_.SetActive(false);
    this.CONTROL_UI_.SetActive(true);
    this.GAME_UI_.SetActive(false);
    this.CONTROL_BUTTON_.GetComponent<Image>().color = new Color(0.0f, 1f, 0.0f, 1f);
    this.AUDIO_BUTTON_.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.7f);
    this.GRAPHICS_BUTTON_.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.7f);
    this.GAME_BUTTON_.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.7f);
  }

  public void OPEN_GAME_PANEL()
  {
    AudioSource.PlayClipAtPoint(this.CLICK_ON, Camera.main.transform.position);
    this.GRAPHICS_UI_.SetActive(false);
    this.AUDIO_UI_.SetActive(false);
    this.CONTROL_UI_.SetActive(false);
    this.GAME_UI_.SetActive(true);
    this.GAME_BUTTON_.GetComponent<Image>().color = new Color(0.0f, 1f, 0.0f, 1f);
    this.AUDIO_BUTTON_.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.7f);
    this.CONTROL_BUTTON_.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.7f);
    this.GRAPHICS_BUTTON_.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.7f);
  }

  /// <summary>
  /// Always opens on the graphics tab, leaving the same state as OPEN_GRAPHICS_PANEL, and also
  /// hides the main menu and shows the 3D backdrop.
  /// </summary>
  public void OPEN_OPTIONS()
  {
    AudioSource.PlayClipAtPoint(this.CLICK_ON, Camera.main.transform.position);
    this.OPT_3D.SetActive(true);
    this.OPTIONS_UI.SetActive(true);
    this.MENU_UI.SetActive(false);
    this.GRAPHICS_UI_.SetActive(true);
    this.AUDIO_UI_.SetActive(false);
    this.CONTROL_UI_.SetActive(false);
    this.GAME_UI_.SetActive(false);
    this.GRAPHICS_BUTTON_.GetComponent<Image>().color = new Color(0.0f, 1f, 0.0f, 1f);
    this.AUDIO_BUTTON_.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.7f);
    this.CONTROL_BUTTON_.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.7f);
    this.GAME_BUTTON_.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.7f);
  }

  public void CLOSE_OPTIONS()
  {
    AudioSource.PlayClipAtPoint(this.CLICK_OFF, Camera.main.transform.position);
    // Writes PlayerPrefs to disk before the panels close, so settings written while the options
    // were open are kept.
    PlayerPrefs.Save();
    this.OPT_3D.SetActive(false);
    this.OPTIONS_UI.SetActive(false);
    this.MENU_UI.SetActive(true);
  }

  public void CLOSE_MULTI_TUT()
  {
    AudioSource.PlayClipAtPoint(this.CLICK_OFF, Camera.main.transform.position);
    this.MULTI_TUT.SetActive(false);
  }

  /// <summary>
  /// Confirms a case's reward screen. UPD_PLAYER_DAT lets Update count in the money and XP that
  /// OPEN_CASE queued, and OPEN_CASES then clears the selection and greys the open button again.
  /// </summary>
  public void GET_CASE()
  {
    AudioSource.PlayClipAtPoint(this.CLICK_ON, Camera.main.transform.position);
    this.OPEN_CASE_OBJ.SetActive(false);
    this.UPD_PLAYER_DAT = true;
    this.OPEN_CASES();
  }

  /// <summary>
  /// Opens the selected case. Each tier rolls a divisor, then money = roll * 100 / divisor and
  /// parts = roll / divisor in integer maths, each raised to a floor. Money and XP are only queued
  /// in RACING_MANAGMENT for Update to count; parts go straight into the matching PlayerPrefs key.
  /// Any case also refills the fuel.
  /// </summary>
  public void OPEN_CASE()
  {
    AudioSource.PlayClipAtPoint(this.OPEN_CASE_SND, Camera.main.transform.position);
    this.OPEN_CASE_OBJ.SetActive(true);
    // The free tier uses up one FREE_CASES; SELECT_CASE enables the button for it only while that
    // count is above zero.
    if (this.SEL_CASE == 1)
    {
      Social.ReportProgress("ACHIEVEMENT_ID_CASE_1", 100.0, success => { });
      PlayerPrefs.SetInt("FREE_CASES", PlayerPrefs.GetInt("FREE_CASES") - 1);
      PlayerPrefs.Save();
      // The integer Random.Range leaves out its upper bound, so the divisor is 1 to 4 here.
      int divisor = UnityEngine.Random.Range(1, 5);
      this.CASE_DET_IMG.color = new Color(0.5f, 0.5f, 0.5f, 1f);
      // Example: roll 7 with divisor 3 gives 700 / 3 = 233; roll 2 with divisor 4 gives 50, which
      // the floor below raises to 100. The result runs from 100 to 2900.
      int money = UnityEngine.Random.Range(1, 30) * 100 / divisor;
      // Example: roll 2 with divisor 3 gives 0, which the check below raises to 1 part.
      int details = UnityEngine.Random.Range(1, 30) / divisor;
      if (details < 1)
        details = 1;
      if (money < 100)
        money = 100;
      if (MENU_MANAGER.LANGUAGE == 0)
      {
        this.CASE_MONEY.text = "+" + money + " $";
        this.CASE_DET.text = "+" + details + " ДЕТ";
        this.CASE_XP.text = "+ 1% ОП";
      }
      else
      {
        this.CASE_MONEY.text = "+" + money + " $";
        this.CASE_DET.text = "+" + details + " DET";
        this.CASE_XP.text = "+ 1% XP";
      }
      // Assigned, not added, so this replaces any amount still waiting to be counted.
      RACING_MANAGMENT.PLAYER_MONEY_ADD = money;
      RACING_MANAGMENT.PLAYER_XP_ADD = 0.01f;
      PlayerPrefs.SetInt("GRAY_DET", PlayerPrefs.GetInt("GRAY_DET") + details);
    }
    // Tier 2 takes its 2500 price from MONEY and saves before rolling, then refreshes the balance
    // from the stored value. The divisor is 1 to 5, money rolls 5 to 49 (up to 4900, at least 500)
    // and parts go to GRAY_DET.
    if (this.SEL_CASE == 2)
    {
      Social.ReportProgress("ACHIEVEMENT_ID_CASE_2", 100.0, success => { });
      int divisor = UnityEngine.Random.Range(1, 6);
      PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY") - 2500);
      PlayerPrefs.Save();
      this.PLAYER_MONEY_ = PlayerPrefs.GetInt("MONEY");
      this.PLAYER_MONEY.text = string.Empty + this.PLAYER_MONEY_ + " $";
      this.CASE_DET_IMG.color = new Color(0.5f, 0.5f, 0.5f, 1f);
      int money = UnityEngine.Random.Range(5, 50) * 100 / divisor;
      int details = UnityEngine.Random.Range(1, 50) / divisor;
      if (details < 1)
        details = 1;
      if (money < 500)
        money = 500;
      if (MENU_MANAGER.LANGUAGE == 0)
      {
        this.CASE_MONEY.text = "+" + money + " $";
        this.CASE_DET.text = "+" + details + " ДЕТ";
        this.CASE_XP.text = "+ 2% ОП";
      }
      else
      {
        this.CASE_MONEY.text = "+" + money + " $";
        this.CASE_DET.text = "+" + details + " DET";
        this.CASE_XP.text = "+ 2% XP";
      }
      RACING_MANAGMENT.PLAYER_MONEY_ADD = money;
      RACING_MANAGMENT.PLAYER_XP_ADD = 0.02f;
      PlayerPrefs.SetInt("GRAY_DET", PlayerPrefs.GetInt("GRAY_DET") + details);
    }
    // Tier 3 costs 7500, with divisor 1 to 4, money roll 10 to 99 (up to 9900, at least 1000),
    // parts from 1 to 24 divided and added to SILVER_DET, and 5% XP.
    if (this.SEL_CASE == 3)
    {
      Social.ReportProgress("ACHIEVEMENT_ID_CASE_3", 100.0, success => { });
      int divisor = UnityEngine.Random.Range(1, 5);
      PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY") - 7500);
      PlayerPrefs.Save();
      this.PLAYER_MONEY_ = PlayerPrefs.GetInt("MONEY");
      this.PLAYER_MONEY.text = string.Empty + this.PLAYER_MONEY_ + " $";
      this.CASE_DET_IMG.color = new Color(0.8f, 0.8f, 0.8f, 1f);
      int money = UnityEngine.Random.Range(10, 100) * 100 / divisor;
      int details = UnityEngine.Random.Range(1, 25) / divisor;
      if (details < 1)
        details = 1;
      if (money < 1000)
        money = 1000;
      if (MENU_MANAGER.LANGUAGE == 0)
      {
        this.CASE_MONEY.text = "+" + money + " $";
        this.CASE_DET.text = "+" + details + " ДЕТ";
        this.CASE_XP.text = "+ 5% ОП";
      }
      else
      {
        this.CASE_MONEY.text = "+" + money + " $";
        this.CASE_DET.text = "+" + details + " DET";
        this.CASE_XP.text = "+ 5% XP";
      }
      RACING_MANAGMENT.PLAYER_MONEY_ADD = money;
      RACING_MANAGMENT.PLAYER_XP_ADD = 0.05f;
      PlayerPrefs.SetInt("SILVER_DET", PlayerPrefs.GetInt("SILVER_DET") + details);
    }
    // Tier 4 costs 15000, with divisor 1 to 3, money roll 25 to 199 (up to 19900, at least 2500),
    // parts from 1 to 14 divided and added to GOLD_DET, and 10% XP.
    if (this.SEL_CASE == 4)
    {
      Social.ReportProgress("ACHIEVEMENT_ID_CASE_4", 100.0, success => { });
      int divisor = UnityEngine.Random.Range(1, 4);
      PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY") - 15000);
      PlayerPrefs.Save();
      this.PLAYER_MONEY_ = PlayerPrefs.GetInt("MONEY");
      this.PLAYER_MONEY.text = string.Empty + this.PLAYER_MONEY_ + " $";
      this.CASE_DET_IMG.color = new Color(1f, 0.7f, 0.0f, 1f);
      int money = UnityEngine.Random.Range(25, 200) * 100 / divisor;
      int details = UnityEngine.Random.Range(1, 15) / divisor;
      if (details < 1)
        details = 1;
      if (money < 2500)
        money = 2500;
      if (MENU_MANAGER.LANGUAGE == 0)
      {
        this.CASE_MONEY.text = "+" + money + " $";
        this.CASE_DET.text = "+" + details + " ДЕТ";
        this.CASE_XP.text = "+ 10% ОП";
      }
      else
      {
        this.CASE_MONEY.text = "+" + money + " $";
        this.CASE_DET.text = "+" + details + " DET";
        this.CASE_XP.text = "+ 10% XP";
      }
      RACING_MANAGMENT.PLAYER_MONEY_ADD = money;
      RACING_MANAGMENT.PLAYER_XP_ADD = 0.1f;
      PlayerPrefs.SetInt("GOLD_DET", PlayerPrefs.GetInt("GOLD_DET") + details);
    }
    // Every tier ends by filling the tank both in storage and on the bar.
    this.BENZIN_FILL = 1f;
    PlayerPrefs.SetFloat("BENZIN", 1f);
    this.BENZIN_FILL_IMG.fillAmount = this.BENZIN_FILL;
  }

  /// <summary>
  /// Stores the tier, disables the open button, then enables it again only if the tier is
  /// affordable: tier 1 needs a free case, and tiers 2 to 4 need stored MONEY of at least 2500,
  /// 7500 or 15000. Stored MONEY is used, so money still being counted by Update is not included.
  /// </summary>
  public void SELECT_CASE(int CASE)
  {
    this.SEL_CASE = CASE;
    AudioSource.PlayClipAtPoint(this.CLICK_ON, Camera.main.transform.position);
    this.CASE_OPEN_BTN.interactable = false;
    this.CASE_OPEN_TXT.color = new Color(1f, 1f, 1f, 0.5f);
    this.CASE_OPEN_FX.SetActive(false);
    if (this.SEL_CASE == 1 && PlayerPrefs.GetInt("FREE_CASES") > 0)
    {
      this.CASE_OPEN_BTN.interactable = true;
      this.CASE_OPEN_TXT.color = new Color(0.2f, 1f, 0.0f, 1f);
      this.CASE_OPEN_FX.SetActive(true);
    }
    if (this.SEL_CASE == 2 && PlayerPrefs.GetInt("MONEY") > 2499)
    {
      this.CASE_OPEN_BTN.interactable = true;
      this.CASE_OPEN_TXT.color = new Color(0.2f, 1f, 0.0f, 1f);
      this.CASE_OPEN_FX.SetActive(true);
    }
    if (this.SEL_CASE == 3 && PlayerPrefs.GetInt("MONEY") > 7499)
    {
      this.CASE_OPEN_BTN.interactable = true;
      this.CASE_OPEN_TXT.color = new Color(0.2f, 1f, 0.0f, 1f);
      this.CASE_OPEN_FX.SetActive(true);
    }
    // Inverted guard for tier 4: it returns unless tier 4 is selected and MONEY is at least 15000.
    if (this.SEL_CASE != 4 || PlayerPrefs.GetInt("MONEY") <= 14999)
      return;
    this.CASE_OPEN_BTN.interactable = true;
    this.CASE_OPEN_TXT.color = new Color(0.2f, 1f, 0.0f, 1f);
    this.CASE_OPEN_FX.SetActive(true);
  }

  /// <summary>
  /// Saving TUTORIAL_8 stops OPEN_CASES from showing the cases tutorial again.
  /// </summary>
  public void CLOSE_TUT_8()
  {
    this.TUT_5.SetActive(false);
    AudioSource.PlayClipAtPoint(this.CLICK_OFF, Camera.main.transform.position);
    PlayerPrefs.SetInt("TUTORIAL_8", 1);
    PlayerPrefs.Save();
  }

  /// <summary>
  /// Opens the cases list; nothing happens until CAR_0 is owned. The selection is cleared and the
  /// race button is disabled so a race chosen earlier cannot be started while the cases panel is
  /// shown.
  /// </summary>
  public void OPEN_CASES()
  {
    if (PlayerPrefs.GetInt("CAR_0") == 0)
      return;
    if (PlayerPrefs.GetInt("TUTORIAL_8") == 0)
    {
      this.TUT_5.SetActive(true);
      AudioSource.PlayClipAtPoint(this.NOTICE_, Camera.main.transform.position);
    }
    this.SEL_CASE = 0;
    this.RACE_BUTTON_FX.SetActive(false);
    this.RACE_BUTTON.interactable = false;
    this.RACE_BUTTON_IMG.color = new Color(0.0f, 0.0f, 0.0f, 1f);
    this.RACE_BUTTON_TEXT.color = new Color(0.0f, 0.0f, 0.0f, 1f);
    AudioSource.PlayClipAtPoint(this.CLICK_ON, Camera.main.transform.position);
    this.EVENTS_UI.SetActive(false);
    this.CASES_UI.SetActive(true);
    this.CASE_OPEN_BTN.interactable = false;
    this.CASE_OPEN_TXT.color = new Color(1f, 1f, 1f, 0.5f);
    this.CASE_OPEN_FX.SetActive(false);
    // The free-case counter is dimmed at zero and green otherwise, and shows the stored count.
    if (PlayerPrefs.GetInt("FREE_CASES") == 0)
      this.FREE_CASES_.color = new Color(1f, 1f, 1f, 0.5f);
    else
      this.FREE_CASES_.color = new Color(0.2f, 1f, 0.0f, 1f);
    this.FREE_CASES_.text = string.Empty + PlayerPrefs.GetInt("FREE_CASES");
  }

  /// <summary>
  /// Resets career progress to starting values and stamps the current hour and day so the fuel
  /// refill in Start counts from now. Settings keys such as graphics, audio, LANGUAGE and CONTROL,
  /// as well as DAY2, DAY3 and NEW_GAME, are left as they are.
  /// </summary>
  private void DELETE_SAVES()
  {
    int hour = DateTime.Now.Hour;
    PlayerPrefs.SetInt("HOUR", hour);
    int day = DateTime.Now.Day;
    PlayerPrefs.SetInt("DAY", day);
    PlayerPrefs.SetInt("STARS", 0);
    PlayerPrefs.SetInt("MONEY", 0);
    PlayerPrefs.SetInt("LEVEL", 0);
    PlayerPrefs.SetFloat("XP_LEVEL", 0.0f);
    PlayerPrefs.SetFloat("BENZIN", 1f);
    PlayerPrefs.SetInt("FREE_CASES", 0);
    PlayerPrefs.SetInt("GRAY_DET", 0);
    PlayerPrefs.SetInt("SILVER_DET", 0);
    PlayerPrefs.SetInt("GOLD_DET", 0);
    PlayerPrefs.SetInt("TUTORIAL_1", 0);
    PlayerPrefs.SetInt("TUTORIAL_2", 0);
    PlayerPrefs.SetInt("TUTORIAL_3", 0);
    PlayerPrefs.SetInt("TUTORIAL_4", 0);
    PlayerPrefs.SetInt("TUTORIAL_5", 0);
    PlayerPrefs.SetInt("TUTORIAL_6", 0);
    PlayerPrefs.SetInt("TUTORIAL_7", 0);
    PlayerPrefs.SetInt("TUTORIAL_8", 0);
    PlayerPrefs.SetInt("TUTORIAL_9", 0);
    // Ownership flags CAR_0 to CAR_19; CAR_0 also gates free ride and cases elsewhere in this
    // class.
    for (int index = 0; index < 20; ++index)
      PlayerPrefs.SetInt("CAR_" + index, 0);
    // Forty-six radar entries, each with HIGH, MED and SMALL keys, cleared by three loops.
    for (int index = 0; index < 46; ++index)
      PlayerPrefs.SetInt("RADAR_SPEED" + index + "HIGH", 0);
    for (int index = 0; index < 46; ++index)
      PlayerPrefs.SetInt("RADAR_SPEED" + index + "MED", 0);
    for (int index = 0; index < 46; ++index)
      PlayerPrefs.SetInt("RADAR_SPEED" + index + "SMALL", 0);
    PlayerPrefs.SetInt("CAR_DATA_", 0);
    // Each season has 12 race slots, each with a finished flag and three star flags, for example
    // SEASON_3RACE_7STAR2. This loop and the one for season 8 also clear the SEASON_0 to SEASON_11
    // flags that Start checks for completion.
    for (int index = 0; index < 12; ++index)
    {
      PlayerPrefs.SetInt("SEASON_0RACE_" + index, 0);
      PlayerPrefs.SetInt("SEASON_0RACE_" + index + "STAR1", 0);
      PlayerPrefs.SetInt("SEASON_0RACE_" + index + "STAR2", 0);
      PlayerPrefs.SetInt("SEASON_0RACE_" + index + "STAR3", 0);
      PlayerPrefs.SetInt("SEASON_" + index, 0);
    }
    for (int index = 0; index < 12; ++index)
    {
      PlayerPrefs.SetInt("SEASON_1RACE_" + index, 0);
      PlayerPrefs.SetInt("SEASON_1RACE_" + index + "STAR1", 0);
      PlayerPrefs.SetInt("SEASON_1RACE_" + index + "STAR2", 0);
      PlayerPrefs.SetInt("SEASON_1RACE_" + index + "STAR3", 0);
    }
    for (int index = 0; index < 12; ++index)
    {
      PlayerPrefs.SetInt("SEASON_2RACE_" + index, 0);
      PlayerPrefs.SetInt("SEASON_2RACE_" + index + "STAR1", 0);
      PlayerPrefs.SetInt("SEASON_2RACE_" + index + "STAR2", 0);
      PlayerPrefs.SetInt("SEASON_2RACE_" + index + "STAR3", 0);
    }
    for (int index = 0; index < 12; ++index)
    {
      PlayerPrefs.SetInt("SEASON_3RACE_" + index, 0);
      PlayerPrefs.SetInt("SEASON_3RACE_" + index + "STAR1", 0);
      PlayerPrefs.SetInt("SEASON_3RACE_" + index + "STAR2", 0);
      PlayerPrefs.SetInt("SEASON_3RACE_" + index + "STAR3", 0);
    }
    for (int index = 0; index < 12; ++index)
    {
      PlayerPrefs.SetInt("SEASON_4RACE_" + index, 0);
      PlayerPrefs.SetInt("SEASON_4RACE_" + index + "STAR1", 0);
      PlayerPrefs.SetInt("SEASON_4RACE_" + index + "STAR2", 0);
      PlayerPrefs.SetInt("SEASON_4RACE_" + index + "STAR3", 0);
    }
    for (int index = 0; index < 12; ++index)
    {
      PlayerPrefs.SetInt("SEASON_5RACE_" + index, 0);
      PlayerPrefs.SetInt("SEASON_5RACE_" + index + "STAR1", 0);
      PlayerPrefs.SetInt("SEASON_5RACE_" + index + "STAR2", 0);
      PlayerPrefs.SetInt("SEASON_5RACE_" + index + "STAR3", 0);
    }
    for (int index = 0; index < 12; ++index)
    {
      PlayerPrefs.SetInt("SEASON_6RACE_" + index, 0);
      PlayerPrefs.SetInt("SEASON_6RACE_" + index + "STAR1", 0);
      PlayerPrefs.SetInt("SEASON_6RACE_" + index + "STAR2", 0);
      PlayerPrefs.SetInt("SEASON_6RACE_" + index + "STAR3", 0);
    }
    for (int index = 0; index < 12; ++index)
    {
      PlayerPrefs.SetInt("SEASON_7RACE_" + index, 0);
      PlayerPrefs.SetInt("SEASON_7RACE_" + index + "STAR1", 0);
      PlayerPrefs.SetInt("SEASON_7RACE_" + index + "STAR2", 0);
      PlayerPrefs.SetInt("SEASON_7RACE_" + index + "STAR3", 0);
    }
    for (int index = 0; index < 12; ++index)
    {
      PlayerPrefs.SetInt("SEASON_0RACE_" + index, 0);
      PlayerPrefs.SetInt("SEASON_0RACE_" + index + "STAR1", 0);
      PlayerPrefs.SetInt("SEASON_0RACE_" + index + "STAR2", 0);
      PlayerPrefs.SetInt("SEASON_0RACE_" + index + "STAR3", 0);
    }
    for (int index = 0; index < 12; ++index)
    {
      PlayerPrefs.SetInt("SEASON_8RACE_" + index, 0);
      PlayerPrefs.SetInt("SEASON_8RACE_" + index + "STAR1", 0);
      PlayerPrefs.SetInt("SEASON_8RACE_" + index + "STAR2", 0);
      PlayerPrefs.SetInt("SEASON_8RACE_" + index + "STAR3", 0);
      PlayerPrefs.SetInt("SEASON_" + index, 0);
    }
    for (int index = 0; index < 12; ++index)
    {
      PlayerPrefs.SetInt("SEASON_9RACE_" + index, 0);
      PlayerPrefs.SetInt("SEASON_9RACE_" + index + "STAR1", 0);
      PlayerPrefs.SetInt("SEASON_9RACE_" + index + "STAR2", 0);
      PlayerPrefs.SetInt("SEASON_9RACE_" + index + "STAR3", 0);
    }
    for (int index = 0; index < 12; ++index)
    {
      PlayerPrefs.SetInt("SEASON_10RACE_" + index, 0);
      PlayerPrefs.SetInt("SEASON_10RACE_" + index + "STAR1", 0);
      PlayerPrefs.SetInt("SEASON_10RACE_" + index + "STAR2", 0);
      PlayerPrefs.SetInt("SEASON_10RACE_" + index + "STAR3", 0);
    }
    // Cleared so the game-complete panel can appear again after a new run.
    PlayerPrefs.SetInt("SEASONS_COMPLETE", 0);
    PlayerPrefs.Save();
  }

  /// <summary>
  /// Moves the season browser forward, wrapping from index 10 back to 0, so it cycles through 11
  /// seasons shown as 1 to 11. The race button is disabled because any chosen race belonged to the
  /// season being left.
  /// </summary>
  public void NEXT_SEASON()
  {
    AudioSource.PlayClipAtPoint(this.CLICK_ON, Camera.main.transform.position);
    this.RACE_BUTTON_FX.SetActive(false);
    this.RACE_BUTTON.interactable = false;
    this.RACE_BUTTON_IMG.color = new Color(0.0f, 0.0f, 0.0f, 1f);
    this.RACE_BUTTON_TEXT.color = new Color(0.0f, 0.0f, 0.0f, 1f);
    ++this.SELECT_SEASON;
    if (this.SELECT_SEASON > 10)
      this.SELECT_SEASON = 0;
    int season = this.SELECT_SEASON + 1;
    if (MENU_MANAGER.LANGUAGE == 0)
      this.SEASONS_TEXT.text = "Сезон " + season;
    else
      this.SEASONS_TEXT.text = "Season " + season;
    // Fill is the shown number over 11, for example season 3 gives 3 / 11, about 0.27.
    this.SEASONS_FILL.fillAmount = season / 11f;
    for (int index = 0; index < this.SEASONS_OBJ.Length; ++index)
      this.SEASONS_OBJ[index].SetActive(false);
    for (int index = 0; index < 11; ++index)
      this.SEASONS_IMG[index].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
    this.SEASONS_IMG[this.SELECT_SEASON].GetComponent<Image>().color = new Color(0.0f, 1f, 0.0f, 1f);
    // The first season never needs stars.
    if (this.SELECT_SEASON == 0)
      this.SEASONS_OBJ[this.SELECT_SEASON].SetActive(true);
    // The lock overlay is hidden before the star checks, so an unlocked season does not keep the
    // previous season's lock screen.
    this.CLOSEN_SEASON.SetActive(false);
    // Season index n needs at least 20 * n stars, tested as more than 20 * n - 1. Example: index 3
    // (season 4) opens at 60 stars; with 59 it shows 60 in NEED_STARS, shows the overlay and hides
    // all season content.
    if (this.SELECT_SEASON == 1)
    {
      if (PlayerPrefs.GetInt("STARS") > 19)
      {
        this.SEASONS_OBJ[this.SELECT_SEASON].SetActive(true);
      }
      else
      {
        this.NEED_STARS.text = "20";
        this.CLOSEN_SEASON.SetActive(true);
        for (int index = 0; index < this.SEASONS_OBJ.Length; ++index)
          this.SEASONS_OBJ[index].SetActive(false);
      }
    }
    if (this.SELECT_SEASON == 2)
    {
      if (PlayerPrefs.GetInt("STARS") > 39)
      {
        this.SEASONS_OBJ[this.SELECT_SEASON].SetActive(true);
      }
      else
      {
        this.NEED_STARS.text = "40";
        this.CLOSEN_SEASON.SetActive(true);
        for (int index = 0; index < this.SEASONS_OBJ.Length; ++index)
          this.SEASONS_OBJ[index].SetActive(false);
      }
    }
    if (this.SELECT_SEASON == 3)
    {
      if (PlayerPrefs.GetInt("STARS") > 59)
      {
        this.SEASONS_OBJ[this.SELECT_SEASON].SetActive(true);
      }
      else
      {
        this.NEED_STARS.text = "60";
        this.CLOSEN_SEASON.SetActive(true);
        for (int index = 0; index < this.SEASONS_OBJ.Length; ++index)
          this.SEASONS_OBJ[index].SetActive(false);
      }
    }
    if (this.SELECT_SEASON == 4)
    {
      if (PlayerPrefs.GetInt("STARS") > 79)
      {
        this.SEASONS_OBJ[this.SELECT_SEASON].SetActive(true);
      }
      else
      {
        this.NEED_STARS.text = "80";
        this.CLOSEN_SEASON.SetActive(true);
        for (int index = 0; index < this.SEASONS_OBJ.Length; ++index)
          this.SEASONS_OBJ[index].SetActive(false);
      }
    }
    if (this.SELECT_SEASON == 5)
    {
      if (PlayerPrefs.GetInt("STARS") > 99)
      {
        this.SEASONS_OBJ[this.SELECT_SEASON].SetActive(true);
      }
      else
      {
        this.NEED_STARS.text = "100";
        this.CLOSEN_SEASON.SetActive(true);
        for (int index = 0; index < this.SEASONS_OBJ.Length; ++index)
          this.SEASONS_OBJ[index].SetActive(false);
      }
    }
    if (this.SELECT_SEASON == 6)
    {
      if (PlayerPrefs.GetInt("STARS") > 119)
      {
        this.SEASONS_OBJ[this.SELECT_SEASON].SetActive(true);
      }
      else
      {
        this.NEED_STARS.text = "120";
        this.CLOSEN_SEASON.SetActive(true);
        for (int index = 0; index < this.SEASONS_OBJ.Length; ++index)
          this.SEASONS_OBJ[index].SetActive(false);
      }
    }
    if (this.SELECT_SEASON == 7)
    {
      if (PlayerPrefs.GetInt("STARS") > 139)
      {
        this.SEASONS_OBJ[this.SELECT_SEASON].SetActive(true);
      }
      else
      {
        this.NEED_STARS.text = "140";
        this.CLOSEN_SEASON.SetActive(true);
        for (int index = 0; index < this.SEASONS_OBJ.Length; ++index)
          this.SEASONS_OBJ[index].SetActive(false);
      }
    }
    if (this.SELECT_SEASON == 8)
    {
      if (PlayerPrefs.GetInt("STARS") > 159)
      {
        this.SEASONS_OBJ[this.SELECT_SEASON].SetActive(true);
      }
      else
      {
        this.NEED_STARS.text = "160";
        this.CLOSEN_SEASON.SetActive(true);
        for (int index = 0; index < this.SEASONS_OBJ.Length; ++index)
          this.SEASONS_OBJ[index].SetActive(false);
      }
    }
    if (this.SELECT_SEASON == 9)
    {
      if (PlayerPrefs.GetInt("STARS") > 179)
      {
        this.SEASONS_OBJ[this.SELECT_SEASON].SetActive(true);
      }
      else
      {
        this.NEED_STARS.text = "180";
        this.CLOSEN_SEASON.SetActive(true);
        for (int index = 0; index < this.SEASONS_OBJ.Length; ++index)
          this.SEASONS_OBJ[index].SetActive(false);
      }
    }
    if (this.SELECT_SEASON == 10)
    {
      if (PlayerPrefs.GetInt("STARS") > 199)
      {
        this.SEASONS_OBJ[this.SELECT_SEASON].SetActive(true);
      }
      else
      {
        this.NEED_STARS.text = "200";
        this.CLOSEN_SEASON.SetActive(true);
        for (int index = 0; index < this.SEASONS_OBJ.Length; ++index)
          this.SEASONS_OBJ[index].SetActive(false);
      }
    }
    if (this.SELECT_SEASON != 11)
      return;
    if (PlayerPrefs.GetInt("STARS") > 219)
    {
      this.SEASONS_OBJ[this.SELECT_SEASON].SetActive(true);
    }
    else
    {
      this.NEED_STARS.text = "220";
      this.CLOSEN_SEASON.SetActive(true);
      for (int index = 0; index < this.SEASONS_OBJ.Length; ++index)
        this.SEASONS_OBJ[index].SetActive(false);
    }
  }

  /// <summary>
  /// Mirror of NEXT_SEASON that moves backward, wrapping from index 0 to 10, with the same star
  /// rules and display updates.
  /// </summary>
  public void PREV_SEASON()
  {
    AudioSource.PlayClipAtPoint(this.CLICK_ON, Camera.main.transform.position);
    this.RACE_BUTTON_FX.SetActive(false);
    this.RACE_BUTTON.interactable = false;
    this.RACE_BUTTON_IMG.color = new Color(0.0f, 0.0f, 0.0f, 1f);
    this.RACE_BUTTON_TEXT.color = new Color(0.0f, 0.0f, 0.0f, 1f);
    --this.SELECT_SEASON;
    if (this.SELECT_SEASON < 0)
      this.SELECT_SEASON = 10;
    int season = this.SELECT_SEASON + 1;
    if (MENU_MANAGER.LANGUAGE == 0)
      this.SEASONS_TEXT.text = "Сезон " + season;
    else
      this.SEASONS_TEXT.text = "Season " + season;
    // Same fill rule as NEXT_SEASON: season 11 fills the bar fully at 11 / 11.
    this.SEASONS_FILL.fillAmount = season / 11f;
    for (int index = 0; index < 11; ++index)
      this.SEASONS_IMG[index].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
    for (int index = 0; index < this.SEASONS_OBJ.Length; ++index)
      this.SEASONS_OBJ[index].SetActive(false);
    this.SEASONS_IMG[this.SELECT_SEASON].GetComponent<Image>().color = new Color(0.0f, 1f, 0.0f, 1f);
    if (this.SELECT_SEASON == 0)
      this.SEASONS_OBJ[this.SELECT_SEASON].SetActive(true);
    this.CLOSEN_SEASON.SetActive(false);
    if (this.SELECT_SEASON == 1)
    {
      if (PlayerPrefs.GetInt("STARS") > 19)
      {
        this.SEASONS_OBJ[this.SELECT_SEASON].SetActive(true);
      }
      else
      {
        this.NEED_STARS.text = "20";
        this.CLOSEN_SEASON.SetActive(true);
        for (int index = 0; index < this.SEASONS_OBJ.Length; ++index)
          this.SEASONS_OBJ[index].SetActive(false);
      }
    }
    if (this.SELECT_SEASON == 2)
    {
      if (PlayerPrefs.GetInt("STARS") > 39)
      {
        this.SEASONS_OBJ[this.SELECT_SEASON].SetActive(true);
      }
      else
      {
        this.NEED_STARS.text = "40";
        this.CLOSEN_SEASON.SetActive(true);
        for (int index = 0; index < this.SEASONS_OBJ.Length; ++index)
          this.SEASONS_OBJ[index].SetActive(false);
      }
    }
    if (this.SELECT_SEASON == 3)
    {
      if (PlayerPrefs.GetInt("STARS") > 59)
      {
        this.SEASONS_OBJ[this.SELECT_SEASON].SetActive(true);
      }
      else
      {
        this.NEED_STARS.text = "60";
        this.CLOSEN_SEASON.SetActive(true);
        for (int index = 0; index < this.SEASONS_OBJ.Length; ++index)
          this.SEASONS_OBJ[index].SetActive(false);
      }
    }
    if (this.SELECT_SEASON == 4)
    {
      if (PlayerPrefs.GetInt("STARS") > 79)
      {
        this.SEASONS_OBJ[this.SELECT_SEASON].SetActive(true);
      }
      else
      {
        this.NEED_STARS.text = "80";
        this.CLOSEN_SEASON.SetActive(true);
        for (int index = 0; index < this.SEASONS_OBJ.Length; ++index)
          this.SEASONS_OBJ[index].SetActive(false);
      }
    }
    if (this.SELECT_SEASON == 5)
    {
      if (PlayerPrefs.GetInt("STARS") > 99)
      {
        this.SEASONS_OBJ[this.SELECT_SEASON].SetActive(true);
      }
      else
      {
        this.NEED_STARS.text = "100";
        this.CLOSEN_SEASON.SetActive(true);
        for (int index = 0; index < this.SEASONS_OBJ.Length; ++index)
          this.SEASONS_OBJ[index].SetActive(false);
      }
    }
    if (this.SELECT_SEASON == 6)
    {
      if (PlayerPrefs.GetInt("STARS") > 119)
      {
        this.SEASONS_OBJ[this.SELECT_SEASON].SetActive(true);
      }
      else
      {
        this.NEED_STARS.text = "120";
        this.CLOSEN_SEASON.SetActive(true);
        for (int index = 0; index < this.SEASONS_OBJ.Length; ++index)
          this.SEASONS_OBJ[index].SetActive(false);
      }
    }
    if (this.SELECT_SEASON == 7)
    {
      if (PlayerPrefs.GetInt("STARS") > 139)
      {
        this.SEASONS_OBJ[this.SELECT_SEASON].SetActive(true);
      }
      else
      {
        this.NEED_STARS.text = "140";
        this.CLOSEN_SEASON.SetActive(true);
        for (int index = 0; index < this.SEASONS_OBJ.Length; ++index)
          this.SEASONS_OBJ[index].SetActive(false);
      }
    }
    if (this.SELECT_SEASON == 8)
    {
      if (PlayerPrefs.GetInt("STARS") > 159)
      {
        this.SEASONS_OBJ[this.SELECT_SEASON].SetActive(true);
      }
      else
      {
        this.NEED_STARS.text = "160";
        this.CLOSEN_SEASON.SetActive(true);
        for (int index = 0; index < this.SEASONS_OBJ.Length; ++index)
          this.SEASONS_OBJ[index].SetActive(false);
      }
    }
    if (this.SELECT_SEASON == 9)
    {
      if (PlayerPrefs.GetInt("STARS") > 179)
      {
        this.SEASONS_OBJ[this.SELECT_SEASON].SetActive(true);
      }
      else
      {
        this.NEED_STARS.text = "180";
        this.CLOSEN_SEASON.SetActive(true);
        for (int index = 0; index < this.SEASONS_OBJ.Length; ++index)
          this.SEASONS_OBJ[index].SetActive(false);
      }
    }
    if (this.SELECT_SEASON == 10)
    {
      if (PlayerPrefs.GetInt("STARS") > 199)
      {
        this.SEASONS_OBJ[this.SELECT_SEASON].SetActive(true);
      }
      else
      {
        this.NEED_STARS.text = "200";
        this.CLOSEN_SEASON.SetActive(true);
        for (int index = 0; index < this.SEASONS_OBJ.Length; ++index)
          this.SEASONS_OBJ[index].SetActive(false);
      }
    }
    if (this.SELECT_SEASON != 11)
      return;
    if (PlayerPrefs.GetInt("STARS") > 219)
    {
      this.SEASONS_OBJ[this.SELECT_SEASON].SetActive(true);
    }
    else
    {
      this.NEED_STARS.text = "220";
      this.CLOSEN_SEASON.SetActive(true);
      for (int index = 0; index < this.SEASONS_OBJ.Length; ++index)
        this.SEASONS_OBJ[index].SetActive(false);
    }
  }

  /// <summary>
  /// Closes the gift dialog without claiming and shows the gift button again; DAY2 is not written,
  /// so the gift can still be claimed later.
  /// </summary>
  public void CLOSE_GIFT2()
  {
    this.GIFT_UI.SetActive(false);
    AudioSource.PlayClipAtPoint(this.CLICK_OFF, Camera.main.transform.position);
    this.GIFT_.SetActive(true);
  }

  /// <summary>
  /// Claims the daily gift. From 07:00 to 17:59 it queues money through PLAYER_MONEY_ADD for Update
  /// to count; at other hours it adds parts straight to GRAY_DET. Storing today's day of month in
  /// DAY2 makes Start hide the gift button until that number changes.
  /// </summary>
  public void CLOSE_GIFT()
  {
    this.GIFT_UI.SetActive(false);
    AudioSource.PlayClipAtPoint(this.CLICK_OFF, Camera.main.transform.position);
    // The hour is read again here rather than reused from GET_GIFT, so the reward type follows the
    // clock at the moment of claiming.
    if (DateTime.Now.Hour > 6 & DateTime.Now.Hour < 18)
    {
      // Example: level 25 gives 1500 + 25 / 10 = 1502 in integer maths.
      this.add = 1500 + PlayerPrefs.GetInt("LEVEL") / 10;
      RACING_MANAGMENT.PLAYER_MONEY_ADD = this.add;
      Social.ReportProgress("ACHIEVEMENT_ID_DAY_BONUS", 100.0, success => { });
    }
    else
    {
      // Example: level 25 gives 75 gray parts.
      int details = PlayerPrefs.GetInt("LEVEL") + 50;
      PlayerPrefs.SetInt("GRAY_DET", PlayerPrefs.GetInt("GRAY_DET") + details);
      PlayerPrefs.Save();
      Social.ReportProgress("ACHIEVEMENT_ID_NIGHT_BONUS", 100.0, success => { });
    }
    // Starts the counter in Update; for the night branch no money is pending, so Update goes
    // straight to the XP stage.
    this.UPD_PLAYER_DAT = true;
    PlayerPrefs.SetInt("DAY2", DateTime.Now.Day);
    PlayerPrefs.Save();
  }

  /// <summary>
  /// Shows what CLOSE_GIFT will grant, using the same hour test and formulas, without granting
  /// anything.
  /// </summary>
  public void GET_GIFT()
  {
    AudioSource.PlayClipAtPoint(this.CLICK_ON, Camera.main.transform.position);
    this.GIFT_.SetActive(false);
    this.GIFT_UI.SetActive(true);
    if (DateTime.Now.Hour > 6 & DateTime.Now.Hour < 18)
    {
      if (MENU_MANAGER.LANGUAGE == 0)
        this.GIFT_UI_TXT.text = "Дневной бонус";
      else
        this.GIFT_UI_TXT.text = "Daily bonus";
      this.GIFT_UI_MONEY.SetActive(true);
      int money = 1500 + PlayerPrefs.GetInt("LEVEL") / 10;
      this.GIFT_UI_MONEY_TXT.text = "+" + money + " $";
    }
    else
    {
      int details = PlayerPrefs.GetInt("LEVEL") + 50;
      if (MENU_MANAGER.LANGUAGE == 0)
      {
        this.GIFT_UI_DET_TXT.text = "+" + details + " ДЕТ";
        this.GIFT_UI_TXT.text = "Ночной бонус";
      }
      else
      {
        this.GIFT_UI_DET_TXT.text = "+" + details + " DET";
        this.GIFT_UI_TXT.text = "Night bonus";
      }
      this.GIFT_UI_DET.SetActive(true);
    }
  }

  /// <summary>
  /// Applies the saved settings to the engine: master volume, terrain material, quality level,
  /// frame cap, shadows and the post effects on the main camera. GROUND 0 and 1 both use the low
  /// material, and TEXTURES maps inversely onto quality levels (0 gives level 2, 2 gives level 0).
  /// </summary>
  public void APPLY_FX()
  {
    AudioListener.volume = PlayerPrefs.GetFloat("MAIN_VOLUME");
    // Terrain.activeTerrain is null when no terrain is loaded, so the material is set only when
    // one exists.
    if (Terrain.activeTerrain != null)
    {
      if (PlayerPrefs.GetInt("GROUND") == 0)
        Terrain.activeTerrain.materialTemplate = this.LOW_TER;
      if (PlayerPrefs.GetInt("GROUND") == 1)
        Terrain.activeTerrain.materialTemplate = this.LOW_TER;
      if (PlayerPrefs.GetInt("GROUND") == 2)
        Terrain.activeTerrain.materialTemplate = this.HIGH_TER;
    }
    if (PlayerPrefs.GetInt("TEXTURES") == 0)
      QualitySettings.SetQualityLevel(2, false);
    if (PlayerPrefs.GetInt("TEXTURES") == 1)
      QualitySettings.SetQualityLevel(1, false);
    if (PlayerPrefs.GetInt("TEXTURES") == 2)
      QualitySettings.SetQualityLevel(0, false);
    // FPS 1 caps at 60 frames per second; any other value caps at 30.
    if (PlayerPrefs.GetInt("FPS") == 1)
      Application.targetFrameRate = 60;
    else
      Application.targetFrameRate = 30;
    if (PlayerPrefs.GetInt("SHADOW") == 1)
      QualitySettings.shadows = ShadowQuality.HardOnly;
    else
      QualitySettings.shadows = ShadowQuality.Disable;
    // Assumes the main camera has an FxPro component; every effect step below fetches it again.
    if (PlayerPrefs.GetInt("BLOOM_FX") == 1)
    {
      Camera.main.GetComponent<FxPro>().enabled = true;
      Camera.main.GetComponent<FxPro>().BloomEnabled = true;
    }
    else
      Camera.main.GetComponent<FxPro>().BloomEnabled = false;
    if (PlayerPrefs.GetInt("NOISE_FX") == 1)
    {
      Camera.main.GetComponent<FxPro>().enabled = true;
      Camera.main.GetComponent<FxPro>().FilmGrainIntensity = 1f;
      Camera.main.GetComponent<FxPro>().FilmGrainTiling = 6.2f;
    }
    else
      Camera.main.GetComponent<FxPro>().FilmGrainIntensity = 0.0f;
    // Runs after the bloom step, so turning on colour effects switches bloom off even when
    // BLOOM_FX is 1.
    if (PlayerPrefs.GetInt("COLOR_FX") == 1)
    {
      Camera.main.GetComponent<FxPro>().LensDirtIntensity = 1f;
      Camera.main.GetComponent<FxPro>().enabled = true;
      Camera.main.GetComponent<FxPro>().BloomEnabled = false;
      Camera.main.GetComponent<FxPro>().ColorEffectsEnabled = true;
    }
    else
    {
      Camera.main.GetComponent<FxPro>().LensDirtIntensity = 0.0f;
      Camera.main.GetComponent<FxPro>().ColorEffectsEnabled = false;
    }
    // Toggling enabled off and on makes Unity call the component's OnDisable and OnEnable again
    // after the values above have changed.
    if (!Camera.main.GetComponent<FxPro>().enabled)
      return;
    Camera.main.GetComponent<FxPro>().enabled = false;
    Camera.main.GetComponent<FxPro>().enabled = true;
  }

  public void OPEN_ACHIV()
  {
    AudioSource.PlayClipAtPoint(this.CLICK_ON, Camera.main.transform.position);
    Social.ShowAchievementsUI();
  }

  public void OPEN_LEAD()
  {
    AudioSource.PlayClipAtPoint(this.CLICK_ON, Camera.main.transform.position);
    Social.ShowLeaderboardUI();
  }

  /// <summary>
  /// Prepares the menu scene on each load: resets per-scene statics, refills fuel by the clock,
  /// picks the menu or the career screen, runs season checks after returning from a race, writes
  /// first-run defaults, applies settings and starts Play Games sign-in once.
  /// </summary>
  private void Start()
  {
    // A value of -1 is Unity's never-sleep setting, so the screen stays on.
    Screen.sleepTimeout = -1;
    GAME_MANAGMENT.NIGHT = false;
    MENU_MANAGER.FREE_MODE_RIDE = false;
    MENU_MANAGER.POLICE_ = true;
    MENU_MANAGER.EVENTS_ = true;
    this.TUT_1_ = PlayerPrefs.GetInt("TUTORIAL_1");
    Time.timeScale = 1f;
    AudioListener.volume = 1f;
    // Free ride stays disabled and dimmed until CAR_0 is owned.
    if (PlayerPrefs.GetInt("CAR_0") != 1)
    {
      this.FREERIDE_.GetComponent<Button>().interactable = false;
      this.FREERIDE_TEXT.color = new Color(1f, 1f, 1f, 0.5f);
    }
    else
    {
      this.FREERIDE_.GetComponent<Button>().interactable = true;
      this.FREERIDE_TEXT.color = new Color(1f, 1f, 1f, 1f);
    }
    // The gift button is shown when DAY2 differs from today's day of month, with a day or night
    // label by the same 07:00 to 17:59 test used by the claim.
    if (PlayerPrefs.GetInt("DAY2") != DateTime.Now.Day)
    {
      this.GIFT_.SetActive(true);
      if (DateTime.Now.Hour > 6 & DateTime.Now.Hour < 18)
      {
        if (MENU_MANAGER.LANGUAGE == 0)
          this.GIFT_TEXT_.text = "Дневной бонус";
        else
          this.GIFT_TEXT_.text = "Daily bonus";
      }
      else if (MENU_MANAGER.LANGUAGE == 0)
        this.GIFT_TEXT_.text = "Ночной бонус";
      else
        this.GIFT_TEXT_.text = "Night bonus";
    }
    else
      this.GIFT_.SetActive(false);
    // 0.09 is roughly 1 / 11, the fill for season 1.
    this.SEASONS_FILL.fillAmount = 0.09f;
    if (MENU_MANAGER.LANGUAGE == 0)
      this.SEASONS_TEXT.text = "Сезон 1";
    else
      this.SEASONS_TEXT.text = "Season 1";
    this.CLOSEN_SEASON.SetActive(false);
    for (int index = 0; index < this.SEASONS_OBJ.Length; ++index)
      this.SEASONS_OBJ[index].SetActive(false);
    for (int index = 0; index < 11; ++index)
      this.SEASONS_IMG[index].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
    this.SEASONS_IMG[0].GetComponent<Image>().color = new Color(0.0f, 1f, 0.0f, 1f);
    this.SEASONS_OBJ[0].SetActive(true);
    // If rewards are still pending in the static fields when the scene loads, Update is told to
    // count them in.
    if (RACING_MANAGMENT.PLAYER_MONEY_ADD > 0 || RACING_MANAGMENT.PLAYER_XP_ADD > 0f)
      this.UPD_PLAYER_DAT = true;
    this.CANVAS.GetComponent<GraphicRaycaster>().enabled = true;
    this.BENZ_IMG.color = new Color(0.0f, 0.0f, 0.0f, 0.4f);
    this.RACE_BUTTON.interactable = false;
    this.RACE_BUTTON_IMG.color = new Color(0.0f, 0.0f, 0.0f, 1f);
    this.RACE_BUTTON_FX.SetActive(false);
    this.RACE_BUTTON_TEXT.color = new Color(0.0f, 0.0f, 0.0f, 1f);
    int hour = DateTime.Now.Hour;
    int day = DateTime.Now.Day;
    // Regenerates fuel only when the tank is below full. Any change of hour since the last stamp
    // adds 0.5, and any change of day fills the tank. Example: 0.4 left at 14:xx and reopened at
    // 15:xx on the same day gives 0.9; reopened on another day gives 1.0. The new stamps stop the
    // same hour from adding twice.
    if (PlayerPrefs.GetFloat("BENZIN") < 1f)
    {
      if (PlayerPrefs.GetInt("HOUR") != hour)
        PlayerPrefs.SetFloat("BENZIN", PlayerPrefs.GetFloat("BENZIN") + 0.5f);
      if (PlayerPrefs.GetInt("DAY") != day)
        PlayerPrefs.SetFloat("BENZIN", 1f);
      if (PlayerPrefs.GetFloat("BENZIN") > 1f)
        PlayerPrefs.SetFloat("BENZIN", 1f);
      PlayerPrefs.SetInt("DAY", day);
      PlayerPrefs.SetInt("HOUR", hour);
      PlayerPrefs.Save();
    }
    // Under 0.2 a race cannot be paid for (START_RACE needs 0.2), so the tank icon is tinted red.
    if (PlayerPrefs.GetFloat("BENZIN") < 0.2f)
      this.BENZ_IMG.color = new Color(0.5f, 0.0f, 0.0f, 0.4f);
    else
      this.BENZ_IMG.color = new Color(0.0f, 0.0f, 0.0f, 0.4f);
    // Coming back from online play always leads to the main menu and clears the online flag.
    if (MENU_MANAGER.MULTIPLAYER_MODE)
    {
      MENU_MANAGER.IS_GARAGE_RETURN = false;
      MENU_MANAGER.MULTIPLAYER_MODE = false;
    }
    if (!MENU_MANAGER.IS_GARAGE_RETURN)
    {
      this.CARRER_UI.SetActive(false);
      this.MENU_UI.SetActive(true);
      this.CASES_UI.SetActive(false);
      this.BACKGROUND.SetActive(true);
      // Since && binds looser than &, this reads as mobile && (STARS > 5 & TUTORIAL_9 == 0); the
      // rating prompt appears once because TUTORIAL_9 is set at once.
      if (Application.isMobilePlatform && PlayerPrefs.GetInt("STARS") > 5 & PlayerPrefs.GetInt("TUTORIAL_9") == 0)
      {
        PlayerPrefs.SetInt("TUTORIAL_9", 1);
        this.LIKE_GAME_UI.SetActive(true);
        AudioSource.PlayClipAtPoint(this.NOTICE_, Camera.main.transform.position);
      }
    }
    else
    {
      // Career-screen branch, used after a race or a new-game reload. Each season not yet flagged
      // complete has its race slots 0 to 9 counted; on reaching 10 the season-complete panel is
      // shown, SEASON_n is saved and the achievement is reported.
      GAME_MANAGMENT.NIGHT = false;
      if (PlayerPrefs.GetInt("SEASON_0") == 0)
      {
        for (int index = 0; index < 10; ++index)
        {
          if (PlayerPrefs.GetInt("SEASON_0RACE_" + index) == 1)
            ++this.S1_;
          // The test runs on every pass, but the count can only be 10 on the last pass, so the
          // panel and achievement fire once per season.
          if (this.S1_ == 10)
          {
            this.SEASON_COMPLETE.SetActive(true);
            AudioSource.PlayClipAtPoint(this.NOTICE_, Camera.main.transform.position);
            PlayerPrefs.SetInt("SEASON_0", 1);
            PlayerPrefs.Save();
            Social.ReportProgress("ACHIEVEMENT_ID_SEASON_1", 100.0, success => { });
          }
        }
      }
      if (PlayerPrefs.GetInt("SEASON_1") == 0)
      {
        for (int index = 0; index < 10; ++index)
        {
          if (PlayerPrefs.GetInt("SEASON_1RACE_" + index) == 1)
            ++this.S2_;
          if (this.S2_ == 10)
          {
            this.SEASON_COMPLETE.SetActive(true);
            AudioSource.PlayClipAtPoint(this.NOTICE_, Camera.main.transform.position);
            PlayerPrefs.SetInt("SEASON_1", 1);
            PlayerPrefs.Save();
            Social.ReportProgress("ACHIEVEMENT_ID_SEASON_2", 100.0, success => { });
          }
        }
      }
      if (PlayerPrefs.GetInt("SEASON_2") == 0)
      {
        for (int index = 0; index < 10; ++index)
        {
          if (PlayerPrefs.GetInt("SEASON_2RACE_" + index) == 1)
            ++this.S3_;
          if (this.S3_ == 10)
          {
            this.SEASON_COMPLETE.SetActive(true);
            AudioSource.PlayClipAtPoint(this.NOTICE_, Camera.main.transform.position);
            PlayerPrefs.SetInt("SEASON_2", 1);
            PlayerPrefs.Save();
            Social.ReportProgress("ACHIEVEMENT_ID_SEASON_3", 100.0, success => { });
          }
        }
      }
      if (PlayerPrefs.GetInt("SEASON_3") == 0)
      {
        for (int index = 0; index < 10; ++index)
        {
          if (PlayerPrefs.GetInt("SEASON_3RACE_" + index) == 1)
            ++this.S4_;
          if (this.S4_ == 10)
          {
            this.SEASON_COMPLETE.SetActive(true);
            AudioSource.PlayClipAtPoint(this.NOTICE_, Camera.main.transform.position);
            PlayerPrefs.SetInt("SEASON_3", 1);
            PlayerPrefs.Save();
            Social.ReportProgress("ACHIEVEMENT_ID_SEASON_4", 100.0, success => { });
          }
        }
      }
      if (PlayerPrefs.GetInt("SEASON_4") == 0)
      {
        for (int index = 0; index < 10; ++index)
        {
          if (PlayerPrefs.GetInt("SEASON_4RACE_" + index) == 1)
            ++this.S5_;
          if (this.S5_ == 10)
          {
            this.SEASON_COMPLETE.SetActive(true);
            AudioSource.PlayClipAtPoint(this.NOTICE_, Camera.main.transform.position);
            PlayerPrefs.SetInt("SEASON_4", 1);
            PlayerPrefs.Save();
            Social.ReportProgress("ACHIEVEMENT_ID_SEASON_5", 100.0, success => { });
          }
        }
      }
      if (PlayerPrefs.GetInt("SEASON_5") == 0)
      {
        for (int index = 0; index < 10; ++index)
        {
          if (PlayerPrefs.GetInt("SEASON_5RACE_" + index) == 1)
            ++this.S6_;
          if (this.S6_ == 10)
          {
            this.SEASON_COMPLETE.SetActive(true);
            AudioSource.PlayClipAtPoint(this.NOTICE_, Camera.main.transform.position);
            PlayerPrefs.SetInt("SEASON_5", 1);
            PlayerPrefs.Save();
            Social.ReportProgress("ACHIEVEMENT_ID_SEASON_6", 100.0, success => { });
          }
        }
      }
      if (PlayerPrefs.GetInt("SEASON_6") == 0)
      {
        for (int index = 0; index < 10; ++index)
        {
          if (PlayerPrefs.GetInt("SEASON_6RACE_" + index) == 1)
            ++this.S7_;
          if (this.S7_ == 10)
          {
            this.SEASON_COMPLETE.SetActive(true);
            AudioSource.PlayClipAtPoint(this.NOTICE_, Camera.main.transform.position);
            PlayerPrefs.SetInt("SEASON_6", 1);
            PlayerPrefs.Save();
            Social.ReportProgress("ACHIEVEMENT_ID_SEASON_7", 100.0, success => { });
          }
        }
      }
      if (PlayerPrefs.GetInt("SEASON_7") == 0)
      {
        for (int index = 0; index < 10; ++index)
        {
          if (PlayerPrefs.GetInt("SEASON_7RACE_" + index) == 1)
            ++this.S8_;
          if (this.S8_ == 10)
          {
            this.SEASON_COMPLETE.SetActive(true);
            AudioSource.PlayClipAtPoint(this.NOTICE_, Camera.main.transform.position);
            PlayerPrefs.SetInt("SEASON_7", 1);
            PlayerPrefs.Save();
            Social.ReportProgress("ACHIEVEMENT_ID_SEASON_8", 100.0, success => { });
          }
        }
      }
      if (PlayerPrefs.GetInt("SEASON_8") == 0)
      {
        for (int index = 0; index < 10; ++index)
        {
          if (PlayerPrefs.GetInt("SEASON_8RACE_" + index) == 1)
            ++this.S9_;
          if (this.S9_ == 10)
          {
            this.SEASON_COMPLETE.SetActive(true);
            AudioSource.PlayClipAtPoint(this.NOTICE_, Camera.main.transform.position);
            PlayerPrefs.SetInt("SEASON_8", 1);
            PlayerPrefs.Save();
            Social.ReportProgress("ACHIEVEMENT_ID_SEASON_9", 100.0, success => { });
          }
        }
      }
      if (PlayerPrefs.GetInt("SEASON_9") == 0)
      {
        for (int index = 0; index < 10; ++index)
        {
          if (PlayerPrefs.GetInt("SEASON_9RACE_" + index) == 1)
            ++this.S10_;
          if (this.S10_ == 10)
          {
            this.SEASON_COMPLETE.SetActive(true);
            AudioSource.PlayClipAtPoint(this.NOTICE_, Camera.main.transform.position);
            PlayerPrefs.SetInt("SEASON_9", 1);
            PlayerPrefs.Save();
            Social.ReportProgress("ACHIEVEMENT_ID_SEASON_10", 100.0, success => { });
          }
        }
      }
      if (PlayerPrefs.GetInt("SEASON_10") == 0)
      {
        for (int index = 0; index < 10; ++index)
        {
          if (PlayerPrefs.GetInt("SEASON_10RACE_" + index) == 1)
            ++this.S11_;
          if (this.S11_ == 10)
          {
            this.SEASON_COMPLETE.SetActive(true);
            AudioSource.PlayClipAtPoint(this.NOTICE_, Camera.main.transform.position);
            PlayerPrefs.SetInt("SEASON_10", 1);
            PlayerPrefs.Save();
            Social.ReportProgress("ACHIEVEMENT_ID_SEASON_11", 100.0, success => { });
          }
        }
      }
      // The third tutorial is offered after any of the first five races of season 1, until
      // CLOSE_TUT_3 saves TUTORIAL_6.
      if (PlayerPrefs.GetInt("SEASON_0RACE_0") == 1 || PlayerPrefs.GetInt("SEASON_0RACE_1") == 1 || (PlayerPrefs.GetInt("SEASON_0RACE_2") == 1 || PlayerPrefs.GetInt("SEASON_0RACE_3") == 1) || PlayerPrefs.GetInt("SEASON_0RACE_4") == 1)
      {
        if (PlayerPrefs.GetInt("TUTORIAL_6") == 0)
        {
          this.TUT_3.SetActive(true);
          AudioSource.PlayClipAtPoint(this.NOTICE_, Camera.main.transform.position);
          this.TUT_3D.SetActive(true);
        }
      }
      // Because && binds looser than &, this is the first nine flags together && (SEASON_9,
      // SEASON_10 and SEASONS_COMPLETE == 0), which still requires all eleven seasons done. The
      // panel repeats until CLOSE_COMPLETE stores SEASONS_COMPLETE.
      if (PlayerPrefs.GetInt("SEASON_0") == 1 & PlayerPrefs.GetInt("SEASON_1") == 1 & PlayerPrefs.GetInt("SEASON_2") == 1 & PlayerPrefs.GetInt("SEASON_3") == 1 & PlayerPrefs.GetInt("SEASON_4") == 1 & PlayerPrefs.GetInt("SEASON_5") == 1 & PlayerPrefs.GetInt("SEASON_6") == 1 & PlayerPrefs.GetInt("SEASON_7") == 1 & PlayerPrefs.GetInt("SEASON_8") == 1 && PlayerPrefs.GetInt("SEASON_9") == 1 & PlayerPrefs.GetInt("SEASON_10") == 1 & PlayerPrefs.GetInt("SEASONS_COMPLETE") == 0)
      {
        this.GAME_COMPLETE.SetActive(true);
        PlayerPrefs.Save();
      }
      // TUTORIAL_7 == 1 is not set in this class; writing 2 here makes TUT_4 show once, and never
      // while TUT_3 is already open.
      if (PlayerPrefs.GetInt("TUTORIAL_7") == 1 && !this.TUT_3.activeInHierarchy && PlayerPrefs.GetInt("TUTORIAL_1") == 1)
      {
        this.TUT_4.SetActive(true);
        AudioSource.PlayClipAtPoint(this.NOTICE_, Camera.main.transform.position);
        this.TUT_3D.SetActive(true);
        PlayerPrefs.SetInt("TUTORIAL_7", 2);
        PlayerPrefs.Save();
      }
      // Loads the cached player values and fills in the career screen like CARRER_UPDATE does, but
      // without resetting the season browser or starting the first tutorial.
      this.PLAYER_MONEY_ = PlayerPrefs.GetInt("MONEY");
      this.PLAYER_XP_ = PlayerPrefs.GetFloat("XP_LEVEL");
      this.PLAYER_LEVEL_ = PlayerPrefs.GetInt("LEVEL");
      this.STARS_.text = string.Empty + PlayerPrefs.GetInt("STARS");
      this.PLAYER_MONEY.text = string.Empty + this.PLAYER_MONEY_ + " $";
      this.PLAYER_XP_LEVEL.fillAmount = this.PLAYER_XP_;
      if (MENU_MANAGER.LANGUAGE == 0)
        this.PLAYER_LEVEL.text = string.Empty + this.PLAYER_LEVEL_ + " Уровень";
      else
        this.PLAYER_LEVEL.text = string.Empty + this.PLAYER_LEVEL_ + " Level";
      this.BENZIN_FILL = PlayerPrefs.GetFloat("BENZIN");
      this.BENZIN_FILL_IMG.fillAmount = this.BENZIN_FILL;
      this.BACKGROUND.SetActive(false);
      this.FREE_UI.SetActive(false);
      MENU_MANAGER.FREE_MODE_RIDE = false;
      this.CARRER_UI.SetActive(true);
      this.MENU_UI.SetActive(false);
      // TUT_2 keeps appearing on career returns until CLOSE_TUT_2 saves TUTORIAL_5.
      if (PlayerPrefs.GetInt("TUTORIAL_5") == 0)
      {
        this.TUT_2.SetActive(true);
        AudioSource.PlayClipAtPoint(this.NOTICE_, Camera.main.transform.position);
        this.TUT_3D.SetActive(true);
      }
    }
    // First run: a missing SCREEN key reads as 0. Default progress and settings are written and
    // SCREEN is set to 1 so this happens once. It runs after the branch above, so on the very
    // first launch those choices were made with missing keys read as zero. The LANGUAGE key is set
    // to 1 here, but the static LANGUAGE field is not changed.
    if (PlayerPrefs.GetInt("SCREEN") == 0)
    {
      int currentHour = DateTime.Now.Hour;
      PlayerPrefs.SetInt("HOUR", currentHour);
      int currentDay = DateTime.Now.Day;
      PlayerPrefs.SetInt("DAY", currentDay);
      PlayerPrefs.SetInt("STARS", 0);
      PlayerPrefs.SetInt("MONEY", 0);
      PlayerPrefs.SetInt("LEVEL", 0);
      PlayerPrefs.SetFloat("XP_LEVEL", 0.0f);
      PlayerPrefs.SetFloat("BENZIN", 1f);
      PlayerPrefs.SetInt("FREE_CASES", 0);
      PlayerPrefs.SetInt("GRAY_DET", 0);
      PlayerPrefs.SetInt("SILVER_DET", 0);
      PlayerPrefs.SetInt("GOLD_DET", 0);
      PlayerPrefs.SetInt("TUTORIAL_1", 0);
      PlayerPrefs.SetInt("TUTORIAL_2", 0);
      PlayerPrefs.SetInt("TUTORIAL_3", 0);
      PlayerPrefs.SetInt("TUTORIAL_4", 0);
      PlayerPrefs.SetInt("TUTORIAL_5", 0);
      PlayerPrefs.SetInt("TUTORIAL_6", 0);
      PlayerPrefs.SetInt("TUTORIAL_7", 0);
      PlayerPrefs.SetInt("TUTORIAL_8", 0);
      PlayerPrefs.SetInt("TUTORIAL_9", 0);
      for (int index = 0; index < 20; ++index)
        PlayerPrefs.SetInt("CAR_" + index, 0);
      for (int index = 0; index < 46; ++index)
        PlayerPrefs.SetInt("RADAR_SPEED" + index + "HIGH", 0);
      for (int index = 0; index < 46; ++index)
        PlayerPrefs.SetInt("RADAR_SPEED" + index + "MED", 0);
      for (int index = 0; index < 46; ++index)
        PlayerPrefs.SetInt("RADAR_SPEED" + index + "SMALL", 0);
      PlayerPrefs.SetInt("CAR_DATA_", 0);
      // The native size is stored once, so the SetResolution call below always scales from it and
      // not from a size that was already scaled.
      PlayerPrefs.SetInt("SCR_WIDTH", Screen.width);
      PlayerPrefs.SetInt("SCR_HEIGHT", Screen.height);
      PlayerPrefs.SetInt("SCREEN_RESOLUTION", 80);
      PlayerPrefs.SetInt("SCREEN", 1);
      PlayerPrefs.SetInt("AI", 0);
      PlayerPrefs.SetInt("POLITIC", 0);
      PlayerPrefs.SetInt("BLOOM_FX", 0);
      PlayerPrefs.SetInt("NOISE_FX", 0);
      PlayerPrefs.SetInt("COLOR_FX", 0);
      PlayerPrefs.SetInt("FPS", 1);
      PlayerPrefs.SetInt("TEXTURES", 2);
      PlayerPrefs.SetInt("GROUND", 1);
      PlayerPrefs.SetInt("DISTANCE", 1);
      PlayerPrefs.SetInt("FILTER", 1);
      PlayerPrefs.SetInt("GRASS", 1);
      PlayerPrefs.SetInt("SHADOW", 1);
      PlayerPrefs.SetInt("TRAIL", 1);
      PlayerPrefs.SetInt("TRAFFIC", 1);
      PlayerPrefs.SetInt("CAMERA", 1);
      PlayerPrefs.SetFloat("MAIN_VOLUME", 1f);
      PlayerPrefs.SetFloat("MP3_VOLUME", 0.5f);
      PlayerPrefs.SetFloat("RADIO_VOLUME", 0.5f);
      PlayerPrefs.SetInt("FAV_GENRE", 0);
      PlayerPrefs.SetInt("MUSIC_IN_RACE", 1);
      PlayerPrefs.SetInt("RADIO_CACHE", 2048);
      PlayerPrefs.SetInt("CONTROL", 0);
      PlayerPrefs.SetFloat("ACS_SENS", 0.5f);
      PlayerPrefs.SetInt("LANGUAGE", 1);
      PlayerPrefs.SetInt("HELPER", 1);
      PlayerPrefs.SetInt("CAM_DIST", 0);
      PlayerPrefs.SetInt("SEASONS_COMPLETE", 0);
      PlayerPrefs.SetInt("DRIFT_REC", 0);
      PlayerPrefs.SetInt("AIR_REC", 0);
      PlayerPrefs.SetInt("SPEED_REC", 0);
      PlayerPrefs.Save();
    }
    // NEW_GAME is set by ACCEPT_NEW_GAME; until then Continue stays disabled at 0.3 alpha.
    if (PlayerPrefs.GetInt("NEW_GAME", 0) == 1)
    {
      this.CONTINUE_BUTTON.interactable = true;
      this.CONTINUE_TEXT.color = new Color(1f, 1f, 1f, 1f);
    }
    else
    {
      this.CONTINUE_BUTTON.interactable = false;
      this.CONTINUE_TEXT.color = new Color(1f, 1f, 1f, 0.3f);
    }
    // Percentage scaling with the multiply done before the integer divide: 1920 x 1080 at 80 gives
    // 1536 x 864, full screen.
    Screen.SetResolution(PlayerPrefs.GetInt("SCR_WIDTH") * PlayerPrefs.GetInt("SCREEN_RESOLUTION") / 100, PlayerPrefs.GetInt("SCR_HEIGHT") * PlayerPrefs.GetInt("SCREEN_RESOLUTION") / 100, true);
    // The policy panel is shown over the main menu until CLOSE_POLITIC sets POLITIC to 1.
    if (this.MENU_UI.activeInHierarchy && PlayerPrefs.GetInt("POLITIC") == 0)
      this.POLITIC.SetActive(true);
    // Runs after the first-run defaults, so a fresh install starts with those settings.
    this.APPLY_FX();
    // One free case per new day of month, tracked by DAY3; FR stops a second grant if this scene
    // loads again in the same session.
    if (!MENU_MANAGER.FR && PlayerPrefs.GetInt("DAY3") != DateTime.Now.Day)
    {
      PlayerPrefs.SetInt("FREE_CASES", PlayerPrefs.GetInt("FREE_CASES") + 1);
      PlayerPrefs.Save();
      PlayerPrefs.SetInt("DAY3", DateTime.Now.Day);
      MENU_MANAGER.FR = true;
    }
    // Online play stays disabled until sign-in succeeds. The client is built with an invitation
    // delegate so incoming invites reach OnInvitationReceived, and GOOGLE_ENTER3 keeps the build
    // and activation to one attempt per process.
    if (!MENU_MANAGER.GOOGLE_ENTER)
    {
      this.GPG_DISABLE.SetActive(true);
      this.GPG_ENABLE.SetActive(false);
      this.ONLINE_BUTTON.interactable = false;
      this.ONLINE_TXT.color = new Color(1f, 1f, 1f, 0.5f);
      if (!MENU_MANAGER.GOOGLE_ENTER3)
      {
        PlayGamesClientConfiguration clientConfiguration = new PlayGamesClientConfiguration.Builder().WithInvitationDelegate(this.OnInvitationReceived).Build();
        PlayGamesPlatform.InitializeInstance(clientConfiguration);
        PlayGamesPlatform.DebugLogEnabled = false;
        PlayGamesPlatform.Activate();
        // The callback runs when authentication finishes; on failure the disabled state stays and
        // the player can retry through CONNECT.
        Social.localUser.Authenticate(success =>
        {
          if (!success)
            return;
          this.GPG_ENABLE.SetActive(true);
          this.GPG_DISABLE.SetActive(false);
          this.ONLINE_BUTTON.interactable = true;
          this.ONLINE_TXT.color = new Color(1f, 1f, 1f, 1f);
          MENU_MANAGER.GOOGLE_ENTER = true;
        });
        MENU_MANAGER.GOOGLE_ENTER3 = true;
      }
    }
    else
    {
      this.GPG_ENABLE.SetActive(true);
      this.GPG_DISABLE.SetActive(false);
    }
  }

  /// <summary>
  /// Passes the invite to MULTIPLAYER through static fields: a flag that one arrived and the
  /// inviter's display name. The invitation object and shouldAutoAccept are not kept here.
  /// </summary>
  public void OnInvitationReceived(Invitation invitation, bool shouldAutoAccept)
  {
    MULTIPLAYER.INCOME_ = true;
    MULTIPLAYER.NAME_INCOME = invitation.Inviter.DisplayName;
  }

  /// <summary>
  /// Manual sign-in retry: activates the platform and, on success, shows the same signed-in state
  /// as the callback in Start.
  /// </summary>
  public void CONNECT()
  {
    PlayGamesPlatform.Activate();
    Social.localUser.Authenticate(success =>
    {
      if (!success)
        return;
      MENU_MANAGER.GOOGLE_ENTER = true;
      this.GPG_ENABLE.SetActive(true);
      this.GPG_DISABLE.SetActive(false);
      this.ONLINE_BUTTON.interactable = true;
      this.ONLINE_TXT.color = new Color(1f, 1f, 1f, 1f);
    });
  }

  /// <summary>
  /// Storing SEASONS_COMPLETE stops Start from showing the game-complete panel again.
  /// </summary>
  public void CLOSE_COMPLETE()
  {
    PlayerPrefs.SetInt("SEASONS_COMPLETE", 1);
    PlayerPrefs.Save();
    this.GAME_COMPLETE.SetActive(false);
  }

  /// <summary>
  /// Picks the season reward from the S counters filled in Start: 10000, 30000, 50000, 70000,
  /// 90000, 120000, 150000, 200000, 300000, 400000 and 500000 for seasons 1 to 11. Later checks
  /// overwrite earlier ones, so when several seasons finished in one load, the highest one's amount
  /// is used.
  /// </summary>
  public void COMPLETE_SEASON()
  {
    AudioSource.PlayClipAtPoint(this.CLICK_ON, Camera.main.transform.position);
    if (this.S1_ == 10)
    {
      this.season_money = 10000;
      this.SEASON_COMPLETE_MONEY.text = "+" + this.season_money + "$";
    }
    if (this.S2_ == 10)
    {
      this.season_money = 30000;
      this.SEASON_COMPLETE_MONEY.text = "+" + this.season_money + "$";
    }
    if (this.S3_ == 10)
    {
      this.season_money = 50000;
      this.SEASON_COMPLETE_MONEY.text = "+" + this.season_money + "$";
    }
    if (this.S4_ == 10)
    {
      this.season_money = 70000;
      this.SEASON_COMPLETE_MONEY.text = "+" + this.season_money + "$";
    }
    if (this.S5_ == 10)
    {
      this.season_money = 90000;
      this.SEASON_COMPLETE_MONEY.text = "+" + this.season_money + "$";
    }
    if (this.S6_ == 10)
    {
      this.season_money = 120000;
      this.SEASON_COMPLETE_MONEY.text = "+" + this.season_money + "$";
    }
    if (this.S7_ == 10)
    {
      this.season_money = 150000;
      this.SEASON_COMPLETE_MONEY.text = "+" + this.season_money + "$";
    }
    if (this.S8_ == 10)
    {
      this.season_money = 200000;
      this.SEASON_COMPLETE_MONEY.text = "+" + this.season_money + "$";
    }
    if (this.S9_ == 10)
    {
      this.season_money = 300000;
      this.SEASON_COMPLETE_MONEY.text = "+" + this.season_money + "$";
    }
    if (this.S10_ == 10)
    {
      this.season_money = 400000;
      this.SEASON_COMPLETE_MONEY.text = "+" + this.season_money + "$";
    }
    if (this.S11_ == 10)
    {
      this.season_money = 500000;
      this.SEASON_COMPLETE_MONEY.text = "+" + this.season_money + "$";
    }
    this.SEASON_COMPLETE.SetActive(false);
    this.SEASON_COMPLETE_GET.SetActive(true);
  }

  /// <summary>
  /// Adds the season reward to the pending money with +=, so amounts already waiting are kept, then
  /// starts the counter in Update.
  /// </summary>
  public void GET_COMPLETE_SEASON()
  {
    AudioSource.PlayClipAtPoint(this.CLICK_ON, Camera.main.transform.position);
    this.SEASON_COMPLETE_GET.SetActive(false);
    RACING_MANAGMENT.PLAYER_MONEY_ADD += this.season_money;
    this.UPD_PLAYER_DAT = true;
  }

  /// <summary>
  /// Closing the policy panel for the first time opens the main tutorial; after that POLITIC is 1
  /// and only the panel closes.
  /// </summary>
  public void CLOSE_POLITIC()
  {
    AudioSource.PlayClipAtPoint(this.CLICK_OFF, Camera.main.transform.position);
    if (PlayerPrefs.GetInt("POLITIC") == 0)
      this.MAIN_TUT.SetActive(true);
    this.POLITIC.SetActive(false);
    PlayerPrefs.SetInt("POLITIC", 1);
    PlayerPrefs.Save();
  }

  public void CLOSE_MAIN_TUT()
  {
    AudioSource.PlayClipAtPoint(this.CLICK_OFF, Camera.main.transform.position);
    this.MAIN_TUT.SetActive(false);
  }

  /// <summary>
  /// Starts the refill without charging money: the canvas audio plays and Update raises the bar,
  /// saving a full tank when it passes 0.98.
  /// </summary>
  public void BENZ_FOR_ADS()
  {
    AudioSource.PlayClipAtPoint(this.CLICK_ON, Camera.main.transform.position);
    this.CANVAS.GetComponent<AudioSource>().enabled = true;
    this.CANVAS.GetComponent<AudioSource>().Play();
    this.NEED_BENZ_UI.SetActive(false);
    this.ADD_BENZ = true;
  }

  /// <summary>
  /// Buys a full tank for 500 times LEVEL, or 500 at level 0; for example level 7 costs 3500. The
  /// check uses the cached PLAYER_MONEY_ and returns without feedback when it is short; the price
  /// is then taken from stored MONEY and the refill starts as in BENZ_FOR_ADS.
  /// </summary>
  public void BENZ_FOR_MONEY()
  {
    AudioSource.PlayClipAtPoint(this.CLICK_ON, Camera.main.transform.position);
    if (this.PLAYER_MONEY_ < (PlayerPrefs.GetInt("LEVEL") != 0 ? PlayerPrefs.GetInt("LEVEL") * 500 : 500))
      return;
    this.CANVAS.GetComponent<AudioSource>().enabled = true;
    this.CANVAS.GetComponent<AudioSource>().Play();
    int money = PlayerPrefs.GetInt("MONEY");
    PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("LEVEL") != 0 ? money - PlayerPrefs.GetInt("LEVEL") * 500 : money - 500);
    this.PLAYER_MONEY_ = PlayerPrefs.GetInt("MONEY");
    this.PLAYER_MONEY.text = string.Empty + PlayerPrefs.GetInt("MONEY") + " $";
    this.NEED_BENZ_UI.SetActive(false);
    this.ADD_BENZ = true;
    PlayerPrefs.Save();
  }

  public void CLOSE_BENZ_UI()
  {
    AudioSource.PlayClipAtPoint(this.CLICK_OFF, Camera.main.transform.position);
    this.NEED_BENZ_UI.SetActive(false);
  }

  public void CLOSE_NEEDCAR_UI()
  {
    AudioSource.PlayClipAtPoint(this.CLICK_OFF, Camera.main.transform.position);
    this.NEED_CAR_UI.SetActive(false);
  }

  private void OPEN_NEEDCAR_UI()
  {
    AudioSource.PlayClipAtPoint(this.NOTICE_, Camera.main.transform.position);
    this.NEED_CAR_UI.SetActive(true);
  }

  /// <summary>
  /// Enables the race button only if the car the chosen race needs, RACE_PREFAB.NEED_CAR as an
  /// index into the CAR_n flags, is owned. Otherwise it fills in that car's name and class for
  /// indices 0 to 18 and opens the need-car dialog with its notice sound.
  /// </summary>
  public void SELECT_RACE()
  {
    if (PlayerPrefs.GetInt("CAR_" + RACE_PREFAB.NEED_CAR) == 1)
    {
      AudioSource.PlayClipAtPoint(this.CLICK_ON, Camera.main.transform.position);
      this.RACE_BUTTON_FX.SetActive(true);
      this.RACE_BUTTON.interactable = true;
      this.RACE_BUTTON_IMG.color = new Color(0.0f, 1f, 0.0f, 1f);
      this.RACE_BUTTON_TEXT.color = new Color(0.0f, 1f, 0.0f, 1f);
    }
    else
    {
      this.RACE_BUTTON_FX.SetActive(false);
      this.RACE_BUTTON.interactable = false;
      this.RACE_BUTTON_IMG.color = new Color(0.0f, 0.0f, 0.0f, 1f);
      this.RACE_BUTTON_TEXT.color = new Color(0.0f, 0.0f, 0.0f, 1f);
      if (RACE_PREFAB.NEED_CAR == 0)
      {
        this.NEED_CAR_NAME.text = "ADPMINI Z";
        this.NEED_CAR_CLASS.text = "CLASS D";
      }
      if (RACE_PREFAB.NEED_CAR == 1)
      {
        this.NEED_CAR_NAME.text = "PETITE XS";
        this.NEED_CAR_CLASS.text = "CLASS D";
      }
      if (RACE_PREFAB.NEED_CAR == 2)
      {
        this.NEED_CAR_NAME.text = "SPEAR 850 Z";
        this.NEED_CAR_CLASS.text = "CLASS D";
      }
      if (RACE_PREFAB.NEED_CAR == 3)
      {
        this.NEED_CAR_NAME.text = "SUNSTORM XL";
        this.NEED_CAR_CLASS.text = "CLASS D";
      }
      if (RACE_PREFAB.NEED_CAR == 4)
      {
        this.NEED_CAR_NAME.text = "SUNNY LX";
        this.NEED_CAR_CLASS.text = "CLASS D";
      }
      if (RACE_PREFAB.NEED_CAR == 5)
      {
        this.NEED_CAR_NAME.text = "VICE SPD 1000";
        this.NEED_CAR_CLASS.text = "CLASS C";
      }
      if (RACE_PREFAB.NEED_CAR == 6)
      {
        this.NEED_CAR_NAME.text = "GTBLAZE X";
        this.NEED_CAR_CLASS.text = "CLASS C";
      }
      if (RACE_PREFAB.NEED_CAR == 7)
      {
        this.NEED_CAR_NAME.text = "MEISTER Z750";
        this.NEED_CAR_CLASS.text = "CLASS C";
      }
      if (RACE_PREFAB.NEED_CAR == 8)
      {
        this.NEED_CAR_NAME.text = "TSUNAMIM 800";
        this.NEED_CAR_CLASS.text = "CLASS C";
      }
      if (RACE_PREFAB.NEED_CAR == 9)
      {
        this.NEED_CAR_NAME.text = "THUNDER GT 2000";
        this.NEED_CAR_CLASS.text = "CLASS B";
      }
      if (RACE_PREFAB.NEED_CAR == 10)
      {
        this.NEED_CAR_NAME.text = "BISON MONSTER";
        this.NEED_CAR_CLASS.text = "CLASS B";
      }
      if (RACE_PREFAB.NEED_CAR == 11)
      {
        this.NEED_CAR_NAME.text = "RHINOZ";
        this.NEED_CAR_CLASS.text = "CLASS B";
      }
      if (RACE_PREFAB.NEED_CAR == 12)
      {
        this.NEED_CAR_NAME.text = "JUGGERNAUT X500";
        this.NEED_CAR_CLASS.text = "CLASS B";
      }
      if (RACE_PREFAB.NEED_CAR == 13)
      {
        this.NEED_CAR_NAME.text = "VULCAN MX";
        this.NEED_CAR_CLASS.text = "CLASS A";
      }
      if (RACE_PREFAB.NEED_CAR == 14)
      {
        this.NEED_CAR_NAME.text = "ECLIPSE GT";
        this.NEED_CAR_CLASS.text = "CLASS A";
      }
      if (RACE_PREFAB.NEED_CAR == 15)
      {
        this.NEED_CAR_NAME.text = "BULLET 350Z";
        this.NEED_CAR_CLASS.text = "CLASS A";
      }
      if (RACE_PREFAB.NEED_CAR == 16)
      {
        this.NEED_CAR_NAME.text = "BOCAE XTREME Z";
        this.NEED_CAR_CLASS.text = "CLASS A";
      }
      if (RACE_PREFAB.NEED_CAR == 17)
      {
        this.NEED_CAR_NAME.text = "FORZA Z 800";
        this.NEED_CAR_CLASS.text = "CLASS A";
      }
      if (RACE_PREFAB.NEED_CAR == 18)
      {
        this.NEED_CAR_NAME.text = "R18 EXTREME";
        this.NEED_CAR_CLASS.text = "CLASS A";
      }
      this.OPEN_NEEDCAR_UI();
    }
  }

  /// <summary>
  /// Disables the race button so it cannot be pressed twice, yields one frame, saves PlayerPrefs
  /// and loads scene index 1.
  /// </summary>
  private IEnumerator BENZ_()
  {
    this.RACE_BUTTON_FX.SetActive(false);
    this.RACE_BUTTON.interactable = false;
    this.RACE_BUTTON_IMG.color = new Color(0.0f, 0.0f, 0.0f, 1f);
    this.RACE_BUTTON_TEXT.color = new Color(0.0f, 0.0f, 0.0f, 1f);
    yield return new WaitForSeconds(0.0f);
    PlayerPrefs.Save();
    Application.LoadLevel(1);
  }

  /// <summary>
  /// A race costs 0.2 of the tank, so a full tank covers five races. Input on the canvas is
  /// switched off until the scene changes, and the old level is kept so Update can animate the
  /// drain.
  /// </summary>
  public void START_RACE()
  {
    if (PlayerPrefs.GetFloat("BENZIN") >= 0.2f)
    {
      this.CANVAS.GetComponent<GraphicRaycaster>().enabled = false;
      this.BENZIN_FILL_OLD = PlayerPrefs.GetFloat("BENZIN");
      PlayerPrefs.SetFloat("BENZIN", PlayerPrefs.GetFloat("BENZIN") - 0.2f);
      this.BENZIN_FILL = PlayerPrefs.GetFloat("BENZIN");
      this.BENZ_IMG.color = new Color(1f, 0.0f, 0.0f, 0.4f);
      PlayerPrefs.Save();
      // Replaying a race that is already finished cuts its rewards in the RACE_PREFAB statics
      // before loading: money and parts to a fifth, XP to half, for example 1000 money becomes
      // 200.
      if (PlayerPrefs.GetInt("SEASON_" + RACE_PREFAB.SEASON + "RACE_" + RACE_PREFAB.ID_) == 1)
      {
        RACE_PREFAB.MONEY_ /= 5;
        RACE_PREFAB.DET_ /= 5;
        RACE_PREFAB.XP_ /= 2f;
      }
      this.StartCoroutine(this.BENZ_());
    }
    else
    {
      this.NEED_BENZ_UI.SetActive(true);
      if (PlayerPrefs.GetInt("LEVEL") == 0)
      {
        if (MENU_MANAGER.LANGUAGE == 0)
          this.BENZ_TEXT_.text = "ПОЛНЫЙ БАК - 500$";
        else
          this.BENZ_TEXT_.text = "FULL TANK - 500$";
      }
      else
      {
        int price = PlayerPrefs.GetInt("LEVEL") * 500;
        if (MENU_MANAGER.LANGUAGE == 0)
          this.BENZ_TEXT_.text = "ПОЛНЫЙ БАК - " + price + "$";
        else
          this.BENZ_TEXT_.text = "FULL TANK - " + price + "$";
      }
      AudioSource.PlayClipAtPoint(this.NOTICE_, Camera.main.transform.position);
      this.RACE_BUTTON_FX.SetActive(false);
      this.RACE_BUTTON.interactable = false;
      this.RACE_BUTTON_IMG.color = new Color(0.0f, 0.0f, 0.0f, 1f);
      this.RACE_BUTTON_TEXT.color = new Color(0.0f, 0.0f, 0.0f, 1f);
    }
  }

  public void EVENT_BUT()
  {
    AudioSource.PlayClipAtPoint(this.CLICK_ON, Camera.main.transform.position);
    MENU_MANAGER.EVENTS_ = !MENU_MANAGER.EVENTS_;
  }

  public void POLICE_BUT()
  {
    AudioSource.PlayClipAtPoint(this.CLICK_ON, Camera.main.transform.position);
    MENU_MANAGER.POLICE_ = !MENU_MANAGER.POLICE_;
  }

  public void OPEN_URL(string URL)
  {
    Application.OpenURL(URL);
  }

  /// <summary>
  /// Each frame: keeps the free-ride buttons in step with the toggles and choices, counts pending
  /// money and then XP into the display, runs the level-up flash, and animates fuel drain and
  /// refill.
  /// </summary>
  private void Update()
  {
    if (this.FREE_UI.activeInHierarchy)
    {
      if (MENU_MANAGER.EVENTS_)
      {
        this.FREE_EVENTS.GetComponent<Image>().color = new Color(0.0f, 1f, 0.0f, 1f);
        this.FREE_EVENTS_TXT.color = new Color(1f, 1f, 1f, 1f);
      }
      else
      {
        this.FREE_EVENTS.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
        this.FREE_EVENTS_TXT.color = new Color(1f, 1f, 1f, 0.5f);
      }
      if (MENU_MANAGER.POLICE_)
      {
        this.FREE_POLICE.GetComponent<Image>().color = new Color(0.0f, 1f, 0.0f, 1f);
        this.FREE_POLICE_TXT.color = new Color(1f, 1f, 1f, 1f);
      }
      else
      {
        this.FREE_POLICE.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
        this.FREE_POLICE_TXT.color = new Color(1f, 1f, 1f, 0.5f);
      }
      // Start is allowed only once a time of day, a weather and a location are chosen; the SEL_LOC
      // handlers set 3, 4 or 5, and OPEN_FREERIDE resets the location to 0.
      if (this.free_day_time > 0 & this.free_weather > 0 && RACE_PREFAB.LOCATION_SELECT > 2)
      {
        this.FREERACE_BUTTON_FX.SetActive(true);
        this.FREERACE_BUTTON.interactable = true;
        this.FREERACE_BUTTON_IMG.color = new Color(0.0f, 1f, 0.0f, 1f);
        this.FREERACE_BUTTON_TEXT.color = new Color(0.0f, 1f, 0.0f, 1f);
      }
      else
      {
        this.FREERACE_BUTTON_FX.SetActive(false);
        this.FREERACE_BUTTON.interactable = false;
        this.FREERACE_BUTTON_IMG.color = new Color(0.0f, 0.0f, 0.0f, 1f);
        this.FREERACE_BUTTON_TEXT.color = new Color(0.0f, 0.0f, 0.0f, 1f);
      }
    }
    // Counting runs only while the career panel is visible, so rewards queued elsewhere wait until
    // that panel is shown. Canvas input is off while money is counted.
    if (this.UPD_PLAYER_DAT && this.CARRER_UI.activeInHierarchy)
    {
      if (RACING_MANAGMENT.PLAYER_MONEY_ADD > 0)
      {
        this.CANVAS.GetComponent<GraphicRaycaster>().enabled = false;
        this.money_timer_ += Time.deltaTime * 500f;
        this.PLAYER_MONEY.GetComponent<Text>().color = new Color(0.0f, 1f, 0.0f, 1f);
        this.MONEY_ADD_SND.SetActive(true);
        // The step size follows the amount left: over 5000 moves 100, 1000 to 5000 moves 20, and
        // under 1000 moves 10 until 10 or less is left, then 1. Example: 25 pending goes 15, 5, 4,
        // 3, 2, 1, 0.
        if (this.money_timer_ > 1f)
        {
          if (RACING_MANAGMENT.PLAYER_MONEY_ADD > 5000)
          {
            if (RACING_MANAGMENT.PLAYER_MONEY_ADD > 10)
            {
              RACING_MANAGMENT.PLAYER_MONEY_ADD -= 100;
              this.PLAYER_MONEY_ = this.PLAYER_MONEY_ + 100;
            }
          }
          else if (RACING_MANAGMENT.PLAYER_MONEY_ADD < 1000)
          {
            if (RACING_MANAGMENT.PLAYER_MONEY_ADD > 10)
            {
              RACING_MANAGMENT.PLAYER_MONEY_ADD -= 10;
              this.PLAYER_MONEY_ = this.PLAYER_MONEY_ + 10;
            }
            else
            {
              --RACING_MANAGMENT.PLAYER_MONEY_ADD;
              this.PLAYER_MONEY_ = this.PLAYER_MONEY_ + 1;
            }
          }
          else if (RACING_MANAGMENT.PLAYER_MONEY_ADD > 20)
          {
            RACING_MANAGMENT.PLAYER_MONEY_ADD -= 20;
            this.PLAYER_MONEY_ = this.PLAYER_MONEY_ + 20;
          }
          else if (RACING_MANAGMENT.PLAYER_MONEY_ADD > 10)
          {
            RACING_MANAGMENT.PLAYER_MONEY_ADD -= 10;
            this.PLAYER_MONEY_ = this.PLAYER_MONEY_ + 10;
          }
          else
          {
            --RACING_MANAGMENT.PLAYER_MONEY_ADD;
            this.PLAYER_MONEY_ = this.PLAYER_MONEY_ + 1;
          }
          this.PLAYER_MONEY.text = string.Empty + this.PLAYER_MONEY_ + " $";
          this.money_timer_ = 0.0f;
        }
      }
      else
      {
        // Money is done: input returns and the counted total is saved to MONEY, which is the only
        // place counted money is written to storage. XP is then counted in the same branch.
        this.money_timer_ = 0.0f;
        this.CANVAS.GetComponent<GraphicRaycaster>().enabled = true;
        this.MONEY_ADD_SND.SetActive(false);
        this.PLAYER_MONEY.GetComponent<Text>().color = new Color(1f, 1f, 1f, 1f);
        PlayerPrefs.SetInt("MONEY", this.PLAYER_MONEY_);
        PlayerPrefs.Save();
        if (RACING_MANAGMENT.PLAYER_XP_ADD > 0f)
        {
          this.XP_ADD_SND.SetActive(true);
          this.CANVAS.GetComponent<GraphicRaycaster>().enabled = false;
          // Every 0.1 s, 0.02 moves from the pending XP to the bar, so a 0.1 reward takes about
          // five steps, roughly half a second.
          this.xp_timer_ += Time.deltaTime;
          if (this.xp_timer_ > 0.1f)
          {
            RACING_MANAGMENT.PLAYER_XP_ADD -= 0.02f;
            this.PLAYER_XP_ = this.PLAYER_XP_ + 0.02f;
            this.xp_timer_ = 0.0f;
          }
          this.PLAYER_XP_LEVEL.fillAmount = this.PLAYER_XP_;
          // Passing 0.99 below level 100 is a level-up: leftover pending XP is dropped, the bar
          // restarts at 0, LEVEL goes up and is saved, counting stops and LEVEL_UP shows the
          // dialog two seconds later. Achievements are reported at levels 10, 20, 30, 40 and 50.
          if (this.PLAYER_XP_ > 0.99f & PlayerPrefs.GetInt("LEVEL") < 100)
          {
            this.XP_ADD_SND.SetActive(false);
            RACING_MANAGMENT.PLAYER_XP_ADD = 0.0f;
            this.PLAYER_XP_LEVEL.fillAmount = 0.0f;
            this.PLAYER_XP_ = 0.0f;
            this.PLAYER_LEVEL_ = this.PLAYER_LEVEL_ + 1;
            PlayerPrefs.SetInt("LEVEL", PlayerPrefs.GetInt("LEVEL") + 1);
            PlayerPrefs.SetFloat("XP_LEVEL", this.PLAYER_XP_);
            if (MENU_MANAGER.LANGUAGE == 0)
              this.PLAYER_LEVEL.text = string.Empty + this.PLAYER_LEVEL_ + " Уровень";
            else
              this.PLAYER_LEVEL.text = string.Empty + this.PLAYER_LEVEL_ + " Level";
            PlayerPrefs.Save();
            AudioSource.PlayClipAtPoint(this.NEW_LEVEL_SND, Camera.main.transform.position);
            this.new_lvl_timer = 3f;
            this.UPD_PLAYER_DAT = false;
            this.StartCoroutine(this.LEVEL_UP());
            this.XP_ADD_SND.SetActive(false);
            this.xp_timer_ = 0.0f;
            if (PlayerPrefs.GetInt("LEVEL") == 10)
              Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_10", 100.0, success => { });
            if (PlayerPrefs.GetInt("LEVEL") == 20)
              Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_20", 100.0, success => { });
            if (PlayerPrefs.GetInt("LEVEL") == 30)
              Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_30", 100.0, success => { });
            if (PlayerPrefs.GetInt("LEVEL") == 40)
              Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_40", 100.0, success => { });
            if (PlayerPrefs.GetInt("LEVEL") == 50)
              Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_50", 100.0, success => { });
            // Returning here skips the flash and fuel animations for this frame; they resume on
            // the next one.
            return;
          }
        }
        else
        {
          // No XP left: the bar value is saved to XP_LEVEL and counting stops until something sets
          // UPD_PLAYER_DAT again.
          this.xp_timer_ = 0.0f;
          this.XP_ADD_SND.SetActive(false);
          PlayerPrefs.SetFloat("XP_LEVEL", this.PLAYER_XP_);
          PlayerPrefs.Save();
          this.UPD_PLAYER_DAT = false;
          return;
        }
      }
    }
    // Keeps canvas input off while the level-up flash runs; LEVEL_UP turns it back on when its
    // dialog appears.
    if (this.new_lvl_timer > 0f)
    {
      this.CANVAS.GetComponent<GraphicRaycaster>().enabled = false;
      this.FX_NEW_LEVEL.SetActive(true);
      this.new_lvl_timer -= Time.deltaTime * 2f;
      if (this.new_lvl_timer < 0.1f)
        this.FX_NEW_LEVEL.SetActive(false);
    }
    // Drains the bar from the old level down to the new one at one twelfth per second, so the 0.2
    // race cost takes about 2.4 seconds.
    if (this.BENZIN_FILL < this.BENZIN_FILL_OLD)
    {
      this.tm_benz += Time.deltaTime / 10f;
      if (this.tm_benz < 0.4f)
        this.BENZIN_FILL_OLD -= Time.deltaTime / 12f;
      this.BENZIN_FILL_IMG.fillAmount = this.BENZIN_FILL_OLD;
    }
    // Refill runs at 0.5 per second with input blocked; from 0.2 it passes 0.98 after about 1.56
    // seconds. Only then is BENZIN stored as 1, the refill sound stopped and the finish sound
    // played.
    if (this.ADD_BENZ && this.BENZIN_FILL < 1f)
    {
      this.CANVAS.GetComponent<GraphicRaycaster>().enabled = false;
      this.BENZIN_FILL += Time.deltaTime / 2f;
      if (this.BENZIN_FILL > 0.98f)
      {
        this.CANVAS.GetComponent<GraphicRaycaster>().enabled = true;
        this.BENZ_IMG.color = new Color(0.0f, 0.0f, 0.0f, 0.4f);
        PlayerPrefs.SetFloat("BENZIN", 1f);
        PlayerPrefs.Save();
        this.CANVAS.GetComponent<AudioSource>().enabled = false;
        this.CANVAS.GetComponent<AudioSource>().Stop();
        AudioSource.PlayClipAtPoint(this.BENZ_SND_UP, Camera.main.transform.position);
        this.BENZIN_FILL = 1f;
        this.ADD_BENZ = false;
      }
      this.BENZIN_FILL_IMG.fillAmount = this.BENZIN_FILL;
    }
  }

  /// <summary>
  /// Waits two seconds so the flash is seen first, then restores canvas input and shows the level
  /// change using the stored LEVEL and LEVEL minus one.
  /// </summary>
  private IEnumerator LEVEL_UP()
  {
    yield return new WaitForSeconds(2f);
    this.CANVAS.GetComponent<GraphicRaycaster>().enabled = true;
    AudioSource.PlayClipAtPoint(this.NOTICE_, Camera.main.transform.position);
    this.LEVEL_UP_UI.SetActive(true);
    this.FX_NEW_LEVEL.SetActive(false);
    if (MENU_MANAGER.LANGUAGE == 0)
    {
      this.LEVEL_UP_OLD_LVL.text = PlayerPrefs.GetInt("LEVEL") - 1 + " Уровень";
      this.LEVEL_UP_NEW_LVL.text = PlayerPrefs.GetInt("LEVEL") + " Уровень";
    }
    else
    {
      this.LEVEL_UP_OLD_LVL.text = PlayerPrefs.GetInt("LEVEL") - 1 + " Level";
      this.LEVEL_UP_NEW_LVL.text = PlayerPrefs.GetInt("LEVEL") + " Level";
    }
  }

  /// <summary>
  /// Shows the level reward that CLOSE_LEVEL_UP2 grants: 5000 * LEVEL / 5, that is 1000 per level,
  /// and 50 * LEVEL / 10, that is 5 parts per level. Example: level 12 shows +12000$ and +60 parts.
  /// </summary>
  public void CLOSE_LEVEL_UP()
  {
    AudioSource.PlayClipAtPoint(this.CLICK_OFF, Camera.main.transform.position);
    this.LEVEL_UP_UI.SetActive(false);
    this.LEVEL_UP_UI2.SetActive(true);
    if (MENU_MANAGER.LANGUAGE == 0)
    {
      this.LEVEL_UP_ADD_MONEY.text = "+" + (5000 * PlayerPrefs.GetInt("LEVEL") / 5) + "$";
      this.LEVEL_UP_ADD_DET.text = "+" + (50 * PlayerPrefs.GetInt("LEVEL") / 10) + " ДЕТ";
    }
    else
    {
      this.LEVEL_UP_ADD_MONEY.text = "+" + (5000 * PlayerPrefs.GetInt("LEVEL") / 5) + "$";
      this.LEVEL_UP_ADD_DET.text = "+" + (50 * PlayerPrefs.GetInt("LEVEL") / 10) + " DET";
    }
  }

  /// <summary>
  /// Grants the level reward previewed by CLOSE_LEVEL_UP: one free case, money queued for counting
  /// (assigned, so it replaces anything pending), a full tank and the gray parts. The money formula
  /// must match the text shown in CLOSE_LEVEL_UP.
  /// </summary>
  public void CLOSE_LEVEL_UP2()
  {
    PlayerPrefs.SetInt("FREE_CASES", PlayerPrefs.GetInt("FREE_CASES") + 1);
    AudioSource.PlayClipAtPoint(this.CLICK_OFF, Camera.main.transform.position);
    this.LEVEL_UP_UI.SetActive(false);
    this.LEVEL_UP_UI2.SetActive(false);
    RACING_MANAGMENT.PLAYER_MONEY_ADD = 5000 * PlayerPrefs.GetInt("LEVEL") / 5;
    this.BENZIN_FILL = 1f;
    PlayerPrefs.SetFloat("BENZIN", 1f);
    this.BENZIN_FILL_IMG.fillAmount = this.BENZIN_FILL;
    this.UPD_PLAYER_DAT = true;
    PlayerPrefs.SetInt("GRAY_DET", PlayerPrefs.GetInt("GRAY_DET") + 50 * PlayerPrefs.GetInt("LEVEL") / 10);
    PlayerPrefs.Save();
  }

  public void BACK_TO_MENU()
  {
    this.RACE_BUTTON_FX.SetActive(false);
    this.RACE_BUTTON.interactable = false;
    this.RACE_BUTTON_IMG.color = new Color(0.0f, 0.0f, 0.0f, 1f);
    this.RACE_BUTTON_TEXT.color = new Color(0.0f, 0.0f, 0.0f, 1f);
    AudioSource.PlayClipAtPoint(this.CLICK_OFF, Camera.main.transform.position);
    this.MENU_UI.SetActive(true);
    this.CARRER_UI.SetActive(false);
    this.BACKGROUND.SetActive(true);
  }

  /// <summary>
  /// CARRER_UPDATE resets the browser to season 1 and reloads the cached values from PlayerPrefs.
  /// </summary>
  public void CONTINUE()
  {
    AudioSource.PlayClipAtPoint(this.CLICK_ON, Camera.main.transform.position);
    this.MENU_UI.SetActive(false);
    this.FREE_UI.SetActive(false);
    this.CARRER_UI.SetActive(true);
    this.BACKGROUND.SetActive(false);
    this.CARRER_UPDATE();
  }

  /// <summary>
  /// Starts a new career after confirmation. With stars earned it wipes progress and reloads scene
  /// 0 with IS_GARAGE_RETURN set, so Start opens the career screen with fresh values. With no stars
  /// it wipes in place and shows the career screen directly.
  /// </summary>
  public void ACCEPT_NEW_GAME()
  {
    AudioSource.PlayClipAtPoint(this.CLICK_ON, Camera.main.transform.position);
    this.NEW_GAME_2UI.SetActive(false);
    if (PlayerPrefs.GetInt("STARS") > 0)
    {
      this.DELETE_SAVES();
      PlayerPrefs.SetInt("NEW_GAME", 1);
      PlayerPrefs.Save();
      MENU_MANAGER.IS_GARAGE_RETURN = true;
      Application.LoadLevel(0);
    }
    else
    {
      this.DELETE_SAVES();
      // Resetting the cached flag makes CARRER_UPDATE below show the first tutorial again.
      this.TUT_1_ = 0;
      PlayerPrefs.SetInt("NEW_GAME", 1);
      PlayerPrefs.Save();
      this.CONTINUE_BUTTON.interactable = true;
      this.CONTINUE_TEXT.color = new Color(1f, 1f, 1f, 1f);
      // Turning the panel off and on makes Unity call OnDisable and OnEnable on it and its
      // children.
      this.CARRER_UI.SetActive(false);
      this.CARRER_UI.SetActive(true);
      this.BACKGROUND.SetActive(false);
      this.NEW_GAME_UI.SetActive(false);
      this.NEW_GAME_3D.SetActive(false);
      this.CARRER_UPDATE();
      this.EVENTS_UI.SetActive(true);
      Social.ReportProgress("ACHIEVEMENT_ID_NEW_GAME", 100.0, success => { });
    }
  }

  public void CANCEL_NEW_GAME()
  {
    AudioSource.PlayClipAtPoint(this.CLICK_OFF, Camera.main.transform.position);
    this.MENU_UI.SetActive(true);
    this.NEW_GAME_UI.SetActive(false);
    this.NEW_GAME_2UI.SetActive(false);
    this.NEW_GAME_3D.SetActive(false);
  }

  /// <summary>
  /// When signed in, the second confirmation screen is skipped and the new game starts at once.
  /// </summary>
  public void CONT_NEW_GAME_()
  {
    AudioSource.PlayClipAtPoint(this.CLICK_ON, Camera.main.transform.position);
    if (!MENU_MANAGER.GOOGLE_ENTER)
    {
      this.NEW_GAME_UI.SetActive(false);
      this.NEW_GAME_2UI.SetActive(true);
    }
    else
      this.ACCEPT_NEW_GAME();
  }

  public void OPEN_QUIT()
  {
    AudioSource.PlayClipAtPoint(this.CLICK_ON, Camera.main.transform.position);
    this.MENU_UI.SetActive(false);
    this.QUIT_GAME_UI.SetActive(true);
    this.NEW_GAME_3D.SetActive(true);
    AudioSource.PlayClipAtPoint(this.NOTICE_, Camera.main.transform.position);
  }

  public void CANCEL_QUIT()
  {
    AudioSource.PlayClipAtPoint(this.CLICK_ON, Camera.main.transform.position);
    this.MENU_UI.SetActive(true);
    this.QUIT_GAME_UI.SetActive(false);
    this.NEW_GAME_3D.SetActive(false);
  }

  /// <summary>
  /// Signs out of Play Games first when signed in, then quits.
  /// </summary>
  public void ACCEPT_QUIT()
  {
    AudioSource.PlayClipAtPoint(this.CLICK_ON, Camera.main.transform.position);
    if (MENU_MANAGER.GOOGLE_ENTER)
      PlayGamesPlatform.Instance.SignOut();
    Application.Quit();
  }

  public void OPEN_MORE_GAMES()
  {
    AudioSource.PlayClipAtPoint(this.CLICK_ON, Camera.main.transform.position);
    this.MENU_UI.SetActive(true);
    this.MORE_GAMES_UI.SetActive(true);
    this.NEW_GAME_3D.SetActive(true);
    AudioSource.PlayClipAtPoint(this.NOTICE_, Camera.main.transform.position);
  }

  public void CANCEL_MORE_GAMES()
  {
    AudioSource.PlayClipAtPoint(this.CLICK_ON, Camera.main.transform.position);
    this.MENU_UI.SetActive(true);
    this.MORE_GAMES_UI.SetActive(false);
    this.NEW_GAME_3D.SetActive(false);
  }

  /// <summary>
  /// Closes the dialog and opens an external store page for more games.
  /// </summary>
  public void ACCEPT_MORE_GAMES()
  {
    AudioSource.PlayClipAtPoint(this.CLICK_ON, Camera.main.transform.position);
    this.MENU_UI.SetActive(true);
    this.MORE_GAMES_UI.SetActive(false);
    this.NEW_GAME_3D.SetActive(false);
    Application.OpenURL("https://play.google.com/store/apps/developer?id=SampleStudio");
  }

  public void RATE_GAME()
  {
    AudioSource.PlayClipAtPoint(this.CLICK_ON, Camera.main.transform.position);
    this.MENU_UI.SetActive(false);
    this.RATE_GAME_UI.SetActive(true);
    this.NEW_GAME_3D.SetActive(true);
    AudioSource.PlayClipAtPoint(this.NOTICE_, Camera.main.transform.position);
  }

  public void ACCEPT_RATE_GAME()
  {
    Social.ReportProgress("ACHIEVEMENT_ID_RATE_GAME", 100.0, success => { });
    AudioSource.PlayClipAtPoint(this.CLICK_ON, Camera.main.transform.position);
    this.MENU_UI.SetActive(true);
    this.RATE_GAME_UI.SetActive(false);
    this.LIKE_GAME_UI.SetActive(false);
    this.NEW_GAME_3D.SetActive(false);
    Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.racinggame");
  }

  public void CANCEL_RATE_GAME()
  {
    AudioSource.PlayClipAtPoint(this.CLICK_ON, Camera.main.transform.position);
    this.MENU_UI.SetActive(true);
    this.RATE_GAME_UI.SetActive(false);
    this.LIKE_GAME_UI.SetActive(false);
    this.NEW_GAME_3D.SetActive(false);
  }

  public void CANCEL_SPONSOR_GAME()
  {
    AudioSource.PlayClipAtPoint(this.CLICK_ON, Camera.main.transform.position);
    this.MENU_UI.SetActive(true);
    this.OPEN_LINK_GAME_UI.SetActive(false);
    this.NEW_GAME_3D.SetActive(false);
  }

  /// <summary>
  /// Opens one of two store pages depending on SPSR_GAME as set by SPONSOR_GAME, and hides
  /// ADS_BLOCK.
  /// </summary>
  public void ACCEPT_SPONSOR_GAME()
  {
    this.ADS_BLOCK.SetActive(false);
    AudioSource.PlayClipAtPoint(this.CLICK_ON, Camera.main.transform.position);
    this.MENU_UI.SetActive(true);
    this.OPEN_LINK_GAME_UI.SetActive(false);
    this.NEW_GAME_3D.SetActive(false);
    if (this.SPSR_GAME)
      Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.sponsorgame1");
    if (this.SPSR_GAME)
      return;
    Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.sponsorgame2");
  }

  /// <summary>
  /// Shows the sponsor dialog: "ZIL" selects the page for SPSR_GAME false and "VAZ" the page for
  /// true. Any other name shows neither image and keeps the earlier SPSR_GAME value.
  /// </summary>
  public void SPONSOR_GAME(string name)
  {
    AudioSource.PlayClipAtPoint(this.CLICK_ON, Camera.main.transform.position);
    this.MENU_UI.SetActive(false);
    this.OPEN_LINK_GAME_UI.SetActive(true);
    this.OPEN_LINK_VAZ.SetActive(false);
    this.OPEN_LINK_ZIL.SetActive(false);
    if (name == "ZIL")
    {
      this.OPEN_LINK_ZIL.SetActive(true);
      this.SPSR_GAME = false;
    }
    if (name == "VAZ")
    {
      this.OPEN_LINK_VAZ.SetActive(true);
      this.SPSR_GAME = true;
    }
    this.OPEN_LINK_GAME_UI.SetActive(true);
    this.NEW_GAME_3D.SetActive(true);
    AudioSource.PlayClipAtPoint(this.NOTICE_, Camera.main.transform.position);
  }

  public void NEW_GAME()
  {
    AudioSource.PlayClipAtPoint(this.CLICK_ON, Camera.main.transform.position);
    this.MENU_UI.SetActive(false);
    this.NEW_GAME_UI.SetActive(true);
    this.NEW_GAME_3D.SetActive(true);
    AudioSource.PlayClipAtPoint(this.NOTICE_, Camera.main.transform.position);
  }

  /// <summary>
  /// Shows the loading panel and loads scene index 2 with the race button disabled.
  /// </summary>
  public void LOAD_GARAGE()
  {
    this.RACE_BUTTON_FX.SetActive(false);
    this.RACE_BUTTON.interactable = false;
    this.RACE_BUTTON_IMG.color = new Color(0.0f, 0.0f, 0.0f, 1f);
    this.RACE_BUTTON_TEXT.color = new Color(0.0f, 0.0f, 0.0f, 1f);
    this.GARAGE_HIGHLIGHT.SetActive(false);
    AudioSource.PlayClipAtPoint(this.CLICK_ON, Camera.main.transform.position);
    this.CARRER_UI.SetActive(false);
    this.GARAGE_LOAD_UI.SetActive(true);
    Application.LoadLevel(2);
  }

  /// <summary>
  /// Opens the free-ride panel, also used for online play. Online, the first two location buttons
  /// move 150 units toward each other and the third is hidden; CLOSE_FREERIDE or QUIT_ONLINE moves
  /// them back. All choices are reset, so the start button stays disabled until location, weather
  /// and time are chosen again.
  /// </summary>
  public void OPEN_FREERIDE()
  {
    if (!MENU_MANAGER.MULTIPLAYER_MODE)
    {
      this.FREE_LOC3.SetActive(true);
    }
    else
    {
      this.FREE_LOC1.transform.Translate(Vector2.right * 150f);
      this.FREE_LOC2.transform.Translate(Vector2.left * 150f);
      this.FREE_LOC3.SetActive(false);
    }
    // The SYB location opens above level 14; this step only unlocks and never locks it again.
    if (PlayerPrefs.GetInt("LEVEL") > 14)
    {
      this.CLOS_SYB.SetActive(false);
      this._SYB.interactable = true;
    }
    // The EGYP location needs level 30 or more offline; online play unlocks it whatever the level.
    if (PlayerPrefs.GetInt("LEVEL") > 29)
    {
      this.CLOS_EGYP.SetActive(false);
      this._EGYP.interactable = true;
    }
    else
    {
      this.CLOS_EGYP.SetActive(true);
      this._EGYP.interactable = false;
    }
    if (MENU_MANAGER.MULTIPLAYER_MODE)
    {
      this.CLOS_EGYP.SetActive(false);
      this._EGYP.interactable = true;
    }
    RACE_PREFAB.LOCATION_SELECT = 0;
    this.FREE_SUN.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
    this.FREE_LIGHT_CLOUDS.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
    this.FREE_HIGH_CLOUDS.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
    // Time buttons stay disabled until a weather handler enables them, so weather has to be chosen
    // first.
    this.FREE_NIGHT.GetComponent<Button>().interactable = false;
    this.FREE_MORNING.GetComponent<Button>().interactable = false;
    this.FREE_EVENING.GetComponent<Button>().interactable = false;
    this.FREE_DAY.GetComponent<Button>().interactable = false;
    this.FREE_DAY.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
    this.FREE_MORNING.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
    this.FREE_NIGHT.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
    this.FREE_EVENING.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
    this.FREE_LOC1.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
    this.FREE_LOC2.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
    this.FREE_LOC3.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
    this.free_weather = 0;
    this.free_day_time = 0;
    MENU_MANAGER.FREE_MODE_RIDE = true;
    this.RACE_BUTTON_FX.SetActive(false);
    this.RACE_BUTTON.interactable = false;
    this.RACE_BUTTON_IMG.color = new Color(0.0f, 0.0f, 0.0f, 1f);
    this.RACE_BUTTON_TEXT.color = new Color(0.0f, 0.0f, 0.0f, 1f);
    AudioSource.PlayClipAtPoint(this.CLICK_ON, Camera.main.transform.position);
    this.EVENTS_UI.SetActive(false);
    this.FREE_UI.SetActive(true);
    if (MENU_MANAGER.MULTIPLAYER_MODE)
    {
      this.FREERIDE_POLICE.SetActive(false);
      this.FREERIDE_EVENTS.SetActive(false);
    }
    else
    {
      this.FREERIDE_POLICE.SetActive(true);
      this.FREERIDE_EVENTS.SetActive(true);
    }
  }

  /// <summary>
  /// Leaves free ride. Online, the location buttons are moved back by the same 150 units and the
  /// main menu returns; offline, the events list returns. The online flag is cleared either way.
  /// </summary>
  public void CLOSE_FREERIDE()
  {
    MENU_MANAGER.FREE_RIDE_SEL_CAR = 0;
    MENU_MANAGER.FREE_MODE_RIDE = false;
    this.free_weather = 0;
    this.free_day_time = 0;
    this.FREERACE_BUTTON_FX.SetActive(false);
    this.FREERACE_BUTTON.interactable = false;
    this.FREERACE_BUTTON_IMG.color = new Color(0.0f, 0.0f, 0.0f, 1f);
    this.FREERACE_BUTTON_TEXT.color = new Color(0.0f, 0.0f, 0.0f, 1f);
    if (MENU_MANAGER.MULTIPLAYER_MODE)
    {
      this.FREE_LOC1.transform.Translate(Vector2.left * 150f);
      this.FREE_LOC2.transform.Translate(Vector2.right * 150f);
      this.RACE_BUTTON_FX.SetActive(false);
      this.RACE_BUTTON.interactable = false;
      this.RACE_BUTTON_IMG.color = new Color(0.0f, 0.0f, 0.0f, 1f);
      this.RACE_BUTTON_TEXT.color = new Color(0.0f, 0.0f, 0.0f, 1f);
      AudioSource.PlayClipAtPoint(this.CLICK_OFF, Camera.main.transform.position);
      this.MENU_UI.SetActive(true);
      this.CARRER_UI.SetActive(false);
      this.BACKGROUND.SetActive(true);
      this.EVENTS_UI.SetActive(true);
      this.FREE_UI.SetActive(false);
      MENU_MANAGER.MULTIPLAYER_MODE = false;
    }
    else
    {
      AudioSource.PlayClipAtPoint(this.CLICK_OFF, Camera.main.transform.position);
      this.EVENTS_UI.SetActive(true);
      this.FREE_UI.SetActive(false);
      MENU_MANAGER.MULTIPLAYER_MODE = false;
    }
  }

  /// <summary>
  /// Location codes stored in RACE_PREFAB.LOCATION_SELECT are 3, 5 and 4 for the first, second and
  /// third buttons; Update treats any value above 2 as chosen.
  /// </summary>
  public void SEL_LOC1()
  {
    AudioSource.PlayClipAtPoint(this.CLICK_ON, Camera.main.transform.position);
    this.FREE_LOC1.GetComponent<Image>().color = new Color(0.0f, 1f, 0.0f, 1f);
    this.FREE_LOC2.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
    this.FREE_LOC3.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
    RACE_PREFAB.LOCATION_SELECT = 3;
  }

  public void SEL_LOC2()
  {
    AudioSource.PlayClipAtPoint(this.CLICK_ON, Camera.main.transform.position);
    this.FREE_LOC2.GetComponent<Image>().color = new Color(0.0f, 1f, 0.0f, 1f);
    this.FREE_LOC1.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
    this.FREE_LOC3.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
    RACE_PREFAB.LOCATION_SELECT = 5;
  }

  /// <summary>
  /// The third location is hidden online and this handler ignores it there.
  /// </summary>
  public void SEL_LOC3()
  {
    if (MENU_MANAGER.MULTIPLAYER_MODE)
      return;
    AudioSource.PlayClipAtPoint(this.CLICK_ON, Camera.main.transform.position);
    this.FREE_LOC3.GetComponent<Image>().color = new Color(0.0f, 1f, 0.0f, 1f);
    this.FREE_LOC1.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
    this.FREE_LOC2.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
    RACE_PREFAB.LOCATION_SELECT = 4;
  }

  /// <summary>
  /// Time of day 1. GAME_MANAGMENT.CURRENT_TIME is built from the weather and this time, for
  /// example weather 2 gives CLOUD_LOW_MORNING. It is written only by the four time handlers, so a
  /// weather change made afterwards takes effect only when a time button is pressed again.
  /// </summary>
  public void SEL_MORNING()
  {
    AudioSource.PlayClipAtPoint(this.CLICK_ON, Camera.main.transform.position);
    this.free_day_time = 1;
    this.FREE_MORNING.GetComponent<Image>().color = new Color(0.0f, 1f, 0.0f, 1f);
    this.FREE_DAY.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
    this.FREE_NIGHT.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
    this.FREE_EVENING.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
    if (this.free_weather == 1)
      GAME_MANAGMENT.CURRENT_TIME = "CLEAR_MORNING";
    if (this.free_weather == 2)
      GAME_MANAGMENT.CURRENT_TIME = "CLOUD_LOW_MORNING";
    if (this.free_weather != 3)
      return;
    GAME_MANAGMENT.CURRENT_TIME = "CLOUD_HIGH_MORNING";
  }

  /// <summary>
  /// Time of day 2, with the same weather-to-string pattern as SEL_MORNING.
  /// </summary>
  public void SEL_DAY()
  {
    AudioSource.PlayClipAtPoint(this.CLICK_ON, Camera.main.transform.position);
    this.free_day_time = 2;
    this.FREE_DAY.GetComponent<Image>().color = new Color(0.0f, 1f, 0.0f, 1f);
    this.FREE_MORNING.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
    this.FREE_NIGHT.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
    this.FREE_EVENING.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
    if (this.free_weather == 1)
      GAME_MANAGMENT.CURRENT_TIME = "CLEAR_DAY";
    if (this.free_weather == 2)
      GAME_MANAGMENT.CURRENT_TIME = "CLOUD_LOW_DAY";
    if (this.free_weather != 3)
      return;
    GAME_MANAGMENT.CURRENT_TIME = "CLOUD_HIGH_DAY";
  }

  /// <summary>
  /// Time of day 3, with the same pattern.
  /// </summary>
  public void SEL_EVENING()
  {
    AudioSource.PlayClipAtPoint(this.CLICK_ON, Camera.main.transform.position);
    this.free_day_time = 3;
    this.FREE_EVENING.GetComponent<Image>().color = new Color(0.0f, 1f, 0.0f, 1f);
    this.FREE_MORNING.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
    this.FREE_NIGHT.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
    this.FREE_DAY.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
    if (this.free_weather == 1)
      GAME_MANAGMENT.CURRENT_TIME = "CLEAR_EVENING";
    if (this.free_weather == 2)
      GAME_MANAGMENT.CURRENT_TIME = "CLOUD_LOW_EVENING";
    if (this.free_weather != 3)
      return;
    GAME_MANAGMENT.CURRENT_TIME = "CLOUD_HIGH_EVENING";
  }

  /// <summary>
  /// Time of day 4, with the same pattern.
  /// </summary>
  public void SEL_NIGHT()
  {
    AudioSource.PlayClipAtPoint(this.CLICK_ON, Camera.main.transform.position);
    this.free_day_time = 4;
    this.FREE_NIGHT.GetComponent<Image>().color = new Color(0.0f, 1f, 0.0f, 1f);
    this.FREE_MORNING.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
    this.FREE_EVENING.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
    this.FREE_DAY.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
    if (this.free_weather == 1)
      GAME_MANAGMENT.CURRENT_TIME = "CLEAR_NIGHT";
    if (this.free_weather == 2)
      GAME_MANAGMENT.CURRENT_TIME = "CLOUD_LOW_NIGHT";
    if (this.free_weather != 3)
      return;
    GAME_MANAGMENT.CURRENT_TIME = "CLOUD_HIGH_NIGHT";
  }

  /// <summary>
  /// Weather 1. Each weather handler highlights its own button and enables the four time buttons
  /// that OPEN_FREERIDE disabled.
  /// </summary>
  public void SEL_CLEAR()
  {
    AudioSource.PlayClipAtPoint(this.CLICK_ON, Camera.main.transform.position);
    this.free_weather = 1;
    this.FREE_SUN.GetComponent<Image>().color = new Color(0.0f, 1f, 0.0f, 1f);
    this.FREE_LIGHT_CLOUDS.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
    this.FREE_HIGH_CLOUDS.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
    this.FREE_NIGHT.GetComponent<Button>().interactable = true;
    this.FREE_MORNING.GetComponent<Button>().interactable = true;
    this.FREE_EVENING.GetComponent<Button>().interactable = true;
    this.FREE_DAY.GetComponent<Button>().interactable = true;
  }

  public void SEL_LOW_CLOUDS()
  {
    AudioSource.PlayClipAtPoint(this.CLICK_ON, Camera.main.transform.position);
    this.free_weather = 2;
    this.FREE_LIGHT_CLOUDS.GetComponent<Image>().color = new Color(0.0f, 1f, 0.0f, 1f);
    this.FREE_SUN.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
    this.FREE_HIGH_CLOUDS.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
    this.FREE_NIGHT.GetComponent<Button>().interactable = true;
    this.FREE_MORNING.GetComponent<Button>().interactable = true;
    this.FREE_EVENING.GetComponent<Button>().interactable = true;
    this.FREE_DAY.GetComponent<Button>().interactable = true;
  }

  public void SEL_HIGH_CLOUDS()
  {
    AudioSource.PlayClipAtPoint(this.CLICK_ON, Camera.main.transform.position);
    this.free_weather = 3;
    this.FREE_HIGH_CLOUDS.GetComponent<Image>().color = new Color(0.0f, 1f, 0.0f, 1f);
    this.FREE_SUN.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
    this.FREE_LIGHT_CLOUDS.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
    this.FREE_NIGHT.GetComponent<Button>().interactable = true;
    this.FREE_MORNING.GetComponent<Button>().interactable = true;
    this.FREE_EVENING.GetComponent<Button>().interactable = true;
    this.FREE_DAY.GetComponent<Button>().interactable = true;
  }

  /// <summary>
  /// Returns from the cases list to the events list.
  /// </summary>
  public void CLOSE_CASES()
  {
    AudioSource.PlayClipAtPoint(this.CLICK_OFF, Camera.main.transform.position);
    this.EVENTS_UI.SetActive(true);
    this.CASES_UI.SetActive(false);
  }

  /// <summary>
  /// Saving TUTORIAL_1 ends the first tutorial for good; the events and career panels come back.
  /// </summary>
  public void CLOSE_TUT_1()
  {
    AudioSource.PlayClipAtPoint(this.CLICK_OFF, Camera.main.transform.position);
    PlayerPrefs.SetInt("TUTORIAL_1", 1);
    PlayerPrefs.Save();
    this.TUT_1.SetActive(false);
    this.TUT_3D.SetActive(false);
    this.BACKGROUND.SetActive(false);
    this.EVENTS_UI.SetActive(true);
    this.CARRER_UI.SetActive(true);
  }

  /// <summary>
  /// Saves TUTORIAL_5, the key Start checks before showing TUT_2.
  /// </summary>
  public void CLOSE_TUT_2()
  {
    AudioSource.PlayClipAtPoint(this.CLICK_OFF, Camera.main.transform.position);
    PlayerPrefs.SetInt("TUTORIAL_5", 1);
    PlayerPrefs.Save();
    this.TUT_2.SetActive(false);
    this.TUT_3D.SetActive(false);
  }

  /// <summary>
  /// Saves TUTORIAL_6, the key Start checks before showing TUT_3.
  /// </summary>
  public void CLOSE_TUT_3()
  {
    AudioSource.PlayClipAtPoint(this.CLICK_OFF, Camera.main.transform.position);
    PlayerPrefs.SetInt("TUTORIAL_6", 1);
    PlayerPrefs.Save();
    this.TUT_3.SetActive(false);
    this.TUT_3D.SetActive(false);
  }

  /// <summary>
  /// Saves nothing, because Start has already set TUTORIAL_7 to 2 when it showed TUT_4.
  /// </summary>
  public void CLOSE_TUT_4()
  {
    AudioSource.PlayClipAtPoint(this.CLICK_OFF, Camera.main.transform.position);
    this.TUT_4.SetActive(false);
    this.TUT_3D.SetActive(false);
  }

  /// <summary>
  /// Resets the season browser to season 1 and reloads money, XP, level, stars and fuel from
  /// PlayerPrefs into the cache and the labels. It then shows the first tutorial once while the
  /// cached TUTORIAL_1 copy is 0.
  /// </summary>
  private void CARRER_UPDATE()
  {
    this.SEASONS_FILL.fillAmount = 0.09f;
    this.SELECT_SEASON = 0;
    for (int index = 0; index < this.SEASONS_OBJ.Length; ++index)
      this.SEASONS_OBJ[index].SetActive(false);
    if (MENU_MANAGER.LANGUAGE == 0)
      this.SEASONS_TEXT.text = "Сезон 1";
    else
      this.SEASONS_TEXT.text = "Season 1";
    for (int index = 0; index < 11; ++index)
      this.SEASONS_IMG[index].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
    this.SEASONS_IMG[this.SELECT_SEASON].GetComponent<Image>().color = new Color(0.0f, 1f, 0.0f, 1f);
    if (this.SELECT_SEASON == 0)
      this.SEASONS_OBJ[this.SELECT_SEASON].SetActive(true);
    this.CLOSEN_SEASON.SetActive(false);
    this.PLAYER_MONEY_ = PlayerPrefs.GetInt("MONEY");
    this.PLAYER_XP_ = PlayerPrefs.GetFloat("XP_LEVEL");
    this.PLAYER_LEVEL_ = PlayerPrefs.GetInt("LEVEL");
    this.STARS_.text = string.Empty + PlayerPrefs.GetInt("STARS");
    this.PLAYER_MONEY.text = string.Empty + this.PLAYER_MONEY_ + " $";
    this.PLAYER_XP_LEVEL.fillAmount = this.PLAYER_XP_;
    if (MENU_MANAGER.LANGUAGE == 0)
      this.PLAYER_LEVEL.text = string.Empty + this.PLAYER_LEVEL_ + " Уровень";
    else
      this.PLAYER_LEVEL.text = string.Empty + this.PLAYER_LEVEL_ + " Level";
    this.BENZIN_FILL = PlayerPrefs.GetFloat("BENZIN");
    this.BENZIN_FILL_IMG.fillAmount = this.BENZIN_FILL;
    if (this.TUT_1_ != 0)
      return;
    this.TUT_1_ = 1;
    this.TUT_3D.SetActive(true);
    this.TUT_1.SetActive(true);
    this.GARAGE_HIGHLIGHT.SetActive(true);
    AudioSource.PlayClipAtPoint(this.NOTICE_, Camera.main.transform.position);
  }
}
