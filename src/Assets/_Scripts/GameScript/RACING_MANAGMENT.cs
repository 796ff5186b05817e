/*
 * Runs one race scene, either a career race or a free ride/multiplayer session. Start chooses the
 * spawn point and builds the UI for the race type, then Update consumes one-shot static flags that
 * other scripts raise (UPD_POS, UPD_SPEED_POS, KUDA_HELPER, TM_, CHECKPOINT.ENTER_,
 * CHECKPOINT_.ADD_SEC_) and resets each one after handling it. Update also drives the clocks, the
 * star awards and the time-scale ramp. The order of play is START_RACE, then LIGHTS_TIMER sets
 * CAR_START after four seconds, then the clocks tick only while Time.timeScale is exactly 1.2.
 * Once FINISH.FINISH_ is set, Update builds the win or lose panel on every frame, and CLOSE_FINISH
 * or ACCEPT_BONUS hands the reward out through static fields. The STAVKA methods let the player
 * stake money against a harder target before the race.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using CnControls;
using UnityEngine.SocialPlatforms;

public class RACING_MANAGMENT : MonoBehaviour
{
    public GameObject START_MULTIPLAYER_UI;
    public Button START_SEARCH;
    public Text START_SEARCH_TXT;
    public Text MINIMUM_PLAYERS;
    public Text MAXIMUM_PLAYERS;

    /// <summary>
    /// Set only by ACCEPT_BONUS. It tells CLOSE_FINISH that the stake payout is already folded into
    /// RACE_PREFAB.MONEY_, so it is not added a second time.
    /// </summary>
    bool AFTER_BONUS;

    /// <summary>
    /// Set on the first winning finish frame of any race type. CLOSE_FINISH then starts the
    /// SHOW_REKLAMA coroutine.
    /// </summary>
    bool WIN_GAME;
    public AudioClip CRIT_SND;

    public GameObject FINISH_INFO_BOX_UI, BONUS_15x_UI;
    public Text BONUS_OLD_MONEY;
    public Text BONUS_NEW_MONEY;
    public Text BONUS_OLD_DET;
    public Text BONUS_NEW_DET;

    public GameObject RADIO_;

    public Text STAVKA_BALANCE;
    public Text KOE_;
    public Text STAVKA_PRIZ;
    public Text STAVKA_;
    public Text STAVKA_CHANCE;
    public Button ACCEPT_BUTTON;
    public Text ACCEPT_TEXT;
    public GameObject STAVKA_BUTTON;

    public GameObject INFO_BOX_UI, STAVKA_UI;

    public CameraFilterPack_Color_GrayScale grayscale_Fx;

    public GameObject STRELA, CHECKPOINT_EFFECT, SPEED_EFFECT;
    /// <summary>
    /// Alpha timers for the checkpoint and speed-camera flashes. Each starts at 0.9, loses one unit
    /// per scaled second, and hides its effect once it falls below 0.1.
    /// </summary>
    private float checkpoint_float, speed_float;

    /// <summary>
    /// Makes the TUTORIAL_7 preference check on the lose screen run once, even though the finish
    /// block repeats every frame.
    /// </summary>
    bool tut;

    /// <summary>
    /// Target fill for the path bar. Each checkpoint adds 0.25, and Update moves
    /// PATH__FILL.fillAmount up toward this value at 1/8 per second.
    /// </summary>
    float path_fill;
    public GameObject PATH_UI;
    public UnityEngine.UI.Image PATH__FILL;
    public UnityEngine.UI.Image PATH__1CH;
    public UnityEngine.UI.Image PATH__2CH;
    public UnityEngine.UI.Image PATH__3CH;

    public GameObject STAR1_OBJ, STAR2_OBJ, STAR3_OBJ;

    /// <summary>
    /// Written by other scripts: 1 shows LEFT_ROT, 2 shows RIGHT_ROT and 3 shows LF_ROT. Update
    /// sets it back to 0 as soon as it has acted on it.
    /// </summary>
    public static int KUDA_HELPER;
    /// <summary>
    /// Arrow display time. It is set to 2 when an arrow appears and drives both how long the arrow
    /// stays and its fade-out alpha.
    /// </summary>
    private float helper_timer;

    public GameObject LEFT_ROT, RIGHT_ROT, LF_ROT;

    /// <summary>
    /// Seconds left for the star-earned popup. Update counts it down and hides all three star
    /// objects once it drops below 0.1.
    /// </summary>
    float star_timer;

    /// <summary>
    /// Counts the grace second after time runs out (or after the classic/speed target passes)
    /// before FINISH.FINISH_ is raised.
    /// </summary>
    float finish_timer;

    GameObject AU;
    public AudioClip START_SND1, START_SND2, CAM_SND;

    public GameObject CAM;
    public GameObject PAUSE_UI, MAIN_UI, MAIN_UI2, RACE_INFO_UI, START_FREERIDE_UI;
    public GameObject FINISH_UI, FINISH_UI_LOSE, FINISH_UI_WIN;
    public GameObject LIGHTS;
    public GameObject[] LIGHT_START;

    public GameObject FLAGS_3D;
    public GameObject PAUSE_3D, STAVKA_3D;

    public GameObject[] PLAYER_CAR_PREFAB;
    public GameObject[] SEASON_OBJ;
    public GameObject[] RACE_ID_SEASON1, RACE_ID_SEASON2, RACE_ID_SEASON3, RACE_ID_SEASON4, RACE_ID_SEASON5, RACE_ID_SEASON6, RACE_ID_SEASON7, RACE_ID_SEASON8, RACE_ID_SEASON9, RACE_ID_SEASON10, RACE_ID_SEASON11;

    public GameObject RACE_UI, FREE_UI, RACE_SPEED_UI, RACE_CLASSIC_UI, RACE_RACING_UI, RACE_CHECKPOINT_UI, RACE_DRIFT_UI;
    public GameObject FINISH_SPEED_UI, FINISH_CLASSIC_UI, FINISH_RACING_UI, FINISH_CHECKPOINT_UI, FINISH_DRIFT_UI;

    public GameObject INFO_SPEED_UI, INFO_CLASSIC_UI, INFO_RACING_UI, INFO_CHECKPOINT_UI, INFO_DRIFT_UI;

    public GameObject CRITICAL_SEC, CRITICAL_MSEC;

    public Text FINISH_CLASSIC_TARGET_TIME, FINISH_CLASSIC_RESULT_TIME, FINISH_RACE_RESULT, FINISH_DRIFT_TARGET_TIME, FINISH_DRIFT_RESULT_TIME, FINISH_SPEED_TARGET_TIME, FINISH_SPEED_RESULT_TIME;
    public Text FINISH_MONEY_WIN;
    public Text FINISH_XP_WIN, FINISH_DET_WIN;

    public Text TIMER_MIN, TIMER_SEC, TIMER_MSEC;

    public Text RACE_POSITION;

    public Text SPEED_CAM_RESULT;
    public UnityEngine.UI.Image SPEED_CAM_FILL;

    public Text CLASSIC_MIN, CLASSIC_SEC;

    public Text INFO_BOX_CLASSIC_TIME, INFO_BOX_SPEED_TIME;

    public Text INFOBOX_PRIZ;
    public UnityEngine.UI.Image INFOBOX_STAR1;
    public UnityEngine.UI.Image INFOBOX_STAR2;
    public UnityEngine.UI.Image INFOBOX_STAR3;
    public UnityEngine.UI.Text INFOBOX_STAR1_TXT;
    public UnityEngine.UI.Text INFOBOX_STAR2_TXT;
    public UnityEngine.UI.Text INFOBOX_STAR3_TXT;

    public UnityEngine.UI.Image FINISH_STAR1;
    public UnityEngine.UI.Image FINISH_STAR2;
    public UnityEngine.UI.Image FINISH_STAR3;
    public UnityEngine.UI.Text FINISH_STAR1_TXT;
    public UnityEngine.UI.Text FINISH_STAR2_TXT;
    public UnityEngine.UI.Text FINISH_STAR3_TXT;
    public Text CHECKPOINT_INFO_;
    private bool upd_data;
    private bool critical_notneed;
    /// <summary>
    /// The race clock. MSEC holds the fraction of the current second, between 0 and 0.99, while SEC
    /// and MIN carry into each other. start_timer measures elapsed time for the start-light
    /// countdown.
    /// </summary>
    private float MSEC, SEC, MIN, start_timer;

    private GameObject PLAYER_CAR;
    /// <summary>
    /// True while the car may drive. The clocks and PAUSE depend on it, it blocks LIGHTS_TIMER once
    /// set, and the finish block clears it.
    /// </summary>
    public static bool CAR_START;

    /// <summary>
    /// Armed by START_RACE. LIGHTS_TIMER runs the countdown only while this is true and CAR_START
    /// is still false.
    /// </summary>
    private bool START_LIGHTS_TIMER;

    /// <summary>
    /// True whenever the view is not in driving mode (race setup, pause, finish). START_RACE and
    /// RESUME clear it.
    /// </summary>
    public static bool ROT;

    /// <summary>
    /// One flag per countdown light, so each beep plays once even though LIGHTS_TIMER runs every
    /// frame.
    /// </summary>
    private bool snd_St1, snd_St2, snd_St3;

    /// <summary>
    /// Becomes true once the race is lost or the reward has been paid. CLOSE_FINISH pays rewards
    /// only while it is false.
    /// </summary>
    private bool get_mng;

    /// <summary>
    /// This and the next two flags start true if the star was already stored. Otherwise Update sets
    /// them when the score threshold is reached, so each star is saved and counted once.
    /// </summary>
    private bool DRIFT_COMPLETED_STAR;

    private bool AIR_COMPLETED_STAR;

    private bool SPEED_COMPLETED_STAR;

    /// <summary>
    /// Player rank from 1 to 3 in a racing-type race against two AI cars. It starts at 3 and is
    /// recomputed only when UPD_POS is raised.
    /// </summary>
    private int CURRENT_POSITION;
    /// <summary>
    /// Progress counters for the player and the two AI cars, raised elsewhere. They are compared
    /// only when UPD_POS is set.
    /// </summary>
    public static int RACING_POS_CHECKPOINT_PLAYER, RACING_POS_CHECKPOINT_AI1, RACING_POS_CHECKPOINT_AI2;
    /// <summary>
    /// One-shot requests from other scripts. UPD_POS asks for the rank to be recomputed;
    /// UPD_SPEED_POS asks for the car's speed to be added to the speed-camera total.
    /// </summary>
    public static bool UPD_POS, UPD_SPEED_POS;

    /// <summary>
    /// Counts CHECKPOINT.ENTER_ events for the current race and is reset in Start.
    /// </summary>
    public static int CLASSIC_CHEKPOINT;

    /// <summary>
    /// Seconds shown in the CRITICAL_SEC warning. It is decremented once per clock second and never
    /// goes below 0.
    /// </summary>
    private float critical_sec_;
    private float critical_msec_;

    /// <summary>
    /// Running sum, in whole units, of the car speed recorded at each speed camera. It is compared
    /// with RACE_PREFAB.TARGET_SPEED_ at the finish.
    /// </summary>
    public static int SPEEDCAM_RESULT;

    /// <summary>
    /// Reward handoff values. Start sets both to zero and only CLOSE_FINISH fills them.
    /// </summary>
    public static int PLAYER_MONEY_ADD;
    public static float PLAYER_XP_ADD;

    /// <summary>
    /// Checkpoints collected in a checkpoint-type race, shown against
    /// STRELKA_MANAGMENT.ALL_POINTS_.
    /// </summary>
    private int CHECKPOINT_POS_;

    /// <summary>
    /// Stake multiplier, cycled through 1 to 4 by PLUS_KOEF and MINUS_KOEF. A value of 1 means no
    /// bet can be accepted.
    /// </summary>
    private float KOEF_;
    /// <summary>
    /// Stake amount, moved in steps of 250 between 0 and 2000 with wrap-around.
    /// </summary>
    private int STAV_;

    /// <summary>
    /// Found by name in Start. Its EVENTS_MANAGMENT component supplies the drift, air and speed
    /// scores checked for stars.
    /// </summary>
    private GameObject GAME_MANAGER;

    /// <summary>
    /// Makes the search button clickable and sets its label to opaque white.
    /// </summary>
    public void SEL_MULT_MODE() 
    {
        START_SEARCH.interactable = true;
        START_SEARCH_TXT.color = new Color(1,1,1,1);
    }

    /// <summary>
    /// Clamps the opponent range for the general matchmaking mode. The minimum is raised to at
    /// least 1 and lowered to the maximum, then the maximum is capped at 4, and both labels are
    /// refreshed.
    /// </summary>
    public void FREE_MODE()
    {
        if(MULTIPLAYER.minimumOpponents<1)
        {
            MULTIPLAYER.minimumOpponents = 1;
        }

        if(MULTIPLAYER.minimumOpponents>MULTIPLAYER.maximumOpponents)
        {
            MULTIPLAYER.minimumOpponents = MULTIPLAYER.maximumOpponents;
        }

        if(MULTIPLAYER.maximumOpponents>4)
        {
            MULTIPLAYER.maximumOpponents = 4;
        }

        MAXIMUM_PLAYERS.text = "" + MULTIPLAYER.maximumOpponents;
        MINIMUM_PLAYERS.text = "" + MULTIPLAYER.minimumOpponents;
    }

    /// <summary>
    /// Pins the range for the friend mode: the minimum is forced to 1 and the maximum is capped at
    /// 1.
    /// </summary>
    public void FRIEND_MODE()
    {
        if(MULTIPLAYER.minimumOpponents<1)
        {
            MULTIPLAYER.minimumOpponents = 1;
        }

        if(MULTIPLAYER.minimumOpponents>1)
        {
            MULTIPLAYER.minimumOpponents = 1;
        }

        if(MULTIPLAYER.maximumOpponents>1)
        {
            MULTIPLAYER.maximumOpponents = 1;
        }

        MAXIMUM_PLAYERS.text = "" + MULTIPLAYER.maximumOpponents;
        MINIMUM_PLAYERS.text = "" + MULTIPLAYER.minimumOpponents;
    }

    /// <summary>
    /// Raises the maximum opponent count by one, never past 4.
    /// </summary>
    public void PLUS_MAX_PLAYERS()
    {
        MULTIPLAYER.maximumOpponents += 1;
        if(MULTIPLAYER.maximumOpponents>4)
        {
            MULTIPLAYER.maximumOpponents = 4;
        }

        MAXIMUM_PLAYERS.text = "" + MULTIPLAYER.maximumOpponents;
    }

    /// <summary>
    /// Lowers the maximum by one, never below 1, and drags the minimum down with it. For example,
    /// min 3 and max 3 become min 2 and max 2.
    /// </summary>
    public void MINIS_MAX_PLAYERS()
    {
        MULTIPLAYER.maximumOpponents -= 1;
        if(MULTIPLAYER.maximumOpponents<1)
        {
            MULTIPLAYER.maximumOpponents = 1;
        }

        if(MULTIPLAYER.minimumOpponents>MULTIPLAYER.maximumOpponents)
        {
            MULTIPLAYER.minimumOpponents = MULTIPLAYER.maximumOpponents;
        }

        MINIMUM_PLAYERS.text = "" + MULTIPLAYER.minimumOpponents;
        MAXIMUM_PLAYERS.text = "" + MULTIPLAYER.maximumOpponents;
    }

    /// <summary>
    /// Raises the minimum by one, clamped first to the current maximum and then to 4. For example,
    /// with max 2 and min 2 the minimum stays at 2.
    /// </summary>
    public void PLUS_MIN_PLAYERS()
    {
        MULTIPLAYER.minimumOpponents += 1;
        if(MULTIPLAYER.minimumOpponents>MULTIPLAYER.maximumOpponents)
        {
            MULTIPLAYER.minimumOpponents = MULTIPLAYER.maximumOpponents;
        }

        if(MULTIPLAYER.minimumOpponents>4)
        {
            MULTIPLAYER.minimumOpponents = 4;
        }

        MINIMUM_PLAYERS.text = "" + MULTIPLAYER.minimumOpponents;
    }

    /// <summary>
    /// Lowers the minimum by one, with a floor of 1, and keeps it no greater than the maximum.
    /// </summary>
    public void MINIS_MIN_PLAYERS()
    {
        MULTIPLAYER.minimumOpponents -= 1;
        if(MULTIPLAYER.minimumOpponents<1)
        {
            MULTIPLAYER.minimumOpponents = 1;
        }

        if(MULTIPLAYER.minimumOpponents>MULTIPLAYER.maximumOpponents)
        {
            MULTIPLAYER.minimumOpponents = MULTIPLAYER.maximumOpponents;
        }

        MINIMUM_PLAYERS.text = "" + MULTIPLAYER.minimumOpponents;
    }

    /// <summary>
    /// Called when the player confirms the start. In free ride it closes the start panel and sets
    /// CAR_START at once, so the light countdown never runs. In a career race CAR_START stays false
    /// and START_LIGHTS_TIMER lets LIGHTS_TIMER count down to the start.
    /// </summary>
    public void START_RACE()
    {
        if(MENU_MANAGER.FREE_MODE_RIDE)
        {
            if(START_FREERIDE_UI.activeInHierarchy)
            {
                START_FREERIDE_UI.SetActive(false);
                CAR_START = true;
            }

            // The multiplayer panel is checked only inside the free-ride branch, because
            // multiplayer sessions also run with FREE_MODE_RIDE set.
            if(MENU_MANAGER.MULTIPLAYER_MODE)
            {
                if(START_MULTIPLAYER_UI.activeInHierarchy)
                {
                    START_MULTIPLAYER_UI.SetActive(false);
                    CAR_START = true;
                }
            }
        }

        FLAGS_3D.SetActive(false);
        ROT = false;
        GARAGE_MANAGMENT.DRAG_VIEW = 0;
        MAIN_UI.SetActive(true);
        MAIN_UI2.SetActive(true);
        RACE_INFO_UI.SetActive(false);
        START_LIGHTS_TIMER = true;

        // Start muted all audio while the race setup screens were shown; sound comes back here.
        AudioListener.volume = 1;
    }

    /// <summary>
    /// Picks one of 11 summer spawn points, since Random.Range with int arguments excludes the
    /// upper bound (0 to 10). The position and Y rotation in degrees go to RACE_DATA, which Start
    /// then uses to instantiate the car.
    /// </summary>
    public void RANDOM_POSITION_SUMMER()
    {
        int rnd = Random.Range(0, 11);
        if(rnd==0)
        {
            RACE_DATA.CAR_POSITION = new Vector3(1745.865f, 21.09f, 109.847f);
            RACE_DATA.CAR_ROTATION = 0;
        }
        if(rnd==1)
        {
            RACE_DATA.CAR_POSITION = new Vector3(1368.33f, 29.49f, 128.54f);
            RACE_DATA.CAR_ROTATION = -101.919f;
        }
        if(rnd==2)
        {
            RACE_DATA.CAR_POSITION = new Vector3(614.126f, 2.24f, 298.3452f);
            RACE_DATA.CAR_ROTATION = 22.003f;
        }
        if(rnd==3)
        {
            RACE_DATA.CAR_POSITION = new Vector3(184.7512f, 15.63f, 682.9822f);
            RACE_DATA.CAR_ROTATION = -172.108f;
        }
        if(rnd==4)
        {
            RACE_DATA.CAR_POSITION = new Vector3(280.8091f, 49.12f, 1894.002f);
            RACE_DATA.CAR_ROTATION = 95.038f;
        }
        if(rnd==5)
        {
            RACE_DATA.CAR_POSITION = new Vector3(1594.60f, 30.71f, 1944.36f);
            RACE_DATA.CAR_ROTATION = -98.200f;
        }
        if(rnd==6)
        {
            RACE_DATA.CAR_POSITION = new Vector3(1941.578f, 24.92f, 1816.987f);
            RACE_DATA.CAR_ROTATION = 0;
        }
        if(rnd==7)
        {
            RACE_DATA.CAR_POSITION = new Vector3(1305.52f, 12.26f, 1095.23f);
            RACE_DATA.CAR_ROTATION = -144.028f;
        }
        if(rnd==8)
        {
            RACE_DATA.CAR_POSITION = new Vector3(1908.622f, 23.52f, 619.6069f);
            RACE_DATA.CAR_ROTATION = -152.703f;
        }
        if(rnd==9)
        {
            RACE_DATA.CAR_POSITION = new Vector3(379.4185f, 30.26f, 920.0356f);
            RACE_DATA.CAR_ROTATION = 93.561f;
        }
        if(rnd==10)
        {
            RACE_DATA.CAR_POSITION = new Vector3(594.4869f, 1.60f, 391.5447f);
            RACE_DATA.CAR_ROTATION = 152.818f;
        }
    }

    /// <summary>
    /// Same scheme as the summer table, with 11 desert spawn points indexed 0 to 10.
    /// </summary>
    public void RANDOM_POSITION_DESERT()
    {
        int rnd = Random.Range(0, 11);
        if(rnd==0)
        {
            RACE_DATA.CAR_POSITION = new Vector3(1872.353f, -5.08f, 1404.439f);
            RACE_DATA.CAR_ROTATION = -136.235f;
        }
        if(rnd==1)
        {
            RACE_DATA.CAR_POSITION = new Vector3(683.22f, 12.72f, 1682.79f);
            RACE_DATA.CAR_ROTATION = 59.471f;
        }
        if(rnd==2)
        {
            RACE_DATA.CAR_POSITION = new Vector3(1645.175f, -4.37f, 1909.258f);
            RACE_DATA.CAR_ROTATION = 80.553f;
        }
        if(rnd==3)
        {
            RACE_DATA.CAR_POSITION = new Vector3(1457.35f, 12.48f, 768.02f);
            RACE_DATA.CAR_ROTATION = 82.428f;
        }
        if(rnd==4)
        {
            RACE_DATA.CAR_POSITION = new Vector3(1102.56f, 2.96f, 129.3465f);
            RACE_DATA.CAR_ROTATION = 68.97401f;
        }
        if(rnd==5)
        {
            RACE_DATA.CAR_POSITION = new Vector3(547.66f, -2.34f, 137.15f);
            RACE_DATA.CAR_ROTATION = -104.055f;
        }
        if(rnd==6)
        {
            RACE_DATA.CAR_POSITION = new Vector3(210.72f, -1.30f, 741.6f);
            RACE_DATA.CAR_ROTATION = 1.963f;
        }
        if(rnd==7)
        {
            RACE_DATA.CAR_POSITION = new Vector3(131.53f, -0.25f, 1660.83f);
            RACE_DATA.CAR_ROTATION = -183.896f;
        }
        if(rnd==8)
        {
            RACE_DATA.CAR_POSITION = new Vector3(606.15f, -4.87f, 1221.08f);
            RACE_DATA.CAR_ROTATION = 176.23f;
        }
        if(rnd==9)
        {
            RACE_DATA.CAR_POSITION = new Vector3(790.6957f, 4.64f, 650.0014f);
            RACE_DATA.CAR_ROTATION = 7.351f;
        }
        if(rnd==10)
        {
            RACE_DATA.CAR_POSITION = new Vector3(901.3091f, 4.99f, 344.0789f);
            RACE_DATA.CAR_ROTATION = 6.573f;
        }
    }

    /// <summary>
    /// Same scheme with 14 snow spawn points, because the range here is 0 to 13.
    /// </summary>
    public void RANDOM_POSITION_SNOW()
    {
        int rnd = Random.Range(0, 14);
        if(rnd==0)
        {
            RACE_DATA.CAR_POSITION = new Vector3(324.98f, 114.08f, 1451.49f);
            RACE_DATA.CAR_ROTATION = -6.295f;
        }
        if(rnd==1)
        {
            RACE_DATA.CAR_POSITION = new Vector3(398.41f, 102.91f, 1722.04f);
            RACE_DATA.CAR_ROTATION = -77.662f;
        }
        if(rnd==2)
        {
            RACE_DATA.CAR_POSITION = new Vector3(825.91f, 93.82f, 1784.71f);
            RACE_DATA.CAR_ROTATION = -70.639f;
        }
        if(rnd==3)
        {
            RACE_DATA.CAR_POSITION = new Vector3(1122.27f, 107.87f, 1401.45f);
            RACE_DATA.CAR_ROTATION = 169.77f;
        }
        if(rnd==4)
        {
            RACE_DATA.CAR_POSITION = new Vector3(918.29f, 105.73f, 1062.66f);
            RACE_DATA.CAR_ROTATION = -93.008f;
        }
        if(rnd==5)
        {
            RACE_DATA.CAR_POSITION = new Vector3(900.30f, 101.75f, 687.17f);
            RACE_DATA.CAR_ROTATION = 154.517f;
        }
        if(rnd==6)
        {
            RACE_DATA.CAR_POSITION = new Vector3(1381.327f, 107.20f, 918.5347f);
            RACE_DATA.CAR_ROTATION = -145.102f;
        }
        if(rnd==7)
        {
            RACE_DATA.CAR_POSITION = new Vector3(1449.58f, 101.84f, 1606.63f);
            RACE_DATA.CAR_ROTATION = 133.872f;
        }
        if(rnd==8)
        {
            RACE_DATA.CAR_POSITION = new Vector3(1743.16f, 91.70f, 1864.51f);
            RACE_DATA.CAR_ROTATION = -45.623f;
        }
        if(rnd==9)
        {
            RACE_DATA.CAR_POSITION = new Vector3(1782.971f, 94.47f, 1566.95f);
            RACE_DATA.CAR_ROTATION = 76.93401f;
        }
        if(rnd==10)
        {
            RACE_DATA.CAR_POSITION = new Vector3(1826.72f, 76.93f, 1084.52f);
            RACE_DATA.CAR_ROTATION = -57.489f;
        }
        if(rnd==11)
        {
            RACE_DATA.CAR_POSITION = new Vector3(1418.76f, 105.71f, 669.0045f);
            RACE_DATA.CAR_ROTATION = 0;
        }
        if(rnd==12)
        {
            RACE_DATA.CAR_POSITION = new Vector3(1801.783f, 77.53f, 692.8367f);
            RACE_DATA.CAR_ROTATION = -66.094f;
        }
        if(rnd==13)
        {
            RACE_DATA.CAR_POSITION = new Vector3(1859.17f, 84.66f, 282.50f);
            RACE_DATA.CAR_ROTATION = -82.514f;
        }
    }

    /// <summary>
    /// Read from PlayerPrefs when the scene starts; it is 0 if the key was never written.
    /// </summary>
    public static int HELPER;

    /// <summary>
    /// Sets up the scene before the first frame. The free-ride path turns this component off after
    /// spawning. The career path resets all static race state left over from the previous scene,
    /// activates this race's objects, spawns the car and fills the info box.
    /// </summary>
    void Start()
    {
        GAME_MANAGER = GameObject.Find("GAME_MANAGMENT");

        HELPER = PlayerPrefs.GetInt("HELPER");

        // A static flag keeps its value across scene loads, so it is cleared before any finish
        // logic can read it.
        STAVKA_P = false;

        if(MENU_MANAGER.FREE_MODE_RIDE)
        {
            // Scene indices 3, 4 and 5 choose the summer, snow and desert spawn tables.
            if(Application.loadedLevel==3)
            {
                RANDOM_POSITION_SUMMER();
            }

            if(Application.loadedLevel==4)
            {
                RANDOM_POSITION_SNOW();
            }

            if(Application.loadedLevel==5)
            {
                RANDOM_POSITION_DESERT();
            }

            if(MENU_MANAGER.MULTIPLAYER_MODE==false)
            {
                // FREE_RIDE_SEL_CAR is one-based, so 1 selects PLAYER_CAR_PREFAB[0]. In
                // multiplayer no car is spawned here.
                GameObject CAR = Instantiate(PLAYER_CAR_PREFAB[(MENU_MANAGER.FREE_RIDE_SEL_CAR-1)], RACE_DATA.CAR_POSITION, this.transform.rotation);
                CAR.transform.rotation = Quaternion.Euler(0.0f, RACE_DATA.CAR_ROTATION, 0.0f);
            }

            // Disabling the component stops Update, and so the clocks, lights and star checks, for
            // free ride. The public button handlers still work.
            this.enabled = false;
        }

        KOEF_ = 1;

        PLAYER_MONEY_ADD = 0;
        PLAYER_XP_ADD = 0;

        if(!MENU_MANAGER.FREE_MODE_RIDE)
        {

            // The bet button appears only if this race has never been won. The key
            // "SEASON_<season>RACE_<id>" is set to 1 by the first winning finish.
            if(PlayerPrefs.GetInt("SEASON_"+RACE_PREFAB.SEASON+"RACE_"+RACE_PREFAB.ID_)==0)
            {
                STAVKA_BUTTON.SetActive(true);
            }else
            {
                STAVKA_BUTTON.SetActive(false);
            }

            SPEEDCAM_RESULT = 0;

            TIMER_SEC.text = " 00:";
            TIMER_MIN.text = "0" + MIN + ":";
            TIMER_MSEC.text = " 00";

            // Starting value of the critical countdown used by the classic and speed clocks. The
            // checkpoint clock resets it to 9 itself.
            critical_msec_ = 0.99f;
            critical_sec_ = 9;

            CLASSIC_CHEKPOINT = 0;

            KUDA_HELPER = 0;

            // FINISH.FINISH_ and TM_ are static, so values left over from the previous race must
            // be cleared, or the finish screen would appear at once.
            FINISH.FINISH_ = false;
            TM_ = false;

            ROT = true;

            GARAGE_MANAGMENT.DRAG_VIEW = 1;

            START_LIGHTS_TIMER = false;

            CAR_START = false;

            MAIN_UI.SetActive(false);
            MAIN_UI2.SetActive(false);
            RACE_INFO_UI.SetActive(true);

            FLAGS_3D.SetActive(true);

            // Muted until START_RACE turns the volume back up.
            AudioListener.volume = 0;

            // SETUP SEASON AND RACE OBJ'S
            for(int i=0; i < SEASON_OBJ.Length; i++)
            { 
                SEASON_OBJ[i].SetActive(false);
            }
            SEASON_OBJ[RACE_PREFAB.SEASON].SetActive(true);

            if(RACE_PREFAB.SEASON==0)
            {
                RACE_ID_SEASON1[RACE_PREFAB.ID_].SetActive(true);
            }
            if(RACE_PREFAB.SEASON==1)
            {
                RACE_ID_SEASON2[RACE_PREFAB.ID_].SetActive(true);
            }
            if(RACE_PREFAB.SEASON==2)
            {
                RACE_ID_SEASON3[RACE_PREFAB.ID_].SetActive(true);
            }
            if(RACE_PREFAB.SEASON==3)
            {
                RACE_ID_SEASON4[RACE_PREFAB.ID_].SetActive(true);
            }
            if(RACE_PREFAB.SEASON==4)
            {
                RACE_ID_SEASON5[RACE_PREFAB.ID_].SetActive(true);
            }
            if(RACE_PREFAB.SEASON==5)
            {
                RACE_ID_SEASON6[RACE_PREFAB.ID_].SetActive(true);
            }
            if(RACE_PREFAB.SEASON==6)
            {
                RACE_ID_SEASON7[RACE_PREFAB.ID_].SetActive(true);
            }
            if(RACE_PREFAB.SEASON==7)
            {
                RACE_ID_SEASON8[RACE_PREFAB.ID_].SetActive(true);
            }
            if(RACE_PREFAB.SEASON==8)
            {
                RACE_ID_SEASON9[RACE_PREFAB.ID_].SetActive(true);
            }
            if(RACE_PREFAB.SEASON==9)
            {
                RACE_ID_SEASON10[RACE_PREFAB.ID_].SetActive(true);
            }
            if(RACE_PREFAB.SEASON==10)
            {
                RACE_ID_SEASON11[RACE_PREFAB.ID_].SetActive(true);
            }

            // The race begins at normal speed; Update then ramps the time scale to 1.2, the only
            // value at which the clocks tick.
            Time.timeScale = 1.0f;

            // In a career race the car index comes from RACE_PREFAB.NEED_CAR, zero-based, unlike
            // the one-based free-ride selection.
            PLAYER_CAR = Instantiate(PLAYER_CAR_PREFAB[RACE_PREFAB.NEED_CAR], RACE_DATA.CAR_POSITION, this.transform.rotation);
            PLAYER_CAR.transform.rotation = Quaternion.Euler(0.0f, RACE_DATA.CAR_ROTATION, 0.0f);

            // The STAR1, STAR2 and STAR3 keys hold the drift, air and speed stars. A stored star
            // shows lit with a done label and sets its completed flag, so Update never awards it
            // again. An unearned star shows dimmed with its points threshold.
            if(PlayerPrefs.GetInt("SEASON_"+RACE_PREFAB.SEASON+"RACE_"+RACE_PREFAB.ID_+"STAR1")==1)
            {
                INFOBOX_STAR1.color = new Color(1, 1, 1, 1);
                if(MENU_MANAGER.LANGUAGE==0)
                {
                    INFOBOX_STAR1_TXT.text = "Выполнено";
                }else
                {
                    INFOBOX_STAR1_TXT.text = "Done";
                }
                DRIFT_COMPLETED_STAR = true;
            }else
            {
                if(MENU_MANAGER.LANGUAGE==0)
                {
                    INFOBOX_STAR1_TXT.text = ""+RACE_PREFAB.DRIFT_TIME_STAR_+" очков";
                }else
                {
                    INFOBOX_STAR1_TXT.text = ""+RACE_PREFAB.DRIFT_TIME_STAR_+" points";
                }
                INFOBOX_STAR1.color = new Color(0, 0, 0, 0.4f);
            }
            if(PlayerPrefs.GetInt("SEASON_"+RACE_PREFAB.SEASON+"RACE_"+RACE_PREFAB.ID_+"STAR2")==1)
            {
                INFOBOX_STAR2.color = new Color(1, 1, 1, 1);
                if(MENU_MANAGER.LANGUAGE==0)
                {
                    INFOBOX_STAR2_TXT.text = "Выполнено";
                }else
                {
                    INFOBOX_STAR2_TXT.text = "Done";
                }
                AIR_COMPLETED_STAR = true;
            }else
            {
                INFOBOX_STAR2.color = new Color(0, 0, 0, 0.4f);
                if(MENU_MANAGER.LANGUAGE==0)
                {
                    INFOBOX_STAR2_TXT.text = ""+RACE_PREFAB.AIR_TIME_STAR_+" очков";
                }else
                {
                    INFOBOX_STAR2_TXT.text = ""+RACE_PREFAB.AIR_TIME_STAR_+" points";
                }
            }

            if(PlayerPrefs.GetInt("SEASON_"+RACE_PREFAB.SEASON+"RACE_"+RACE_PREFAB.ID_+"STAR3")==1)
            {
                INFOBOX_STAR3.color = new Color(1, 1, 1, 1);
                if(MENU_MANAGER.LANGUAGE==0)
                {
                    INFOBOX_STAR3_TXT.text = "Выполнено";
                }else
                {
                    INFOBOX_STAR3_TXT.text = "Done";
                }
                SPEED_COMPLETED_STAR = true;
            }else
            {
                INFOBOX_STAR3.color = new Color(0, 0, 0, 0.4f);
                if(MENU_MANAGER.LANGUAGE==0)
                {
                    INFOBOX_STAR3_TXT.text = ""+RACE_PREFAB.SPEED_TIME_STAR_+" очков";
                }else
                {
                    INFOBOX_STAR3_TXT.text = ""+RACE_PREFAB.SPEED_TIME_STAR_+" points";
                }
            }

            // Base prize. ACCEPT_STAVKA rewrites this text with the bet payout added.
            INFOBOX_PRIZ.text = ""+RACE_PREFAB.MONEY_+" $";

            // SETUP RACE TYPE
            if(RACE_PREFAB.RACE_TYPE==0)
            {
                CURRENT_POSITION = 3;
                RACE_POSITION.text = "" + CURRENT_POSITION + " / 3";
                RACING_POS_CHECKPOINT_PLAYER = 0;
                RACING_POS_CHECKPOINT_AI1 = 0;
                RACING_POS_CHECKPOINT_AI2 = 0;

                PATH_UI.SetActive(true);
                PATH__1CH.color = new Color(1, 1, 1, 1);
                PATH__2CH.color = new Color(1, 1, 1, 1);
                PATH__3CH.color = new Color(1, 1, 1, 1);
                path_fill = 0;
                PATH__FILL.fillAmount = 0;

                RACE_RACING_UI.SetActive(true);
                INFO_RACING_UI.SetActive(true);
            }

            if(RACE_PREFAB.RACE_TYPE==1)// CLASSIC RACE
            {
                PATH_UI.SetActive(true);
                PATH__1CH.color = new Color(1, 1, 1, 1);
                PATH__2CH.color = new Color(1, 1, 1, 1);
                PATH__3CH.color = new Color(1, 1, 1, 1);
                path_fill = 0;
                PATH__FILL.fillAmount = 0;

                RACE_CLASSIC_UI.SetActive(true);
                INFO_CLASSIC_UI.SetActive(true);

                // Minutes always get a leading 0 and seconds are padded to two digits. For
                // example, a target of 1 min 5 s shows "01:" and "05", and "01:05:00" in the info
                // box.
                CLASSIC_MIN.text = "0" + RACE_PREFAB.TARGET_MIN_ + ":";
                if(RACE_PREFAB.TARGET_SEC_<10)
                {
                    CLASSIC_SEC.text = "0" + RACE_PREFAB.TARGET_SEC_;
                }else
                {
                    CLASSIC_SEC.text = "" + RACE_PREFAB.TARGET_SEC_;
                }

                if(RACE_PREFAB.TARGET_SEC_<10)
                {
                    INFO_BOX_CLASSIC_TIME.text = "0" + RACE_PREFAB.TARGET_MIN_ + ":0" + RACE_PREFAB.TARGET_SEC_ + ":00";
                }else
                {
                    INFO_BOX_CLASSIC_TIME.text = "0" + RACE_PREFAB.TARGET_MIN_ + ":" + RACE_PREFAB.TARGET_SEC_ + ":00";
                }
            }
            // The checkpoint type counts down from 0:30. A bet lowers the start to 20 seconds, and
            // each checkpoint adds the time it grants.
            if(RACE_PREFAB.RACE_TYPE==2)// CHECKPOINT RACE
            {
                PATH_UI.SetActive(true);
                PATH__1CH.color = new Color(1, 1, 1, 1);
                PATH__2CH.color = new Color(1, 1, 1, 1);
                PATH__3CH.color = new Color(1, 1, 1, 1);
                path_fill = 0;
                PATH__FILL.fillAmount = 0;

                RACE_CHECKPOINT_UI.SetActive(true);
                INFO_CHECKPOINT_UI.SetActive(true);

                MIN = 0;
                SEC = 30;
                MSEC = 0.99f;
            }
            if(RACE_PREFAB.RACE_TYPE==3)// SPEED RACE
            {
                PATH_UI.SetActive(true);
                PATH__1CH.color = new Color(1, 1, 1, 1);
                PATH__2CH.color = new Color(1, 1, 1, 1);
                PATH__3CH.color = new Color(1, 1, 1, 1);
                path_fill = 0;
                PATH__FILL.fillAmount = 0;

                // Resets the speed-camera gauge and its label to the zero total set a few lines
                // above.
                SPEED_CAM_FILL.fillAmount = 0;
                if(MENU_MANAGER.LANGUAGE==0)
                {
                    SPEED_CAM_RESULT.text = ""+SPEEDCAM_RESULT+" Км";
                }else
                {
                    SPEED_CAM_RESULT.text = ""+SPEEDCAM_RESULT+" Km";
                }

                RACE_SPEED_UI.SetActive(true);
                INFO_SPEED_UI.SetActive(true);

                if(MENU_MANAGER.LANGUAGE==0)
                {
                    INFO_BOX_SPEED_TIME.text = ""+RACE_PREFAB.TARGET_SPEED_+" Км";
                }else
                {
                    INFO_BOX_SPEED_TIME.text = ""+RACE_PREFAB.TARGET_SPEED_+" Km";
                }
            }

            FREE_UI.SetActive(false);
        }
        else
        {
            // Free ride always uses the racing type and starts directly at time scale 1.2, with no
            // ramp.
            RACE_PREFAB.RACE_TYPE = 0;

            Time.timeScale = 1.2f;

            GARAGE_MANAGMENT.DRAG_VIEW = 1;

            ROT = true;

            START_LIGHTS_TIMER = false;

            CAR_START = false;

            MAIN_UI.SetActive(false);
            MAIN_UI2.SetActive(false);


            if(MENU_MANAGER.MULTIPLAYER_MODE==false)
            {
                START_FREERIDE_UI.SetActive(true);
            }else
            {
                START_MULTIPLAYER_UI.SetActive(true);

                // Default opponent range for the multiplayer lobby, before the player adjusts it
                // with the plus and minus buttons.
                MULTIPLAYER.minimumOpponents = 1;
                MULTIPLAYER.maximumOpponents = 4;
                MULTIPLAYER.gameVariation = 0;

                MINIMUM_PLAYERS.text = "" + MULTIPLAYER.minimumOpponents;
                MAXIMUM_PLAYERS.text = "" + MULTIPLAYER.maximumOpponents;
            }

            FLAGS_3D.SetActive(true);

            AudioListener.volume = 0;

            RACE_UI.SetActive(false);
            FREE_UI.SetActive(true);
        }

    }

    /// <summary>
    /// One flag per race type. Each makes the lose-screen achievement reports happen once, since
    /// the finish block repeats every frame.
    /// </summary>
    bool check_1, check_2, check_3, check_4;

    /// <summary>
    /// Raised by another script to take 3 seconds off the clock. It is consumed only in classic
    /// races, through TIMER_.
    /// </summary>
    public static bool TM_;

    /// <summary>
    /// Per-frame driver. It handles the flags other scripts raise, animates effects, ramps the time
    /// scale, runs the clock and start lights, and builds the finish screen once FINISH.FINISH_ is
    /// true.
    /// </summary>
    void Update()
    {
        if(TM_==true)
        {
            if(RACE_PREFAB.RACE_TYPE==1)
            {
                TIMER_();
                TM_ = false;
            }
        }

        // Hides the star popup four seconds after an award.
        if(star_timer>0)
        {
            star_timer -= Time.deltaTime;
            if(star_timer<0.1f)
            {
                star_timer = 0;
                STAR1_OBJ.SetActive(false);
                STAR2_OBJ.SetActive(false);
                STAR3_OBJ.SetActive(false);
            }
        }

        if(!MENU_MANAGER.FREE_MODE_RIDE)
        {
            // Direction arrows are used only in racing, classic and speed races. All three are set
            // back to full opacity each frame, and the fade below overrides that in the same
            // frame.
            if(RACE_PREFAB.RACE_TYPE==1||RACE_PREFAB.RACE_TYPE==0||RACE_PREFAB.RACE_TYPE==3)
            {
                LEFT_ROT.GetComponent<UnityEngine.UI.Image>().color = new Color(1,1,1,1);
                RIGHT_ROT.GetComponent<UnityEngine.UI.Image>().color = new Color(1,1,1,1);
                LF_ROT.GetComponent<UnityEngine.UI.Image>().color = new Color(1,1,1,1);
                if(KUDA_HELPER==1)
                {
                    LEFT_ROT.SetActive(true);
                    RIGHT_ROT.SetActive(false);
                    LF_ROT.SetActive(false);
                    KUDA_HELPER = 0;
                    helper_timer = 2;
                }
                if(KUDA_HELPER==2)
                {
                    LEFT_ROT.SetActive(false);
                    RIGHT_ROT.SetActive(true);
                    LF_ROT.SetActive(false);
                    KUDA_HELPER = 0;
                    helper_timer = 2;
                }
                if(KUDA_HELPER==3)
                {
                    LEFT_ROT.SetActive(false);
                    RIGHT_ROT.SetActive(false);
                    LF_ROT.SetActive(true);
                    KUDA_HELPER = 0;
                    helper_timer = 2;
                }

                // The arrow stays solid while helper_timer drops from 2 to 1 at half speed, which
                // takes 2 s. Below 1 it loses 2.5 per second and its value becomes the alpha, so
                // fading to 0.1 takes about 0.36 s before the arrows hide.
                if(helper_timer>0)
                {
                    helper_timer -= (Time.deltaTime/2);
                    if(helper_timer<1)
                        helper_timer -= (Time.deltaTime*2);
                    

                    if(helper_timer<1)
                    {
                        LEFT_ROT.GetComponent<UnityEngine.UI.Image>().color = new Color(1,1,1,helper_timer);
                        RIGHT_ROT.GetComponent<UnityEngine.UI.Image>().color = new Color(1,1,1,helper_timer);
                        LF_ROT.GetComponent<UnityEngine.UI.Image>().color = new Color(1,1,1,helper_timer);
                    }
                    if(helper_timer<0.1f)
                    {
                        LEFT_ROT.SetActive(false);
                        RIGHT_ROT.SetActive(false);
                        LF_ROT.SetActive(false);
                        helper_timer = 0;
                    }
                }
                
                // Adds the car's current speed, truncated to an int, at each camera. The gauge
                // shows the total as a share of the target, capped at full. For example, hits of
                // 120, 150 and 180 against a target of 500 give 450 and a fill of 0.9.
                if(UPD_SPEED_POS==true)
                {
                    SPEED_EFFECT.SetActive(true);
                    speed_float = 0.9f;
                    AudioSource.PlayClipAtPoint(CAM_SND, Camera.main.transform.position);
                    SPEEDCAM_RESULT += (int)PLAYER_CAR.GetComponent<RCC_CarControllerV3>().speed;
                    SPEED_CAM_FILL.fillAmount = (float)SPEEDCAM_RESULT / (float)RACE_PREFAB.TARGET_SPEED_;
                    if(SPEED_CAM_FILL.fillAmount>1)
                    {
                        SPEED_CAM_FILL.fillAmount = 1;
                    }
                    if(MENU_MANAGER.LANGUAGE==0)
                    {
                        SPEED_CAM_RESULT.text = SPEEDCAM_RESULT + " Км";
                    }else
                    {
                        SPEED_CAM_RESULT.text = SPEEDCAM_RESULT + " Km";
                    }
                    UPD_SPEED_POS = false;
                }

                // Rank from strict comparisons against the two AI counters. For example, player 5,
                // AI1 4 and AI2 6 gives rank 2. Any tie matches no branch, so the previous rank
                // stays.
                if(UPD_POS==true)
                {
                    if(RACING_POS_CHECKPOINT_PLAYER < RACING_POS_CHECKPOINT_AI1 & RACING_POS_CHECKPOINT_PLAYER < RACING_POS_CHECKPOINT_AI2)
                    {
                        CURRENT_POSITION = 3;
                    }
                    if(RACING_POS_CHECKPOINT_PLAYER > RACING_POS_CHECKPOINT_AI1 & RACING_POS_CHECKPOINT_PLAYER < RACING_POS_CHECKPOINT_AI2)
                    {
                        CURRENT_POSITION = 2;
                    }
                    if(RACING_POS_CHECKPOINT_PLAYER > RACING_POS_CHECKPOINT_AI2 &RACING_POS_CHECKPOINT_PLAYER < RACING_POS_CHECKPOINT_AI1)
                    {
                        CURRENT_POSITION = 2;
                    }
                    if(RACING_POS_CHECKPOINT_PLAYER > RACING_POS_CHECKPOINT_AI1 & RACING_POS_CHECKPOINT_PLAYER > RACING_POS_CHECKPOINT_AI2)
                    {
                        CURRENT_POSITION = 1;
                    }
                    RACE_POSITION.text = "" + CURRENT_POSITION + " / 3";
                    UPD_POS = false;
                }
            }

            // Checkpoint type. A non-zero CHECKPOINT_.ADD_SEC_ means a checkpoint was just hit; it
            // is counted once and cleared at the end of the block.
            if(RACE_PREFAB.RACE_TYPE==2)
            {
                if(CHECKPOINT_.ADD_SEC_>0&FINISH.FINISH_==false)
                {
                    CHECKPOINT_POS_+=1;

                    // The warning countdown gains the bonus only while it is under 10 seconds.
                    if(critical_sec_<10)
                    {
                        critical_sec_ += CHECKPOINT_.ADD_SEC_;
                    }
                    EVENTS_MANAGMENT.TIME_PICKUP = true;
                    EVENTS_MANAGMENT.TIME_ADD_ = CHECKPOINT_.ADD_SEC_;

                    CHECKPOINT_EFFECT.SetActive(true);
                    checkpoint_float = 0.9f;

                    // Adds the bonus with a carry into minutes. For example, SEC 52 plus 15 gives
                    // 67, which becomes SEC 7 and one more minute.
                    if(SEC+CHECKPOINT_.ADD_SEC_<60)
                    {
                        SEC+=CHECKPOINT_.ADD_SEC_;
                    }else
                    {
                        SEC=SEC+CHECKPOINT_.ADD_SEC_-60;
                        MIN+=1;
                    }
                    CHECKPOINT_.ADD_SEC_ = 0;
                }

                CHECKPOINT_INFO_.text = CHECKPOINT_POS_ +" / "+STRELKA_MANAGMENT.ALL_POINTS_;
            }


            // Raises the bar toward path_fill at 1/8 per second, so one checkpoint's 0.25 takes 2
            // s. Crossing 0.24, 0.49 and 0.74 turns markers 1, 2 and 3 yellow; 0/255 is integer
            // division and gives 0 blue.
            if(path_fill>PATH__FILL.fillAmount)
            {
                PATH__FILL.fillAmount+=(Time.deltaTime/8);
                if(PATH__FILL.fillAmount>0.24f)
                {
                    PATH__1CH.color = new Color(1,1,(0/255),1);
                }
                if(PATH__FILL.fillAmount>0.49f)
                {
                    PATH__2CH.color = new Color(1,1,(0/255),1);
                }
                if(PATH__FILL.fillAmount>0.74f)
                {
                    PATH__3CH.color = new Color(1,1,(0/255),1);
                }
            }

            // Each checkpoint entry adds a quarter to the path target and starts the green flash,
            // then the flag is cleared so it counts once.
            if(CHECKPOINT.ENTER_==true)
            {
                CLASSIC_CHEKPOINT += 1;

                path_fill = path_fill + 0.25f;
                CHECKPOINT_EFFECT.SetActive(true);
                checkpoint_float = 0.9f;

                CHECKPOINT.ENTER_ = false;
            }

            // Fades the speed-camera sprite in cyan-blue using speed_float as alpha, then hides it
            // below 0.1.
            if(speed_float>0)
            {
                speed_float-=Time.deltaTime;
                SPEED_EFFECT.GetComponent<SpriteRenderer>().color = new Color(0,0.7f,1,speed_float);
                if(speed_float<0.1f)
                {
                    SPEED_EFFECT.SetActive(false);
                    speed_float = 0;
                }
            }

            if(checkpoint_float>0)
            {
                checkpoint_float-=Time.deltaTime;
                CHECKPOINT_EFFECT.GetComponent<SpriteRenderer>().color = new Color(0,1,0,checkpoint_float);
                if(checkpoint_float<0.1f)
                {
                    CHECKPOINT_EFFECT.SetActive(false);
                    checkpoint_float = 0;
                }
            }


            // Star checks run every frame until the finish. Reaching a threshold stores the star
            // key, adds one to the STARS total, saves at once and shows that star's popup, which
            // also hides the arrows. The completed flag then stops any repeat.
            if(DRIFT_COMPLETED_STAR==false&FINISH.FINISH_==false)
            {
                if(GAME_MANAGER.GetComponent<EVENTS_MANAGMENT>().DRIFT_SCORES>=RACE_PREFAB.DRIFT_TIME_STAR_)
                {
                    PlayerPrefs.SetInt("SEASON_"+RACE_PREFAB.SEASON+"RACE_"+RACE_PREFAB.ID_+"STAR1", 1);
                    PlayerPrefs.SetInt("STARS", PlayerPrefs.GetInt("STARS") + 1);
                    PlayerPrefs.Save();

                    star_timer = 4;
                    STAR1_OBJ.SetActive(true);
                    STAR2_OBJ.SetActive(false);
                    STAR3_OBJ.SetActive(false);
                    LEFT_ROT.SetActive(false);
                    RIGHT_ROT.SetActive(false);
                    LF_ROT.SetActive(false);
                    DRIFT_COMPLETED_STAR = true;
                }
            }

            if(AIR_COMPLETED_STAR==false&FINISH.FINISH_==false)
            {
                if(GAME_MANAGER.GetComponent<EVENTS_MANAGMENT>().AIR_SCORES>=RACE_PREFAB.AIR_TIME_STAR_)
                {
                    PlayerPrefs.SetInt("SEASON_"+RACE_PREFAB.SEASON+"RACE_"+RACE_PREFAB.ID_+"STAR2", 1);
                    PlayerPrefs.SetInt("STARS", PlayerPrefs.GetInt("STARS") + 1);
                    PlayerPrefs.Save();

                    star_timer = 4;
                    STAR1_OBJ.SetActive(false);
                    STAR2_OBJ.SetActive(true);
                    STAR3_OBJ.SetActive(false);
                    LEFT_ROT.SetActive(false);
                    RIGHT_ROT.SetActive(false);
                    LF_ROT.SetActive(false);
                    AIR_COMPLETED_STAR = true;
                }
            }

            if(SPEED_COMPLETED_STAR==false&FINISH.FINISH_==false)
            {
                if(GAME_MANAGER.GetComponent<EVENTS_MANAGMENT>().SPEED_SCORES>=RACE_PREFAB.SPEED_TIME_STAR_)
                {
                    PlayerPrefs.SetInt("SEASON_"+RACE_PREFAB.SEASON+"RACE_"+RACE_PREFAB.ID_+"STAR3", 1);
                    PlayerPrefs.SetInt("STARS", PlayerPrefs.GetInt("STARS") + 1);
                    PlayerPrefs.Save();

                    star_timer = 4;
                    STAR1_OBJ.SetActive(false);
                    STAR2_OBJ.SetActive(false);
                    STAR3_OBJ.SetActive(true);
                    LEFT_ROT.SetActive(false);
                    RIGHT_ROT.SetActive(false);
                    LF_ROT.SetActive(false);
                    SPEED_COMPLETED_STAR = true;
                }
            }
        }

        // Escape or the BACK button opens the pause screen. PAUSE acts only while CAR_START is
        // true.
        if(Input.GetKeyUp(KeyCode.Escape) || Input.GetButtonUp("BACK")) // BACK
        {
            PAUSE();
        }

        // Grows the time scale in proportion to its own value until it snaps to exactly 1.2.
        // Time.deltaTime is itself scaled, so the climb from RESUME's 0.1 starts slowly and then
        // speeds up. The snap matters because the clocks test for 1.2 with equality.
        if(!PAUSE_UI.activeInHierarchy && Time.timeScale<1.2f)
        {
            Time.timeScale += Time.deltaTime * Time.timeScale * 10;
            if(Time.timeScale>1.18f)
            {
                Time.timeScale = 1.2f;
            }
        }

        // The clocks tick only at full race speed, so they stand still while the time scale
        // recovers after a resume.
        if(CAR_START==true&&Time.timeScale==1.2f)
        {
            if(RACE_PREFAB.RACE_TYPE!=2)
            {
                TIMER();
            }else
            {
                CHECKPOINT_TIMER();
            }
        }

        LIGHTS_TIMER();

        // This block repeats on every frame after the finish. Its one-time side effects (saved
        // progress, achievements, STARS) are guarded by upd_data and the check_ flags.
        if(FINISH.FINISH_==true)
        {
            RADIO_.SetActive(false);
            if(STRELA!=null)
            {
                STRELA.SetActive(false);
            }

            // Full brake holds the car still behind the finish panel.
            PLAYER_CAR.GetComponent<RCC_CarControllerV3>().brakeInput = 1f;
            GameObject AUDIO_SOURCES = GameObject.Find("All Audio Sources");
            if(AUDIO_SOURCES!=null)
            {
                AUDIO_SOURCES.SetActive(false);
            }

            MAIN_UI.SetActive(false);
            MAIN_UI2.SetActive(false);

            CAR_START = false;

            CAM.GetComponent<RCC_Camera>().cameraMode = RCC_Camera.CameraMode.TPS;
            ROT = true;
            GARAGE_MANAGMENT.DRAG_VIEW = 1;

            FINISH_UI.SetActive(true);

            // With a bet in place, the money shown is the base prize plus the stake times the
            // multiplier. For example, 1000 plus 500 at x3 shows "+ 2500 $".
            if(STAVKA_ACCEPT_INT>0)
            {
                Social.ReportProgress("YOUR_ACHIEVEMENT_ID_2", 100.0f, (bool success) => {});

                bool opr = false;
                int summ_multiplay = 0;

                if(opr==false)
                {
                    summ_multiplay = RACE_PREFAB.MONEY_ + STAVKA_ACCEPT_INT*1;
                    
                    opr = true;
                }
                
                // Exposes to other scripts whether this finish included an accepted bet.
                STAVKA_P = true;

                FINISH_MONEY_WIN.text = "+ "+summ_multiplay+" $";

            }else
            {
                STAVKA_P = false;
                FINISH_MONEY_WIN.text = "+ "+RACE_PREFAB.MONEY_+" $";
            }

            if(MENU_MANAGER.LANGUAGE==0)
            {
                // Shows RACE_PREFAB.XP_ scaled by 100 and rounded.
                FINISH_XP_WIN.text = "+ "+Mathf.Round((RACE_PREFAB.XP_*10000)/100)+" ОП";
                FINISH_DET_WIN.text = "+ "+RACE_PREFAB.DET_+" ДЕТ";
                
            }else
            {
                FINISH_XP_WIN.text = "+ "+Mathf.Round((RACE_PREFAB.XP_*10000)/100)+" XP";
                FINISH_DET_WIN.text = "+ "+RACE_PREFAB.DET_+" DET";
            }

            // Rebuilds the three star rows from the stored keys, the same way Start fills the info
            // box. This picks up stars earned during the race.
            if(PlayerPrefs.GetInt("SEASON_"+RACE_PREFAB.SEASON+"RACE_"+RACE_PREFAB.ID_+"STAR1")==1)
            {
                FINISH_STAR1.color = new Color(1, 1, 1, 1);
                if(MENU_MANAGER.LANGUAGE==0)
                {
                    FINISH_STAR1_TXT.text = "Выполнено";
                }else
                {
                    FINISH_STAR1_TXT.text = "Done";
                }
                DRIFT_COMPLETED_STAR = true;
            }else
            {
                if(MENU_MANAGER.LANGUAGE==0)
                {
                    FINISH_STAR1_TXT.text = ""+RACE_PREFAB.DRIFT_TIME_STAR_+" очков";
                }else
                {
                    FINISH_STAR1_TXT.text = ""+RACE_PREFAB.DRIFT_TIME_STAR_+" points";
                }
                FINISH_STAR1.color = new Color(0, 0, 0, 0.4f);
            }
            if(PlayerPrefs.GetInt("SEASON_"+RACE_PREFAB.SEASON+"RACE_"+RACE_PREFAB.ID_+"STAR2")==1)
            {
                FINISH_STAR2.color = new Color(1, 1, 1, 1);
                if(MENU_MANAGER.LANGUAGE==0)
                {
                    FINISH_STAR2_TXT.text = "Выполнено";
                }else
                {
                    FINISH_STAR2_TXT.text = "Done";
                }
                AIR_COMPLETED_STAR = true;
            }else
            {
                FINISH_STAR2.color = new Color(0, 0, 0, 0.4f);
                if(MENU_MANAGER.LANGUAGE==0)
                {
                    FINISH_STAR2_TXT.text = ""+RACE_PREFAB.AIR_TIME_STAR_+" очков";
                }else
                {
                    FINISH_STAR2_TXT.text = ""+RACE_PREFAB.AIR_TIME_STAR_+" points";
                }
            }

            if(PlayerPrefs.GetInt("SEASON_"+RACE_PREFAB.SEASON+"RACE_"+RACE_PREFAB.ID_+"STAR3")==1)
            {
                FINISH_STAR3.color = new Color(1, 1, 1, 1);
                if(MENU_MANAGER.LANGUAGE==0)
                {
                    FINISH_STAR3_TXT.text = "Выполнено";
                }else
                {
                    FINISH_STAR3_TXT.text = "Done";
                }
                SPEED_COMPLETED_STAR = true;
            }else
            {
                FINISH_STAR3.color = new Color(0, 0, 0, 0.4f);
                if(MENU_MANAGER.LANGUAGE==0)
                {
                    FINISH_STAR3_TXT.text = ""+RACE_PREFAB.SPEED_TIME_STAR_+" очков";
                }else
                {
                    FINISH_STAR3_TXT.text = ""+RACE_PREFAB.SPEED_TIME_STAR_+" points";
                }
            }

            // Racing type: any rank above 1 is a loss. A loss reports the lose achievements once
            // and sets get_mng so CLOSE_FINISH pays nothing.
            if(RACE_PREFAB.RACE_TYPE==0) // RACING
            {
                if(CURRENT_POSITION>1)
                {
                    if(check_1==false)
                    {
                        if(STAVKA_ACCEPT_INT>0)
                        {
                            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_3", 100.0f, (bool success) => {});
                        }

                        Social.ReportProgress("YOUR_ACHIEVEMENT_ID_5", 100.0f, (bool success) => {});
                        
                        FINISH_UI_LOSE.SetActive(true);
                        FINISH_UI_WIN.SetActive(false);
                    }
                    get_mng = true;

                    check_1 = true;

                }else
                {
                    // Winning marks the race as completed and adds one to STARS only on its first
                    // win. These PlayerPrefs writes are saved later, by CLOSE_FINISH or by another
                    // Save call.
                    if(upd_data==false)
                    {
                        Social.ReportProgress("YOUR_ACHIEVEMENT_ID_4", 100.0f, (bool success) => {});
                        if(PlayerPrefs.GetInt("SEASON_"+RACE_PREFAB.SEASON+"RACE_"+RACE_PREFAB.ID_)==0)
                        {
                            PlayerPrefs.SetInt("SEASON_"+RACE_PREFAB.SEASON+"RACE_"+RACE_PREFAB.ID_, 1);
                            PlayerPrefs.SetInt("STARS", PlayerPrefs.GetInt("STARS") + 1);

                        }

                        WIN_GAME = true;

                        upd_data = true;
                    }

                    FINISH_UI_LOSE.SetActive(false);
                    FINISH_UI_WIN.SetActive(true);

                }

                FINISH_RACING_UI.SetActive(true);
                if(MENU_MANAGER.LANGUAGE==0)
                {
                    FINISH_RACE_RESULT.text = CURRENT_POSITION + " место";
                }else
                {
                    FINISH_RACE_RESULT.text = CURRENT_POSITION + " place";
                }
            }

            if(RACE_PREFAB.RACE_TYPE==1) // CLASSIC
            {
                // & binds tighter than ||, so a loss means more whole minutes than the target, or
                // at least the same minutes with more seconds, or falling into water. For example,
                // against 1:30 a finish at 1:30 wins and 1:31 loses.
                if(MIN>RACE_PREFAB.TARGET_MIN_||MIN>=RACE_PREFAB.TARGET_MIN_&SEC>RACE_PREFAB.TARGET_SEC_||FX_MANAGMENT.IN_WATER2==true)
                {
                    if(check_2==false)
                    {
                        FINISH_UI_LOSE.SetActive(true);
                        FINISH_UI_WIN.SetActive(false);
                        Social.ReportProgress("YOUR_ACHIEVEMENT_ID_5", 100.0f, (bool success) => {});

                        if(STAVKA_ACCEPT_INT>0)
                        {
                            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_3", 100.0f, (bool success) => {});
                        }
                    }

                    check_2 = true;

                    get_mng = true;
                }else
                {
                    if(upd_data==false)
                    {
                        Social.ReportProgress("YOUR_ACHIEVEMENT_ID_4", 100.0f, (bool success) => {});

                        if(PlayerPrefs.GetInt("SEASON_"+RACE_PREFAB.SEASON+"RACE_"+RACE_PREFAB.ID_)==0)
                        {
                            PlayerPrefs.SetInt("SEASON_"+RACE_PREFAB.SEASON+"RACE_"+RACE_PREFAB.ID_, 1);
                            PlayerPrefs.SetInt("STARS", PlayerPrefs.GetInt("STARS") + 1);

                        }

                        WIN_GAME = true;

                        upd_data = true;
                    }

                    FINISH_UI_LOSE.SetActive(false);
                    FINISH_UI_WIN.SetActive(true);
                }

                FINISH_CLASSIC_UI.SetActive(true);
                if(RACE_PREFAB.TARGET_SEC_<10)
                {
                    FINISH_CLASSIC_TARGET_TIME.text = "0" + RACE_PREFAB.TARGET_MIN_ + ":0" + RACE_PREFAB.TARGET_SEC_ + ":00";
                }else
                {
                    FINISH_CLASSIC_TARGET_TIME.text = "0" + RACE_PREFAB.TARGET_MIN_ + ":" + RACE_PREFAB.TARGET_SEC_ + ":00";
                }

                // The result keeps minutes and seconds only; the hundredths part is always printed
                // as 00.
                if(SEC<10)
                {
                    FINISH_CLASSIC_RESULT_TIME.text = "0" + MIN + ":0" + SEC + ":00";
                }else
                {
                    FINISH_CLASSIC_RESULT_TIME.text = "0" + MIN + ":" + SEC + ":00";
                }
            }
            if(RACE_PREFAB.RACE_TYPE==2) // CHECKPOINT
            {
                // Checkpoint type: the race is lost once the countdown reaches 0:00.
                if(MIN==0&SEC<=0)
                {
                    if(check_3==false)
                    {
                            FINISH_UI_LOSE.SetActive(true);
                            FINISH_UI_WIN.SetActive(false);
                            get_mng = true;
                            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_5", 100.0f, (bool success) => {});

                            if(STAVKA_ACCEPT_INT>0)
                            {
                                Social.ReportProgress("YOUR_ACHIEVEMENT_ID_3", 100.0f, (bool success) => {});
                            }
                    }

                    check_3 = true;
                }else
                {
                    if(upd_data==false)
                    {
                        Social.ReportProgress("YOUR_ACHIEVEMENT_ID_4", 100.0f, (bool success) => {});

                        if(PlayerPrefs.GetInt("SEASON_"+RACE_PREFAB.SEASON+"RACE_"+RACE_PREFAB.ID_)==0)
                        {
                            PlayerPrefs.SetInt("SEASON_"+RACE_PREFAB.SEASON+"RACE_"+RACE_PREFAB.ID_, 1);
                            PlayerPrefs.SetInt("STARS", PlayerPrefs.GetInt("STARS") + 1);

                        }

                        WIN_GAME = true;

                        upd_data = true;
                    }

                    FINISH_UI_LOSE.SetActive(false);
                    FINISH_UI_WIN.SetActive(true);
                }

                FINISH_CHECKPOINT_UI.SetActive(true);
            }
            if(RACE_PREFAB.RACE_TYPE==3) // SPEED //
            {
                // Speed type: the race is lost when the speed-camera total stays below the target,
                // which a bet may have raised.
                if(SPEEDCAM_RESULT<RACE_PREFAB.TARGET_SPEED_)
                {
                    if(check_4==false)
                    {
                        FINISH_UI_LOSE.SetActive(true);
                        FINISH_UI_WIN.SetActive(false);
                        get_mng = true;
                        Social.ReportProgress("YOUR_ACHIEVEMENT_ID_5", 100.0f, (bool success) => {});

                        if(STAVKA_ACCEPT_INT>0)
                        {
                            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_3", 100.0f, (bool success) => {});
                        }
                    }

                    check_4 = true;
                }else
                {
                    if(upd_data==false)
                    {
                        Social.ReportProgress("YOUR_ACHIEVEMENT_ID_4", 100.0f, (bool success) => {});

                        if(PlayerPrefs.GetInt("SEASON_"+RACE_PREFAB.SEASON+"RACE_"+RACE_PREFAB.ID_)==0)
                        {
                            PlayerPrefs.SetInt("SEASON_"+RACE_PREFAB.SEASON+"RACE_"+RACE_PREFAB.ID_, 1);
                            PlayerPrefs.SetInt("STARS", PlayerPrefs.GetInt("STARS") + 1);

                        }

                        WIN_GAME = true;

                        upd_data = true;
                    }

                    FINISH_UI_LOSE.SetActive(false);
                    FINISH_UI_WIN.SetActive(true);
                }

                FINISH_SPEED_UI.SetActive(true);
                if(MENU_MANAGER.LANGUAGE==0)
                {
                    FINISH_SPEED_TARGET_TIME.text = ""+RACE_PREFAB.TARGET_SPEED_+" Км";
                    FINISH_SPEED_RESULT_TIME.text = ""+SPEEDCAM_RESULT+" Км";
                }else
                {
                    FINISH_SPEED_TARGET_TIME.text = ""+RACE_PREFAB.TARGET_SPEED_+" Km";
                    FINISH_SPEED_RESULT_TIME.text = ""+SPEEDCAM_RESULT+" Km";
                }
            }


            // The first time a lose screen appears, TUTORIAL_7 is stored as seen.
            if(FINISH_UI_LOSE.activeInHierarchy==true&tut==false)
            {
                if(PlayerPrefs.GetInt("TUTORIAL_7")==0)
                {
                    PlayerPrefs.SetInt("TUTORIAL_7", 1);
                    PlayerPrefs.Save();
                }

                tut = true;
            }
        }
    }

    /// <summary>
    /// Previews the boosted reward. Money and DET_ are ints, so the product by 1000 is divided by
    /// 750 in integer arithmetic before Mathf.Round. For example, 1000 becomes 1333, and 1000 plus
    /// a 500 payout becomes 2000.
    /// </summary>
    public void GET_BONUS()
    {
        FINISH_INFO_BOX_UI.SetActive(false);
        BONUS_15x_UI.SetActive(true);

        if(STAVKA_ACCEPT_INT>0)
        {
            BONUS_OLD_MONEY.text = ""+(RACE_PREFAB.MONEY_+STAVKA_ACCEPT_INT*1 )+" $";
            BONUS_NEW_MONEY.text = ""+Mathf.Round((RACE_PREFAB.MONEY_+STAVKA_ACCEPT_INT)*1000/750)+" $";
        }else
        {
            BONUS_OLD_MONEY.text = ""+(RACE_PREFAB.MONEY_)+" $";
            BONUS_NEW_MONEY.text = ""+Mathf.Round(RACE_PREFAB.MONEY_*1000/750)+" $";
        }

        if(MENU_MANAGER.LANGUAGE==0)
        {
            BONUS_OLD_DET.text = ""+(RACE_PREFAB.DET_)+" ДЕТ";
            BONUS_NEW_DET.text = ""+Mathf.Round(RACE_PREFAB.DET_*1000/750)+" ДЕТ";
        }else
        {
            BONUS_OLD_DET.text = ""+(RACE_PREFAB.DET_)+" DET";
            BONUS_NEW_DET.text = ""+Mathf.Round(RACE_PREFAB.DET_*1000/750)+" DET";
        }
    }

    /// <summary>
    /// Writes the boosted amounts into the static RACE_PREFAB values, with the bet payout already
    /// included. AFTER_BONUS keeps CLOSE_FINISH from adding that payout again.
    /// </summary>
    public void ACCEPT_BONUS()
    {
        AFTER_BONUS = true;
        Social.ReportProgress("YOUR_ACHIEVEMENT_ID_6", 100.0f, (bool success) => {});

        if(STAVKA_ACCEPT_INT>0)
        {
            RACE_PREFAB.MONEY_ = Mathf.RoundToInt((RACE_PREFAB.MONEY_+STAVKA_ACCEPT_INT)*1000/750);
        }else
        {
            RACE_PREFAB.MONEY_ = Mathf.RoundToInt(RACE_PREFAB.MONEY_*1000/750);
        }

        RACE_PREFAB.DET_ = Mathf.RoundToInt(RACE_PREFAB.DET_*1000/750);

        CLOSE_FINISH();
    }

    /// <summary>
    /// Returns to the plain finish box without changing any reward.
    /// </summary>
    public void CANCEL_BONUS()
    {
        FINISH_INFO_BOX_UI.SetActive(true);
        BONUS_15x_UI.SetActive(false);
    }

    /// <summary>
    /// Reloads scene 1 at the race time scale, with IS_GARAGE_RETURN cleared.
    /// </summary>
    public void RESTART()
    {
        Time.timeScale = 1.2f;
        Application.LoadLevel(1);
        MENU_MANAGER.IS_GARAGE_RETURN = false;
    }

    /// <summary>
    /// Leaves for scene 0. Only in multiplayer is the time scale reset to 1 before loading.
    /// </summary>
    public void QUIT()
    {
        if(MENU_MANAGER.MULTIPLAYER_MODE==true)
        {
            Time.timeScale = 1;
        }

        Application.LoadLevel(0);
        MENU_MANAGER.IS_GARAGE_RETURN = false;
    }

    /// <summary>
    /// Waits two real-time seconds, unaffected by the time scale, then loads scene 0 flagged as a
    /// return to the garage.
    /// </summary>
    private IEnumerator SHOW_REKLAMA()
    {
        yield return new WaitForSecondsRealtime(2f);
              
        Application.LoadLevel(0);
        MENU_MANAGER.IS_GARAGE_RETURN = true;
    }

    /// <summary>
    /// Pays the reward only if get_mng is still false, that is after a win that has not yet been
    /// paid. DET_ goes straight into GRAY_DET in PlayerPrefs, while money and XP are handed over
    /// through the static fields. For example, a 1000 prize with a 1500 payout sets
    /// PLAYER_MONEY_ADD to 2500.
    /// </summary>
    public void CLOSE_FINISH()
    {
        if(get_mng==false)
        {

            PlayerPrefs.SetInt("GRAY_DET", PlayerPrefs.GetInt("GRAY_DET") + RACE_PREFAB.DET_);
            PLAYER_MONEY_ADD = (RACE_PREFAB.MONEY_);
            if(!AFTER_BONUS) PLAYER_MONEY_ADD += STAVKA_ACCEPT_INT;
            PLAYER_XP_ADD = (RACE_PREFAB.XP_);
            PlayerPrefs.Save();
            get_mng = true;
        }

        if(WIN_GAME)
        {
            StartCoroutine(SHOW_REKLAMA());
        }

        // Returns to the menu scene flagged as a return to the garage, whether or not anything was
        // paid.
        Application.LoadLevel(0);
        MENU_MANAGER.IS_GARAGE_RETURN = true;
    }

    /// <summary>
    /// Ignored before the lights finish and after the finish, because CAR_START is false then.
    /// Otherwise it shows the grayscale pause screen, mutes audio and freezes time.
    /// </summary>
    public void PAUSE()
    {
        if(CAR_START==true)
        {
            grayscale_Fx.enabled = true;
            grayscale_Fx._Fade = 1;
            CAM.GetComponent<RCC_Camera>().cameraMode = RCC_Camera.CameraMode.TPS;
            ROT = true;
            GARAGE_MANAGMENT.DRAG_VIEW = 1;
            AudioListener.volume = 0;
            
            PAUSE_UI.SetActive(true);

            MAIN_UI2.SetActive(false);
            MAIN_UI.SetActive(false);

            PAUSE_3D.SetActive(true);

            Time.timeScale = 0;
        }
    }

    /// <summary>
    /// Restores driving view and sound and sets the time scale to 0.1 rather than 1.2. Update's
    /// ramp then brings play back up gradually, and the clocks stay frozen until it reaches 1.2.
    /// </summary>
    public void RESUME()
    {
        grayscale_Fx.enabled = false;
        grayscale_Fx._Fade = 0;
        ROT = false;
        GARAGE_MANAGMENT.DRAG_VIEW = 0;
        AudioListener.volume = 1;

        PAUSE_UI.SetActive(false);

        MAIN_UI2.SetActive(true);
        MAIN_UI.SetActive(true);

        PAUSE_3D.SetActive(false);

        Time.timeScale = 0.1f;
    }

    /// <summary>
    /// Count-up clock for every type except checkpoint. Each clock second passes when MSEC exceeds
    /// 0.99, and seconds roll into minutes at 60.
    /// </summary>
    private void TIMER()
    {
        MSEC += Time.deltaTime;
        if(MSEC>0.99f)
        {
            MSEC = 0f;
            SEC++;

            // While the warning is visible, every clock second lowers its number and plays the
            // critical sound.
            if(CRITICAL_SEC.activeInHierarchy==true)
            {
                critical_sec_--;
                AudioSource.PlayClipAtPoint(CRIT_SND, Camera.main.transform.position);
                if(critical_sec_<0)
                {
                    critical_sec_ = 0;
                }
            }
        }
        if(SEC>59)
        {
            SEC = 0;
            MIN ++;
        }

        // The hundredths label is built from MSEC. For example, 0.42 shows ":42"; below 0.1 the
        // value is scaled by 10 and given a leading 0.
        if(MSEC<0.1f)
        {
            TIMER_MSEC.text = ":0"+Mathf.Round(MSEC*1000/100);
        }else
        {
            TIMER_MSEC.text = ":"+Mathf.Round(MSEC*1000/10);
        }

        if(SEC<10)
        {
            TIMER_SEC.text = "0"+SEC;
        }else
        {
            TIMER_SEC.text = ""+SEC;
        }

        if(MIN<10)
        {
            TIMER_MIN.text = "0"+MIN+":";
        }else
        {
            TIMER_MIN.text = ""+MIN+":";
        }


        // In classic and speed races the target time also ends the run. In the target minute, the
        // last ten seconds show the warning, except when a bet is active.
        if(RACE_PREFAB.RACE_TYPE==1||RACE_PREFAB.RACE_TYPE==3)
        {
            if(MIN==RACE_PREFAB.TARGET_MIN_&critical_notneed==false)
            {
                if(SEC>RACE_PREFAB.TARGET_SEC_-10&STAVKA_ACCEPT_INT==0)
                {
                    CRITICAL_SEC.SetActive(true);
                    CRITICAL_SEC.GetComponent<UnityEngine.UI.Text>().text = "0"+critical_sec_;
                }else
                {
                    CRITICAL_SEC.SetActive(false);
                }
            }

            // After the target is passed, one more second elapses before FINISH.FINISH_ is raised.
            // For example, against 1:30 the finish comes at about 1:31.
            if(critical_notneed==true)
            {
                finish_timer += Time.deltaTime;
                if(finish_timer>1)
                {
                    FINISH.FINISH_ = true;
                }
            }

            // The target counts as reached only inside the first tenth of that second, and the
            // latch then stops the warning from coming back.
            if(MIN>=RACE_PREFAB.TARGET_MIN_&SEC>=RACE_PREFAB.TARGET_SEC_&MSEC<0.1f&critical_notneed==false)
            {
                critical_notneed = true;
                CRITICAL_SEC.SetActive(false);
            }
        }

        // Each call while EVENTS_MANAGMENT.TIME_PICKUP is true removes 3 seconds, borrowing a
        // minute when SEC is 3 or less. For example, 1:02 becomes 0:59. With no minutes left, SEC
        // can go below zero.
        if(EVENTS_MANAGMENT.TIME_PICKUP==true)
        {
            if(MIN>0)
            {
                if(SEC>3)
                {
                    SEC = SEC - 3;
                }else
                {
                    MIN = MIN -1;
                    SEC = SEC - 3+60;
                }
            }else
            {
                SEC = SEC - 3;
            }
        }
    }

    /// <summary>
    /// Subtracts 3 seconds once, with the same minute borrow as the pickup branch of TIMER. Update
    /// calls it when TM_ is raised in a classic race.
    /// </summary>
    public void TIMER_()
    {
        if(MIN>0)
        {
            if(SEC>3)
            {
                SEC = SEC - 3;
            }else
            {
                MIN = MIN -1;
                SEC = SEC - 3+60;
            }
        }else
        {
            SEC = SEC - 3;
        }
    }

    /// <summary>
    /// Countdown clock for checkpoint races. MSEC runs down from 0.99 and each wrap removes one
    /// second. The warning starts at 9 when under ten seconds remain and is hidden again if a
    /// checkpoint bonus lifts the time above ten.
    /// </summary>
    private void CHECKPOINT_TIMER()
    {
        MSEC -= Time.deltaTime;
        if(MSEC<0f)
        {
            MSEC = 0.99f;
            SEC--;

            if(MIN==0&SEC<10&CRITICAL_SEC.activeInHierarchy==false)
            {
                critical_sec_ = 9;
                CRITICAL_SEC.SetActive(true);
            }

            if(MIN==0&SEC>10)
            {
                critical_notneed = false;
                CRITICAL_SEC.SetActive(false);
            }

            if(CRITICAL_SEC.activeInHierarchy==true)
            {
                if(critical_sec_>9)
                {
                    CRITICAL_SEC.GetComponent<UnityEngine.UI.Text>().text =""+critical_sec_;
                }else
                {
                    CRITICAL_SEC.GetComponent<UnityEngine.UI.Text>().text ="0"+critical_sec_;
                }

                // The warning number is shown before it is decremented. A beep plays each second
                // until the clock reaches zero.
                critical_sec_--;
                if(critical_sec_<0)
                {
                    critical_sec_ = 0;
                }else if(SEC>0)
                {
                   AudioSource.PlayClipAtPoint(START_SND1, Camera.main.transform.position);
                }
            }

        }
        if(SEC<0)
        {
            SEC = 59;
            MIN --;
        }

        // Borrowing past 0:00 leaves MIN at -1. The clock is clamped to an exact 0:00:00, which
        // the final check uses to start the one-second grace before the finish.
        if(MIN<0)
        {
            CRITICAL_SEC.SetActive(false);
            MIN = 0;
            SEC = 0;
            MSEC = 0;
        }

        if(MSEC<0.1f)
        {
            TIMER_MSEC.text = ":0"+Mathf.Round(MSEC*1000/100);
        }else
        {
            TIMER_MSEC.text = ":"+Mathf.Round(MSEC*1000/10);
        }

        if(SEC<10)
        {
            TIMER_SEC.text = "0"+SEC;
        }else
        {
            TIMER_SEC.text = ""+SEC;
        }

        if(MIN<10)
        {
            TIMER_MIN.text = "0"+MIN+":";
        }else
        {
            TIMER_MIN.text = ""+MIN+":";
        }

        if(SEC==0&MIN==0&MSEC==0)
        {
            finish_timer += Time.deltaTime;
            if(finish_timer>1)
            {
                FINISH.FINISH_ = true;
            }
        }
    }

    /// <summary>
    /// Start countdown, run every frame. The lights come on at 1, 2 and 3 seconds, each with a
    /// sound played once. Past 4 seconds the lights go off, the car is released, a random radio
    /// station (1 or 2) starts, and checkpoint races show STRELA.
    /// </summary>
    private void LIGHTS_TIMER()
    {
        if(CAR_START==false&&START_LIGHTS_TIMER==true)
        {
            LIGHTS.SetActive(true);
            start_timer += Time.deltaTime;
            if(start_timer >1)
            {
                LIGHT_START[0].SetActive(true);

                if(snd_St1==false)
                {
                    AudioSource.PlayClipAtPoint(START_SND1, Camera.main.transform.position);
                    snd_St1 = true;
                }
            }
            if(start_timer >2)
            {
                LIGHT_START[1].SetActive(true);

                if(snd_St2==false)
                {
                    AudioSource.PlayClipAtPoint(START_SND1, Camera.main.transform.position);
                    snd_St2 = true;
                }
            }
            if(start_timer >3)
            {
                LIGHT_START[2].SetActive(true);

                if(snd_St3==false)
                {
                    AudioSource.PlayClipAtPoint(START_SND2, Camera.main.transform.position);
                    snd_St3 = true;
                }
            }
            if(start_timer >4)
            {
                LIGHT_START[0].SetActive(false);
                LIGHT_START[1].SetActive(false);
                LIGHT_START[2].SetActive(false);
                CAR_START = true;
                LIGHTS.SetActive(false);

                if(RADIO_!=null)
                {
                    RADIO_MANAGER.RADIO_STATION_SELECT = true;
                    RADIO_MANAGER.RADIO_STATION = UnityEngine.Random.Range(1, 3);
                    RADIO_.SetActive(true);
                }

                if(RACE_PREFAB.RACE_TYPE==2)
                {
                    STRELA.SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// Opens the bet screen with a zero stake at x1 and Accept disabled, so a bet always needs both
    /// a stake and a multiplier above 1.
    /// </summary>
    public void OPEN_STAVKA()
    {
        FLAGS_3D.SetActive(false);
        STAVKA_3D.SetActive(true);

        INFO_BOX_UI.SetActive(false);
        STAVKA_UI.SetActive(true);

        KOEF_ = 1;
        STAV_ = 0;
        STAVKA_BALANCE.text = ""+PlayerPrefs.GetInt("MONEY")+" $";
        KOE_.text = "x1.0";
        STAVKA_PRIZ.text = ""+(STAV_*KOEF_)+" $";
        STAVKA_.text = ""+STAV_+" $";
        if(MENU_MANAGER.LANGUAGE==0)
        {
            STAVKA_CHANCE.text = "Оч. высок";
        }else
        {
            STAVKA_CHANCE.text = "Very high";
        }
        ACCEPT_BUTTON.interactable = false;
        ACCEPT_BUTTON.GetComponent<UnityEngine.UI.Image>().color = new Color(0.5f,0.5f,0.5f,0.5f);
        ACCEPT_TEXT.GetComponent<UnityEngine.UI.Text>().color = new Color(0.5f,0.5f,0.5f,0.5f);
    }

    /// <summary>
    /// Adds 250, wrapping to 0 above 2000. Accept is disabled when the stake is zero or larger than
    /// the saved MONEY balance; otherwise it is enabled only when KOEF_ is above 1 and is left
    /// unchanged at x1.
    /// </summary>
    public void PLUS_STAV()
    {
        STAV_ = STAV_+250;
        if(STAV_>2000)
        {
            STAV_ = 0;
        }

        if(STAV_>PlayerPrefs.GetInt("MONEY")||STAV_==0)
        {
            ACCEPT_BUTTON.interactable = false;
            ACCEPT_BUTTON.GetComponent<UnityEngine.UI.Image>().color = new Color(0.5f,0.5f,0.5f,0.5f);
            ACCEPT_TEXT.GetComponent<UnityEngine.UI.Text>().color = new Color(0.5f,0.5f,0.5f,0.5f);
        }else
        {
            if(KOEF_>1)
            {
                ACCEPT_BUTTON.interactable = true;
                ACCEPT_BUTTON.GetComponent<UnityEngine.UI.Image>().color = new Color((120f/255f),(255f/255f),(90f/255f),1f);
                ACCEPT_TEXT.GetComponent<UnityEngine.UI.Text>().color = new Color((120f/255f),(255f/255f),(90f/255f),1f);
            }
        }
        // The balance preview subtracts the stake only for a multiplier above 1 that the player
        // can afford. For example, 1200 money with 1000 at x2 shows 200, with a prize of 2000.
        if(KOEF_!=1&&STAV_<=PlayerPrefs.GetInt("MONEY"))
        {
            STAVKA_BALANCE.text = ""+(PlayerPrefs.GetInt("MONEY")-STAV_)+" $";
        }else
        {
            STAVKA_BALANCE.text = ""+PlayerPrefs.GetInt("MONEY")+" $";
        }
        STAVKA_PRIZ.text = ""+(STAV_*KOEF_)+" $";
        STAVKA_.text = ""+STAV_+" $";
    }

    /// <summary>
    /// Subtracts 250, wrapping from below 0 to 2000, then applies the same Accept rules and balance
    /// preview as PLUS_STAV.
    /// </summary>
    public void MINUS_STAV()
    {
        STAV_ = STAV_-250;
        if(STAV_<0)
        {
            STAV_ = 2000;
        }
        if(STAV_>PlayerPrefs.GetInt("MONEY")||STAV_==0)
        {
            ACCEPT_BUTTON.interactable = false;
            ACCEPT_BUTTON.GetComponent<UnityEngine.UI.Image>().color = new Color(0.5f,0.5f,0.5f,0.5f);
            ACCEPT_TEXT.GetComponent<UnityEngine.UI.Text>().color = new Color(0.5f,0.5f,0.5f,0.5f);
        }else
        {
            if(KOEF_>1)
            {
                ACCEPT_BUTTON.interactable = true;
                ACCEPT_BUTTON.GetComponent<UnityEngine.UI.Image>().color = new Color((120f/255f),(255f/255f),(90f/255f),1f);
                ACCEPT_TEXT.GetComponent<UnityEngine.UI.Text>().color = new Color((120f/255f),(255f/255f),(90f/255f),1f);
            }
        }
        if(KOEF_!=1&&STAV_<=PlayerPrefs.GetInt("MONEY"))
        {
            STAVKA_BALANCE.text = ""+(PlayerPrefs.GetInt("MONEY")-STAV_)+" $";
        }else
        {
            STAVKA_BALANCE.text = ""+PlayerPrefs.GetInt("MONEY")+" $";
        }
        STAVKA_PRIZ.text = ""+(STAV_*KOEF_)+" $";
        STAVKA_.text = ""+STAV_+" $";
    }

    /// <summary>
    /// Raises the multiplier only when a stake is set. The chance label is overwritten by each
    /// threshold it passes, so the last matching one wins: x2 Normal, x3 Low, x4 Very low.
    /// </summary>
    public void PLUS_KOEF()
    {
        if(STAV_>0)
        {
            KOEF_ = KOEF_+1;
            if(KOEF_>0)
            {
                if(MENU_MANAGER.LANGUAGE==0)
                {
                    STAVKA_CHANCE.text = "Оч. выс";
                }else
                {
                    STAVKA_CHANCE.text = "Very high";
                }
            }
            if(KOEF_>=1)
            {
                if(MENU_MANAGER.LANGUAGE==0)
                {
                    STAVKA_CHANCE.text = "Высокий";
                }else
                {
                    STAVKA_CHANCE.text = "High";
                }
            }
            if(KOEF_>=2)
            {
                if(MENU_MANAGER.LANGUAGE==0)
                {
                    STAVKA_CHANCE.text = "Нормальный";
                }else
                {
                    STAVKA_CHANCE.text = "Normal";
                }
            }
            if(KOEF_>=3)
            {
                if(MENU_MANAGER.LANGUAGE==0)
                {
                    STAVKA_CHANCE.text = "Низкий";
                }else
                {
                    STAVKA_CHANCE.text = "Low";
                }
            }
            if(KOEF_>=4)
            {
                if(MENU_MANAGER.LANGUAGE==0)
                {
                    STAVKA_CHANCE.text = "Оч. низк";
                }else
                {
                    STAVKA_CHANCE.text = "Very low";
                }
            }


        }
        // Past x4 the multiplier wraps back to 1 with the "Very high" label.
        if(KOEF_>4)
        {
            if(MENU_MANAGER.LANGUAGE==0)
            {
                STAVKA_CHANCE.text = "Оч. высок";
            }else
            {
                STAVKA_CHANCE.text = "Very high";
            }
            KOEF_ = 1;

        }
        // Accept needs a multiplier other than 1 and a stake that is above zero and affordable.
        if(KOEF_!=1&&STAV_>0&&STAV_<=PlayerPrefs.GetInt("MONEY"))
        {
            ACCEPT_BUTTON.interactable = true;
            ACCEPT_BUTTON.GetComponent<UnityEngine.UI.Image>().color = new Color((120f/255f),(255f/255f),(90f/255f),1f);
            ACCEPT_TEXT.GetComponent<UnityEngine.UI.Text>().color = new Color((120f/255f),(255f/255f),(90f/255f),1f);
        }else
        {
            ACCEPT_BUTTON.interactable = false;
            ACCEPT_BUTTON.GetComponent<UnityEngine.UI.Image>().color = new Color(0.5f,0.5f,0.5f,0.5f);
            ACCEPT_TEXT.GetComponent<UnityEngine.UI.Text>().color = new Color(0.5f,0.5f,0.5f,0.5f);
        }
        STAVKA_PRIZ.text = ""+(STAV_*KOEF_)+" $";
        STAVKA_.text = ""+STAV_+" $";
        if(KOEF_!=1&&STAV_<=PlayerPrefs.GetInt("MONEY"))
        {
            STAVKA_BALANCE.text = ""+(PlayerPrefs.GetInt("MONEY")-STAV_)+" $";
        }else
        {
            STAVKA_BALANCE.text = ""+PlayerPrefs.GetInt("MONEY")+" $";
        }
        KOE_.text = "x"+Mathf.Round(KOEF_)+".0";
    }

    /// <summary>
    /// Lowers the multiplier only when a stake is set, choosing the label by the same threshold
    /// cascade. Going below 1 wraps to x4 with the "Very low" label.
    /// </summary>
    public void MINUS_KOEF()
    {   
        if(STAV_>0)
        {
            KOEF_ = KOEF_-1;
            if(KOEF_>0)
            {
                if(MENU_MANAGER.LANGUAGE==0)
                {
                    STAVKA_CHANCE.text = "Оч. выс";
                }else
                {
                    STAVKA_CHANCE.text = "Very high";
                }
            }
            if(KOEF_>=1)
            {
                if(MENU_MANAGER.LANGUAGE==0)
                {
                    STAVKA_CHANCE.text = "Высокий";
                }else
                {
                    STAVKA_CHANCE.text = "High";
                }
            }
            if(KOEF_>=2)
            {
                if(MENU_MANAGER.LANGUAGE==0)
                {
                    STAVKA_CHANCE.text = "Нормальный";
                }else
                {
                    STAVKA_CHANCE.text = "Normal";
                }
            }
            if(KOEF_>=3)
            {
                if(MENU_MANAGER.LANGUAGE==0)
                {
                    STAVKA_CHANCE.text = "Низкий";
                }else
                {
                    STAVKA_CHANCE.text = "Low";
                }
            }
            if(KOEF_>=4)
            {
                if(MENU_MANAGER.LANGUAGE==0)
                {
                    STAVKA_CHANCE.text = "Оч. низк";
                }else
                {
                    STAVKA_CHANCE.text = "Very low";
                }
            }


        }
        if(KOEF_<1)
        {
            if(MENU_MANAGER.LANGUAGE==0)
            {
                STAVKA_CHANCE.text = "Оч. низк";
            }else
            {
                STAVKA_CHANCE.text = "Very low";
            }
            KOEF_ = 4;

        }
        if(KOEF_!=1&&STAV_>0&&STAV_<=PlayerPrefs.GetInt("MONEY"))
        {
            ACCEPT_BUTTON.interactable = true;
            ACCEPT_BUTTON.GetComponent<UnityEngine.UI.Image>().color = new Color((120f/255f),(255f/255f),(90f/255f),1f);
            ACCEPT_TEXT.GetComponent<UnityEngine.UI.Text>().color = new Color((120f/255f),(255f/255f),(90f/255f),1f);
        }else
        {
            ACCEPT_BUTTON.interactable = false;
            ACCEPT_BUTTON.GetComponent<UnityEngine.UI.Image>().color = new Color(0.5f,0.5f,0.5f,0.5f);
            ACCEPT_TEXT.GetComponent<UnityEngine.UI.Text>().color = new Color(0.5f,0.5f,0.5f,0.5f);
        }
        STAVKA_PRIZ.text = ""+(STAV_*KOEF_)+" $";
        STAVKA_.text = ""+STAV_+" $";
        if(KOEF_!=1&&STAV_<=PlayerPrefs.GetInt("MONEY"))
        {
            STAVKA_BALANCE.text = ""+(PlayerPrefs.GetInt("MONEY")-STAV_)+" $";
        }else
        {
            STAVKA_BALANCE.text = ""+PlayerPrefs.GetInt("MONEY")+" $";
        }
        KOE_.text = "x"+Mathf.Round(KOEF_)+".0";
    }

    /// <summary>
    /// Bet payout, equal to the stake times the multiplier. It is 0 when no bet is placed and is
    /// added to the prize on a win. While it is non-zero the classic and speed warning countdown is
    /// not shown.
    /// </summary>
    private int STAVKA_ACCEPT_INT;

    /// <summary>
    /// Leaves the bet screen with no bet. Nothing is refunded, because money is taken only in
    /// ACCEPT_STAVKA.
    /// </summary>
    public void CANCEL_STAVKA()
    {
        STAVKA_ACCEPT_INT = 0;
        
        FLAGS_3D.SetActive(true);
        STAVKA_3D.SetActive(false);

        INFO_BOX_UI.SetActive(true);
        STAVKA_UI.SetActive(false);
    }

    /// <summary>
    /// Static copy of whether the finish included a bet; it is cleared in Start.
    /// </summary>
    public static bool STAVKA_P;

    /// <summary>
    /// Takes the stake from the saved MONEY at once, win or lose, and stores the payout as stake
    /// times multiplier.
    /// </summary>
    public void ACCEPT_STAVKA()
    {
        Social.ReportProgress("YOUR_ACHIEVEMENT_ID_1", 100.0f, (bool success) => {});
        STAVKA_ACCEPT_INT = STAV_*(int)KOEF_;
        int MONEY_TAKE = PlayerPrefs.GetInt("MONEY");
        MONEY_TAKE-=STAV_;
        PlayerPrefs.SetInt("MONEY",MONEY_TAKE);
        PlayerPrefs.Save();

        FLAGS_3D.SetActive(true);
        STAVKA_3D.SetActive(false);
        
        // A classic bet cuts 3 seconds per multiplier step from the target seconds, floored at 0
        // without borrowing a minute. For example, 1:20 at x3 becomes 1:11.
        if(RACE_PREFAB.RACE_TYPE==1)
        {
            RACE_PREFAB.TARGET_SEC_ -= (int)KOEF_*3;
            if(RACE_PREFAB.TARGET_SEC_<0)
            {
                RACE_PREFAB.TARGET_SEC_ = 0;
            }

            CLASSIC_MIN.text = "0" + RACE_PREFAB.TARGET_MIN_+":";
            if(RACE_PREFAB.TARGET_SEC_<10)
            {
                CLASSIC_SEC.text = "0" + RACE_PREFAB.TARGET_SEC_;
            }else
            {
                CLASSIC_SEC.text = "" + RACE_PREFAB.TARGET_SEC_;
            }
            if(RACE_PREFAB.TARGET_SEC_<10)
            {
                INFO_BOX_CLASSIC_TIME.text = "0" + RACE_PREFAB.TARGET_MIN_ + ":0" + RACE_PREFAB.TARGET_SEC_ + ":00";
            }else
            {
                INFO_BOX_CLASSIC_TIME.text = "0" + RACE_PREFAB.TARGET_MIN_ + ":" + RACE_PREFAB.TARGET_SEC_ + ":00";
            }
            
        }
        // A checkpoint bet starts the countdown at 20 seconds instead of 30.
        if(RACE_PREFAB.RACE_TYPE==2) //CHECKPOINT RACE START
        {
            SEC = 20;
        }
        // A speed bet raises the target by the multiplier times 5. For example, x4 adds 20.
        if(RACE_PREFAB.RACE_TYPE==3)
        {
            RACE_PREFAB.TARGET_SPEED_ += (int)Mathf.Round(KOEF_ * 1000 / 200);

            if(MENU_MANAGER.LANGUAGE==0)
            {
                INFO_BOX_SPEED_TIME.text = ""+RACE_PREFAB.TARGET_SPEED_+" Км";
            }else
            {
                INFO_BOX_SPEED_TIME.text = ""+RACE_PREFAB.TARGET_SPEED_+" Km";
            }
        }

        INFOBOX_PRIZ.text = ""+(RACE_PREFAB.MONEY_+STAVKA_ACCEPT_INT)+" $";
        INFO_BOX_UI.SetActive(true);
        STAVKA_UI.SetActive(false);
        // Hiding the button allows only one bet per race.
        STAVKA_BUTTON.SetActive(false);
    }
}
