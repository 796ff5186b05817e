/*
 * Describes one race entry in a selection menu; its inspector fields set the season, id, class,
 * type, weather, required car, location, rewards and targets. INFO turns the enums into integer
 * codes and localized labels, writing static fields that other scenes read. Start colours the win
 * marker and three stars from PlayerPrefs progress and tints the entry orange when the required
 * car is not owned. GET_INFO rewrites every static for the chosen entry and adds the weather
 * string and rewards.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class RACE_PREFAB : MonoBehaviour {

    [System.Serializable]
    public enum SEASON__
    {
        SEASON_1,
         SEASON_2,
         /// <summary>
         /// SEASON_2 is 1 and SEASON_3 jumps to 3, so the enum values differ from the SEASON codes
         /// INFO assigns. For example, SEASON_3 gives SEASON = 2, which is why INFO compares
         /// members rather than casting.
         /// </summary>
         SEASON_3 = 3,
         SEASON_4,
         SEASON_5,
         SEASON_6,
         SEASON_7,
         SEASON_8,
         SEASON_9,
         SEASON_10,
         SEASON_11
    }
    public int ID;
    public CLASS_ CLASS;
    [System.Serializable]
    public enum CLASS_
    {
        CLASSD,
        CLASSC,
        CLASSB,
        CLASSA
    }

    [System.Serializable]
    public enum RACE_TYPE__
    {
        RACING,
        CHECKPOINT,
        CLASSIC,
        SPEED
    }
    public RACE_TYPE__ RACE_TYPE_;
    public SEASON__ SEASON_;

    [System.Serializable]
    public enum GAME_WEATHER
    {
        /// <summary>
        /// Members start at 1, so a field left at 0 matches none of them and GET_INFO keeps the
        /// previous CURRENT_TIME.
        /// </summary>
        УТРО_ЯСНО = 1,
        УТРО_ЛЕГКАЯ_ОБЛАЧНОСТЬ = 2,
        УТРО_ОБЛАЧНО = 3,

        ДЕНЬ_ЯСНО = 4,
        ДЕНЬ_ЛЕГКАЯ_ОБЛАЧНОСТЬ = 5,
        ДЕНЬ_ОБЛАЧНО = 6,

        НОЧЬ_ЯСНО = 7,
        НОЧЬ_ЛЕГКАЯ_ОБЛАЧНОСТЬ = 8,
        НОЧЬ_ОБЛАЧНО = 9,

        ВЕЧЕР_ЯСНО = 10,
        ВЕЧЕР_ЛЕГКАЯ_ОБЛАЧНОСТЬ = 11,
        ВЕЧЕР_ОБЛАЧНО = 12,

        ДОЖДЛИВЫЙ_DAY = 13,
        СНЕЖНЫЙ_DAY = 14
    }
    public GAME_WEATHER GAME_WEATHER_;
    public NEED_CAR__ NEED_CAR_;
    [System.Serializable]
    public enum NEED_CAR__
    {
        /// <summary>
        /// INFO maps these to 0..18 in the same order as declared, and the code is used in the
        /// "CAR_" ownership key.
        /// </summary>
        ADPMINIZ,
        PETITEXS,
        SPEAR850Z,
        SUNSTORMXL,
        SUNNYLX,
        VICESPD1000,
        GTBLAZEX,
        MEISTERZ750,
        TSUNAMIM800,
        THUNDERGT2000,
        BISONMONSTER,
        RHINOZ,
        JUGGERNAUTX500,
        VULCANMX,
        ECLIPSEGT,
        BULLET350Z,
        BOCAEXTREMEZ,
        FORZAZ800,
        R18EXTREME
    }
    [System.Serializable]
    public enum LOCATION__
    {
        /// <summary>
        /// INFO maps these to 3 (SUMMER), 5 (DESERT) and 4 (SNOW), not to their declaration order.
        /// </summary>
        SUMMER,
        DESERT,
        SNOW
    }
    public LOCATION__ LOCATION_;

    public int MONEY;
    public float XP;
    public int DET;

    public int TARGET_MIN;
    public int TARGET_SEC;

    public int TARGET_DRIFT;
    public int TARGET_SPEED;

    public int DRIFT_TIME_STAR;
    public int AIR_TIME_STAR;
    public int SPEED_TIME_STAR;

    /// <summary>
    /// Every instance's Start runs INFO, so these statics hold the last-started entry's values
    /// until GET_INFO runs for the selected one.
    /// </summary>
    public static int DRIFT_TIME_STAR_;
    public static int AIR_TIME_STAR_;
    public static int SPEED_TIME_STAR_;

    public GameObject WIN_;
    public Image STAR_1;
    public Image STAR_2;
    public Image STAR_3;
    public Text RACE_TYPE_TXT;
    public Text LOCATION_TXT;
    public static int SEASON;
    public static int ID_;
    public static int RACE_TYPE;
    public static int NEED_CAR;
    public static int LOCATION_SELECT;
    public static int MONEY_;
    public static int DET_;
    public static float XP_;

    public static int TARGET_MIN_;
    public static int TARGET_SEC_;
    /// <summary>
    /// Keeps the entry's TARGET_SEC alongside TARGET_SEC_; only the Classic type writes it.
    /// </summary>
    public static int OLD_CLASSIC_TIME;

    public static int OLD_TARGET_SPEED;
    public static int TARGET_DRIFT_;
    public static int TARGET_SPEED_;

    public Image CLASS_IMG;
    public Text CLASS_TXT;

    /// <summary>
    /// Calls INFO first so SEASON, RACE_TYPE, NEED_CAR, LOCATION_SELECT and the targets reflect
    /// this entry before the rest is copied.
    /// </summary>
    public void GET_INFO()
    {
        INFO();
        ID_ = ID;
        // Independent ifs, of which at most one matches, turn the weather enum into the string
        // stored in GAME_MANAGMENT.CURRENT_TIME.
        if(GAME_WEATHER_ == GAME_WEATHER.УТРО_ЯСНО)
        {
            GAME_MANAGMENT.CURRENT_TIME = "CLEAR_MORNING";
        }
        if(GAME_WEATHER_ == GAME_WEATHER.УТРО_ЛЕГКАЯ_ОБЛАЧНОСТЬ)
        {
            GAME_MANAGMENT.CURRENT_TIME = "CLOUD_LOW_MORNING";
        }
        if(GAME_WEATHER_ == GAME_WEATHER.УТРО_ОБЛАЧНО)
        {
            GAME_MANAGMENT.CURRENT_TIME = "CLOUD_HIGH_MORNING";
        }

        if(GAME_WEATHER_ == GAME_WEATHER.ДЕНЬ_ЯСНО)
        {
            GAME_MANAGMENT.CURRENT_TIME = "CLEAR_DAY";
        }
        if(GAME_WEATHER_ == GAME_WEATHER.ДЕНЬ_ЛЕГКАЯ_ОБЛАЧНОСТЬ)
        {
            GAME_MANAGMENT.CURRENT_TIME = "CLOUD_LOW_DAY";
        }
        if(GAME_WEATHER_ == GAME_WEATHER.ДЕНЬ_ОБЛАЧНО)
        {
            GAME_MANAGMENT.CURRENT_TIME = "CLOUD_HIGH_DAY";
        }

        if(GAME_WEATHER_ == GAME_WEATHER.НОЧЬ_ЯСНО)
        {
            GAME_MANAGMENT.CURRENT_TIME = "CLEAR_NIGHT";
        }
        if(GAME_WEATHER_ == GAME_WEATHER.НОЧЬ_ЛЕГКАЯ_ОБЛАЧНОСТЬ)
        {
            GAME_MANAGMENT.CURRENT_TIME = "CLOUD_LOW_NIGHT";
        }
        if(GAME_WEATHER_ == GAME_WEATHER.НОЧЬ_ОБЛАЧНО)
        {
            GAME_MANAGMENT.CURRENT_TIME = "CLOUD_HIGH_NIGHT";
        }

        if(GAME_WEATHER_ == GAME_WEATHER.ВЕЧЕР_ЯСНО)
        {
            GAME_MANAGMENT.CURRENT_TIME = "CLEAR_EVENING";
        }
        if(GAME_WEATHER_ == GAME_WEATHER.ВЕЧЕР_ЛЕГКАЯ_ОБЛАЧНОСТЬ)
        {
            GAME_MANAGMENT.CURRENT_TIME = "CLOUD_LOW_EVENING";
        }
        if(GAME_WEATHER_ == GAME_WEATHER.ВЕЧЕР_ОБЛАЧНО)
        {
            GAME_MANAGMENT.CURRENT_TIME = "CLOUD_HIGH_EVENING";
        }

        if(GAME_WEATHER_ == GAME_WEATHER.ДОЖДЛИВЫЙ_DAY)
        {
            GAME_MANAGMENT.CURRENT_TIME = "RAIN_DAY";
        }
        if(GAME_WEATHER_ == GAME_WEATHER.СНЕЖНЫЙ_DAY)
        {
            GAME_MANAGMENT.CURRENT_TIME = "SNOW_DAY";
        }

        DET_ = DET;
        // The published money reward is double the inspector value; for example, 500 becomes 1000.
        MONEY_ = MONEY*2;
        // GetInt returns 0 for a missing key, and level 0 takes the full XP without dividing.
        if(PlayerPrefs.GetInt("LEVEL") == 0)
        {
            XP_ = XP;
        }
        else
        {
            // For example, XP 100 at level 4 gives (100 / 4) * 35 / 50 = 17.5, so the reward
            // shrinks as the level rises.
            XP_ = (XP / PlayerPrefs.GetInt("LEVEL")) * 35 / 50;
        }

        DRIFT_TIME_STAR_ = DRIFT_TIME_STAR;
        AIR_TIME_STAR_ = AIR_TIME_STAR;
        SPEED_TIME_STAR_ = SPEED_TIME_STAR;
    }

    void Start()
    {
        // INFO sets the static SEASON and NEED_CAR to this entry's codes before they are used to
        // build the keys below.
        INFO();
        // Key form is "SEASON_" + code + "RACE_" + ID; for example, SEASON_1 with ID 3 reads
        // "SEASON_0RACE_3".
        if (PlayerPrefs.GetInt("SEASON_" + SEASON + "RACE_" + ID) == 1)
        {
            WIN_.SetActive(true);
        }
            

        // Star keys append "STAR1", "STAR2" and "STAR3" to the race key. An earned star is opaque
        // white, and an unearned or missing one is black at 40% alpha.
        if (PlayerPrefs.GetInt("SEASON_" + SEASON + "RACE_" + ID + "STAR1") == 1)
        {
            STAR_1.color = new Color(1, 1, 1, 1);
        }
        else
        {
            STAR_1.color = new Color(0, 0, 0, 0.4f);
        }

        if (PlayerPrefs.GetInt("SEASON_" + SEASON + "RACE_" + ID + "STAR2") == 1)
        {
            STAR_2.color = new Color(1, 1, 1, 1);
        }
        else
        {
            STAR_2.color = new Color(0, 0, 0, 0.4f);
        }

        if (PlayerPrefs.GetInt("SEASON_" + SEASON + "RACE_" + ID + "STAR3") == 1)
        {
            STAR_3.color = new Color(1, 1, 1, 1);
        }
        else
        {
            STAR_3.color = new Color(0, 0, 0, 0.4f);
        }

        // Any value other than 1, including a missing key, counts as not owned and tints the entry
        // orange. This needs an Image on the same GameObject.
        if (PlayerPrefs.GetInt("CAR_" + NEED_CAR) != 1)
        {
            gameObject.GetComponent<Image>().color = new Color(1, 0.5f, 0, 1);
        }
        else
        {
            gameObject.GetComponent<Image>().color = new Color(1, 1, 1, 1);
        }
    }

    /// <summary>
    /// Shared by Start and GET_INFO. It writes static codes and sets this entry's labels and class
    /// colour. If no member matches, the previous static value is kept.
    /// </summary>
    void INFO()
    {
        if (SEASON_ == SEASON__.SEASON_1)
        {
            SEASON = 0;
        }
        if (SEASON_ == SEASON__.SEASON_2)
        {
            SEASON = 1;
        }
        if (SEASON_ == SEASON__.SEASON_3)
        {
            SEASON = 2;
        }
        if (SEASON_ == SEASON__.SEASON_4)
        {
            SEASON = 3;
        }
        if (SEASON_ == SEASON__.SEASON_5)
        {
            SEASON = 4;
        }
        if (SEASON_ == SEASON__.SEASON_6)
        {
            SEASON = 5;
        }
        if (SEASON_ == SEASON__.SEASON_7)
        {
            SEASON = 6;
        }
        if (SEASON_ == SEASON__.SEASON_8)
        {
            SEASON = 7;
        }
        if (SEASON_ == SEASON__.SEASON_9)
        {
            SEASON = 8;
        }
        if (SEASON_ == SEASON__.SEASON_10)
        {
            SEASON = 9;
        }
        if (SEASON_ == SEASON__.SEASON_11)
        {
            SEASON = 10;
        }


        if (NEED_CAR_ == NEED_CAR__.ADPMINIZ)
        {
            NEED_CAR = 0;
        }
        if (NEED_CAR_ == NEED_CAR__.PETITEXS)
        {
            NEED_CAR = 1;
        }
        if (NEED_CAR_ == NEED_CAR__.SPEAR850Z)
        {
            NEED_CAR = 2;
        }
        if (NEED_CAR_ == NEED_CAR__.SUNSTORMXL)
        {
            NEED_CAR = 3;
        }
        if (NEED_CAR_ == NEED_CAR__.SUNNYLX)
        {
            NEED_CAR = 4;
        }
        if (NEED_CAR_ == NEED_CAR__.VICESPD1000)
        {
            NEED_CAR = 5;
        }
        if (NEED_CAR_ == NEED_CAR__.GTBLAZEX)
        {
            NEED_CAR = 6;
        }
        if (NEED_CAR_ == NEED_CAR__.MEISTERZ750)
        {
            NEED_CAR = 7;
        }
        if (NEED_CAR_ == NEED_CAR__.TSUNAMIM800)
        {
            NEED_CAR = 8;
        }
        if (NEED_CAR_ == NEED_CAR__.THUNDERGT2000)
        {
            NEED_CAR = 9;
        }
        if (NEED_CAR_ == NEED_CAR__.BISONMONSTER)
        {
            NEED_CAR = 10;
        }
        if (NEED_CAR_ == NEED_CAR__.RHINOZ)
        {
            NEED_CAR = 11;
        }
        if (NEED_CAR_ == NEED_CAR__.JUGGERNAUTX500)
        {
            NEED_CAR = 12;
        }
        if (NEED_CAR_ == NEED_CAR__.VULCANMX)
        {
            NEED_CAR = 13;
        }
        if (NEED_CAR_ == NEED_CAR__.ECLIPSEGT)
        {
            NEED_CAR = 14;
        }
        if (NEED_CAR_ == NEED_CAR__.BULLET350Z)
        {
            NEED_CAR = 15;
        }
        if (NEED_CAR_ == NEED_CAR__.BOCAEXTREMEZ)
        {
            NEED_CAR = 16;
        }
        if (NEED_CAR_ == NEED_CAR__.FORZAZ800)
        {
            NEED_CAR = 17;
        }
        if (NEED_CAR_ == NEED_CAR__.R18EXTREME)
        {
            NEED_CAR = 18;
        }

        if (RACE_TYPE_ == RACE_TYPE__.CHECKPOINT)
        {
            // LANGUAGE 0 shows the Russian label; any other value shows the English one.
            if (MENU_MANAGER.LANGUAGE == 0)
            {
                RACE_TYPE_TXT.text = "Чекпоинт";
            }
            else
            {
                RACE_TYPE_TXT.text = "Checkpoint";
            }

            RACE_TYPE = 2;
        }
        if (RACE_TYPE_ == RACE_TYPE__.CLASSIC)
        {
            if (MENU_MANAGER.LANGUAGE == 0)
            {
                RACE_TYPE_TXT.text = "Классика";
            }
            else
            {
                RACE_TYPE_TXT.text = "Classic";
            }
                
            // Only Classic sets the time target together with OLD_CLASSIC_TIME. Racing and
            // Checkpoint leave the target statics at whatever an earlier entry wrote.
            RACE_TYPE = 1;
            TARGET_MIN_ = TARGET_MIN;
            OLD_CLASSIC_TIME = TARGET_SEC;
            TARGET_SEC_ = TARGET_SEC;
        }
        if (RACE_TYPE_ == RACE_TYPE__.RACING)
        {
            if (MENU_MANAGER.LANGUAGE == 0)
            {
                RACE_TYPE_TXT.text = "Гонка";
            }
            else
            {
                RACE_TYPE_TXT.text = "Race";
            }
            RACE_TYPE = 0;
        }
        if (RACE_TYPE_ == RACE_TYPE__.SPEED)
        {
            if (MENU_MANAGER.LANGUAGE == 0)
            {
                RACE_TYPE_TXT.text = "Скорость";
            }
            else
            {
                RACE_TYPE_TXT.text = "Speed";
            }
            // Speed publishes both a speed target and a time target, and keeps a copy in
            // OLD_TARGET_SPEED.
            RACE_TYPE = 3;
            TARGET_SPEED_ = TARGET_SPEED;
            OLD_TARGET_SPEED = TARGET_SPEED;
            TARGET_MIN_ = TARGET_MIN;
            TARGET_SEC_ = TARGET_SEC;
        }

        if (LOCATION_ == LOCATION__.SNOW)
        {
            if (MENU_MANAGER.LANGUAGE == 0)
            {
                LOCATION_TXT.text = "Сибирь";
            }
            else
            {
                LOCATION_TXT.text = "Siberia";
            }
            LOCATION_SELECT = 4;
        }
        if (LOCATION_ == LOCATION__.DESERT)
        {
            if (MENU_MANAGER.LANGUAGE == 0)
            {
                LOCATION_TXT.text = "Египет";
            }
            else
            {
                LOCATION_TXT.text = "Egypt";
            }
            LOCATION_SELECT = 5;
        }
        if (LOCATION_ == LOCATION__.SUMMER)
        {
            if (MENU_MANAGER.LANGUAGE == 0)
            {
                LOCATION_TXT.text = "Италия";
            }
            else
            {
                LOCATION_TXT.text = "Italy";
            }
            LOCATION_SELECT = 3;
        }

        // Sets the class badge text and colour: D is blue, C is yellow, B is green and A is red.
        if (CLASS == CLASS_.CLASSD)
        {
            CLASS_TXT.text = "CLASS D";
            CLASS_IMG.color = new Color(0, 0.67f, 1, 1);
        }
        if (CLASS == CLASS_.CLASSC)
        {
            CLASS_TXT.text = "CLASS C";
            CLASS_IMG.color = new Color(1, 0.9f, 0, 1);
        }
        if (CLASS == CLASS_.CLASSB)
        {
            CLASS_TXT.text = "CLASS B";
            CLASS_IMG.color = new Color(0.1f, 1, 0, 1);
        }
        if (CLASS == CLASS_.CLASSA)
        {
            CLASS_TXT.text = "CLASS A";
            CLASS_IMG.color = new Color(1, 0, 0, 1);
        }
    }
}
