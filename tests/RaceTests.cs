/*
 * Tests the race scenes through the helpers of Play. Each test uses Race(id) to load a returning
 * player into a race map, then drives it with Do: frames, presses, touches and field sets. It
 * reads the results from the RACING_MANAGMENT and GAME_MANAGMENT scripts, from static fields and
 * from PlayerPrefs. The tests use race 0 against two AI cars, race 1 as a classic timed race, race
 * 2 as a checkpoint countdown and race 3 as a speed-camera race at night with AI. Tests that cover
 * more than one case call Restart between cases, so the next Race starts with no objects, initial
 * statics and empty prefs.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class RaceTests : Play
    {
        /// <summary>
        /// Both properties call S on every access and keep no cached value, so after Restart and a
        /// new Race they look up the script in the newly built scene.
        /// </summary>
        RACING_MANAGMENT R { get { return S<RACING_MANAGMENT>(); } }
        GAME_MANAGMENT G { get { return S<GAME_MANAGMENT>(); } }

        /// <summary>Runs frame by frame until the race clock shows MIN SEC.</summary>
        void ClockAt(string min, string sec)
        {
            // Runs one frame per Do until the two labels joined read, for example, "00:" + "20" =
            // "00:20". The loop gives up after 6000 frames, and the Assert that follows then fails
            // and shows the text the clock actually reached. Every Do also fails the test if the
            // engine logged an error.
            for (int i = 0; i < 6000 && R.TIMER_MIN.text + R.TIMER_SEC.text != min + sec; i++) Do("run 1");
            Assert.Equal(min + sec, R.TIMER_MIN.text + R.TIMER_SEC.text);
        }

        [Fact]
        public void RaceIsSetUpOnItsMapWithItsWeather()
        {
            Race(1);
            // Race 1 loads scene 4 and race 2 loads scene 5; ChooseRace only checks that the level
            // is at least 3.
            Assert.Equal(4, Application.loadedLevel);
            // RACE_ID_SEASON1 is indexed by race ID, so only entry 1 is active for race 1.
            Assert.True(On(R.RACE_ID_SEASON1[1]));
            Assert.False(On(R.RACE_ID_SEASON1[0]));
            var car = GameObject.FindGameObjectWithTag("Player");
            Assert.Equal("CAR_0(Clone)", car.name);
            Assert.Equal(new Vector3(101, 20, 100), car.transform.position);
            Assert.True(GameObject.Find("AI_1") == null);
            Assert.True(GameObject.Find("FINISH(Clone)") != null);
            // The info box shows race 1's prize and its time limit of 01:05, which is the limit
            // the lost classic race later reports as 01:05:00.
            Assert.Equal("1200 $", R.INFOBOX_PRIZ.text);
            Assert.True(On(R.RACE_CLASSIC_UI));
            Assert.Equal("01:", R.CLASSIC_MIN.text);
            Assert.Equal("05", R.CLASSIC_SEC.text);
            Assert.False(GAME_MANAGMENT.NIGHT);
            Assert.Equal(1, GAME_MANAGMENT.CURRENT_MAP);
            Assert.Equal("CUBEMAP_SNOW", car.GetComponent<HEADLIGHT_CONTROL>().CAR_MAT.GetTexture("_Cube").name);
            var sky = G.SKY.GetComponent<TOD_Sky>();
            Assert.Equal(0.7f, sky.Clouds.Coverage);
            Assert.InRange(sky.Cycle.Hour, 12, 14);
            Assert.Equal("SNOW_AMB", G.GetComponent<AudioSource>().clip.name);
            // A night race against two AI cars lights the headlights.
            Restart();
            Race(3);
            Assert.True(GameObject.Find("AI_1") != null && GameObject.Find("AI_2") != null);
            Assert.True(GAME_MANAGMENT.NIGHT);
            Assert.True(HEADLIGHT_CONTROL.HEAD_LIGHT);
            var lights = GameObject.FindGameObjectWithTag("Player").GetComponent<HEADLIGHT_CONTROL>();
            Assert.True(On(lights.HEAD_LIGHT_OBJ));
            Assert.Equal("CUBEMAP_SUMMER_NIGHT", lights.CAR_MAT.GetTexture("_Cube").name);
            Assert.True(On(S<NIGHTM>().PNGL));
        }

        [Fact]
        public void BetRaisesThePrizeAndTheStakes()
        {
            Race(1, ("MONEY", 1000));
            Assert.True(On(R.STAVKA_BUTTON));
            // Opening and cancelling the bet panel without accepting leaves the money at 1000 and
            // brings the info box back.
            Do("press RACING_MANAGMENT OPEN_STAVKA", "press RACING_MANAGMENT CANCEL_STAVKA");
            Assert.False(On(R.STAVKA_UI));
            Assert.True(On(R.INFO_BOX_UI));
            Assert.Equal(1000, I("MONEY"));
            Do("press RACING_MANAGMENT OPEN_STAVKA");
            Assert.True(On(R.STAVKA_UI));
            Assert.Equal("Very high", R.STAVKA_CHANCE.text);
            // The stake moves in steps of 250: two presses show 500 $. Accept stays disabled with
            // the factor as it stands at this point.
            Do("press RACING_MANAGMENT PLUS_STAV", "press RACING_MANAGMENT PLUS_STAV");
            Assert.Equal("500 $", R.STAVKA_.text);
            Assert.False(R.ACCEPT_BUTTON.interactable);
            // The factor cycles: one MINUS from the start shows x4.0, PLUS from x4.0 wraps to
            // x1.0, and the next PLUS gives x2.0, which enables Accept.
            Do("press RACING_MANAGMENT MINUS_KOEF");
            Assert.Equal("x4.0", R.KOE_.text);
            Assert.Equal("Very low", R.STAVKA_CHANCE.text);
            Do("press RACING_MANAGMENT PLUS_KOEF");
            Assert.Equal("x1.0", R.KOE_.text);
            Do("press RACING_MANAGMENT PLUS_KOEF");
            Assert.Equal("x2.0", R.KOE_.text);
            Assert.True(R.ACCEPT_BUTTON.interactable);
            Do("press RACING_MANAGMENT MINUS_STAV");
            Assert.Equal("250 $", R.STAVKA_.text);
            // Worked bet: a stake of 250 at x2.0 takes money from 1000 to 750 and raises the prize
            // from 1200 to 1200 + 250 × 2 = 1700. It also shortens the classic target from 01:05
            // to 01:00, and the bet button is then hidden.
            Do("press RACING_MANAGMENT ACCEPT_STAVKA");
            Assert.Equal(750, I("MONEY"));
            Assert.Equal("1700 $", R.INFOBOX_PRIZ.text);
            Assert.Equal("01:00:00", R.INFO_BOX_CLASSIC_TIME.text);
            Assert.Equal("00", R.CLASSIC_SEC.text);
            Assert.False(On(R.STAVKA_BUTTON));
        }

        [Fact]
        public void LightsStartTheCarAndTheClockRunsUpInAClassicRaceAfterACheckpointRace()
        {
            Race(2);
            // Sixty frames after START_RACE the start lights are on with the first lamp lit, but
            // the car has not started and the radio is hidden. After 180 more frames (240 in
            // total, as Go uses) the car starts, the lights go off and the radio appears.
            Do("press RACING_MANAGMENT START_RACE", "run 60");
            Assert.True(On(R.LIGHTS));
            Assert.True(On(R.LIGHT_START[0]));
            Assert.False(RACING_MANAGMENT.CAR_START);
            Assert.False(On(R.RADIO_));
            Do("run 180");
            Assert.True(RACING_MANAGMENT.CAR_START);
            Assert.False(On(R.LIGHTS));
            Assert.True(RADIO_MANAGER.RADIO_STATION_SELECT);
            Assert.True(On(R.RADIO_));
            // A checkpoint's added seconds are a time pickup; the next classic race's clock starts at zero all the same.
            Do("touch POINT_1", "run 2");
            Assert.Contains("scene 0 loaded", Do("press RACING_MANAGMENT QUIT", "run 1"));
            ChooseRace(1);
            Go();
            Do("run 150");
            Assert.Equal("00:", R.TIMER_MIN.text);
            Assert.Equal("03", R.TIMER_SEC.text);
        }

        [Fact]
        public void TimePickupTakesThreeSecondsBorrowingAMinute()
        {
            Race(1);
            Go();
            // Worked pickups: at 00:20 a pickup brings the clock to 00:17, and at 01:01 it brings
            // it to 00:58 (61 − 3), so the minute is borrowed. The pickup object is removed once
            // it is taken.
            ClockAt("00:", "20");
            Do("touch TIME_PICKUP_1", "run 1");
            Assert.Equal("00:", R.TIMER_MIN.text);
            Assert.Equal("17", R.TIMER_SEC.text);
            Assert.Equal("Add time +3 sec", S<EVENTS_MANAGMENT>().TIME_ADD_SEC_TXT.text);
            Assert.Null(GameObject.Find("TIME_PICKUP_1"));
            ClockAt("01:", "01");
            Do("touch TIME_PICKUP_2", "run 1");
            Assert.Equal("00:", R.TIMER_MIN.text);
            Assert.Equal("58", R.TIMER_SEC.text);
        }

        [Fact]
        public void ClassicRaceEndsAtItsTimeLimitAndIsLost()
        {
            Race(1);
            Go();
            // No finish is touched: after 3450 frames FINISH_ is set by the time limit alone, and
            // one more frame shows the lose panel.
            Do("run 3450");
            Assert.True(FINISH.FINISH_);
            Do("run 1");
            Assert.True(On(R.FINISH_UI_LOSE));
            Assert.Equal("01:05:00", R.FINISH_CLASSIC_TARGET_TIME.text);
        }

        [Fact]
        public void CheckpointRaceCountsDownAndPointsAddSeconds()
        {
            Race(2);
            Assert.Equal(5, Application.loadedLevel);
            Go();
            int before = int.Parse(R.TIMER_SEC.text);
            // The countdown reads 29 or 30 right after Go, depending on where the seconds boundary
            // falls.
            Assert.InRange(before, 29, 30);
            // One point sets the counter to 1 / 3, moves the arrow index to 1, removes the point
            // and adds exactly 10 seconds. Running 2400 more frames then lets the clock run out
            // into a loss.
            Do("touch POINT_1", "run 1");
            Assert.Equal("1 / 3", R.CHECKPOINT_INFO_.text);
            Assert.Equal(1, LOOK_STRELKA.POS);
            Assert.Null(GameObject.Find("POINT_1"));
            Assert.Equal(before + 10, int.Parse(R.TIMER_SEC.text));
            Do("run 2400");
            Assert.True(FINISH.FINISH_);
            Do("run 1");
            Assert.True(On(R.FINISH_UI_LOSE));
        }

        [Fact]
        public void ArrowPointsAtTheNextCheckpoint()
        {
            Race(2);
            Go();
            var arrow = S<LOOK_STRELKA>();
            Do("run 60");
            var point = GameObject.Find("POINT_1").transform.position - arrow.transform.position;
            // A dot product above 0.9 between two unit vectors means the arrow's forward is within
            // about 26 degrees of the direction to POINT_1.
            Assert.True(Vector3.Dot(arrow.transform.forward, point.normalized) > 0.9f);
        }

        [Fact]
        public void PositionsFollowTheCheckpointsAgainstTheAi()
        {
            Race(0);
            Go();
            Assert.Equal("3 / 3", R.RACE_POSITION.text);
            // Race positions: at the start the player is 3 / 3. With AI_1 at two checkpoints and
            // the player at one, AI_2 (with none) is behind, giving 2 / 3. Three checkpoints put
            // the player ahead of AI_1, giving 1 / 3.
            Do("touch RACE_CHECKPOINT_1 AI_1", "run 1", "touch RACE_CHECKPOINT_2 AI_1", "run 1", "touch RACE_CHECKPOINT_1", "run 1");
            Assert.Equal("2 / 3", R.RACE_POSITION.text);
            Do("touch RACE_CHECKPOINT_2", "run 1", "touch RACE_CHECKPOINT_3", "run 1");
            Assert.Equal("1 / 3", R.RACE_POSITION.text);
        }

        [Fact]
        public void CheckpointsFillThePathAndOpenTheFinish()
        {
            Race(0);
            Go();
            // Touching the finish before any checkpoint does not end the race, and touching the
            // same checkpoint twice counts it once.
            Do("touch FINISH(Clone)", "run 1");
            Assert.False(FINISH.FINISH_);
            Do("touch CHECKPOINT_1", "run 1", "touch CHECKPOINT_1", "run 1");
            Assert.Equal(1, RACING_MANAGMENT.CLASSIC_CHEKPOINT);
            Do("touch CHECKPOINT_2", "run 1", "touch CHECKPOINT_3", "run 320");
            Assert.Equal(3, RACING_MANAGMENT.CLASSIC_CHEKPOINT);
            Assert.True(R.PATH__FILL.fillAmount > 0.7f);
            Assert.Equal(new Color(1, 1, 0, 1), R.PATH__3CH.color);
            Do("touch FINISH(Clone)", "run 1");
            Assert.True(FINISH.FINISH_);
        }

        [Fact]
        public void SpeedCamerasAddTheCarsSpeed()
        {
            Race(3);
            Go();
            // Touching the same camera twice at 90 records 90 and not 180, and 90 fills 0.6 of the
            // bar. The 120 frames that follow do not end the race.
            Do("set RCC_CarControllerV3.SPEED_ 90", "touch SPEED_CAM_1", "run 1", "touch SPEED_CAM_1", "run 1");
            Assert.Equal(90, RACING_MANAGMENT.SPEEDCAM_RESULT);
            Assert.Equal("90 Km", R.SPEED_CAM_RESULT.text);
            Assert.Equal(0.6f, R.SPEED_CAM_FILL.fillAmount, 3);
            Do("run 120");
            Assert.False(FINISH.FINISH_);
        }

        [Fact]
        public void AirTimeEarnsTheSecondStar()
        {
            Race(0, ("STARS", 2));
            Go();
            // Speed 60 while in the air for 60 frames earns star 2. STARS goes from the seeded 2
            // to 3, and star 1 stays unset.
            Do("set RCC_CarControllerV3.SPEED_ 60", "set FX_MANAGMENT.IN_AIR true", "run 60");
            Assert.Equal(1, I("SEASON_0RACE_0STAR2"));
            Assert.Equal(3, I("STARS"));
            Assert.True(On(R.STAR2_OBJ));
            Assert.Equal(0, I("SEASON_0RACE_0STAR1"));
        }

        [Fact]
        public void WinAndLoseByRaceType()
        {
            // Speed: the cameras' sum must reach the target.
            Race(3);
            Go();
            Checkpoints();
            // A camera passed at 160 makes the speed race a win; the same race with no camera
            // passed is lost.
            Do("set RCC_CarControllerV3.SPEED_ 160", "touch SPEED_CAM_1", "run 1", "touch FINISH(Clone)", "run 1");
            Assert.True(On(R.FINISH_UI_WIN));
            Assert.Equal("160 Km", R.FINISH_SPEED_RESULT_TIME.text);
            Restart();
            Race(3);
            Go();
            Checkpoints();
            Do("touch FINISH(Clone)", "run 1");
            Assert.True(On(R.FINISH_UI_LOSE));
            // Checkpoint: finishing with time left wins.
            Restart();
            Race(2);
            Go();
            Checkpoints();
            Do("touch FINISH(Clone)", "run 1");
            Assert.True(On(R.FINISH_UI_WIN));
            // Classic: within the target time wins.
            Restart();
            Race(1);
            Go();
            Checkpoints();
            // Go, the checkpoints and the finish together take under a second of race clock, so
            // the classic result reads 00:00:00.
            Do("touch FINISH(Clone)", "run 1");
            Assert.True(On(R.FINISH_UI_WIN));
            Assert.Equal("00:00:00", R.FINISH_CLASSIC_RESULT_TIME.text);
        }

        /// <summary>A bet of 500 at x2 on race 0.</summary>
        void Bet() { Do("press RACING_MANAGMENT OPEN_STAVKA", "press RACING_MANAGMENT PLUS_STAV", "press RACING_MANAGMENT PLUS_STAV", "press RACING_MANAGMENT PLUS_KOEF", "press RACING_MANAGMENT ACCEPT_STAVKA"); }

        [Fact]
        public void WonRaceHandsItsPrizeAndTheBetsWinToTheMenu()
        {
            Race(0, ("MONEY", 1000), ("GRAY_DET", 3));
            Bet();
            // Accepting Bet takes the 500 stake at once, from 1000 to 500.
            Assert.Equal(500, I("MONEY"));
            FinishRace0(true);
            Assert.True(On(R.FINISH_UI_WIN));
            Assert.Equal("1 place", R.FINISH_RACE_RESULT.text);
            Assert.Equal(1, I("SEASON_0RACE_0"));
            Assert.Equal(1, I("STARS"));
            // The win records the race in SEASON_0RACE_0 and gives one star. GET_BONUS offers 2666
            // $ in place of 2000 $, and after CANCEL_BONUS the 2000 is what is handed to the menu.
            Assert.Equal("+ 2000 $", R.FINISH_MONEY_WIN.text);
            Do("press RACING_MANAGMENT GET_BONUS");
            Assert.Equal("2666 $", R.BONUS_NEW_MONEY.text);
            Do("press RACING_MANAGMENT CANCEL_BONUS");
            Assert.False(On(R.BONUS_15x_UI));
            // CLOSE_FINISH loads scene 0 within the same Do, with no run, and marks a garage
            // return. GRAY_DET goes from 3 to 8, so the win adds 5.
            Assert.Contains("scene 0 loaded", Do("press RACING_MANAGMENT CLOSE_FINISH"));
            Assert.True(MENU_MANAGER.IS_GARAGE_RETURN);
            Assert.Equal(2000, RACING_MANAGMENT.PLAYER_MONEY_ADD);
            Assert.Equal(8, I("GRAY_DET"));
        }

        [Fact]
        public void BonusRewardAndRestart()
        {
            Race(0, ("MONEY", 1000));
            Bet();
            FinishRace0(true);
            // Accepting the bonus replaces the amount handed to the menu with 2666.
            Do("press RACING_MANAGMENT ACCEPT_BONUS");
            Assert.Equal(2666, RACING_MANAGMENT.PLAYER_MONEY_ADD);
            Restart();
            Race(0);
            // RESTART loads scene 1 after one frame and race 0's map, scene 3, after 200 more.
            // QUIT from there does not mark a garage return.
            Assert.Contains("scene 1 loaded", Do("press RACING_MANAGMENT RESTART", "run 1"));
            Assert.Contains("scene 3 loaded", Do("run 200"));
            Assert.Contains("scene 0 loaded", Do("run 2", "press RACING_MANAGMENT QUIT", "run 1"));
            Assert.False(MENU_MANAGER.IS_GARAGE_RETURN);
        }

        [Fact]
        public void PauseStopsTimeAndItsPanelsChangeSettings()
        {
            Race(0);
            // PAUSE before Go does not open the pause panel.
            Do("press RACING_MANAGMENT PAUSE");
            Assert.False(On(R.PAUSE_UI));
            Go();
            // Escape pauses the race: the time scale drops to 0 and the grayscale effect turns on.
            Do("key Escape", "run 1");
            Assert.True(On(R.PAUSE_UI));
            Assert.Equal(0f, Time.timeScale);
            Assert.True(R.grayscale_Fx.enabled);
            Do("press GAME_MANAGMENT OPEN_SOUND");
            Assert.True(On(G.SOUND_UI));
            Do("set GAME_MANAGMENT.MAIN_VOL 0.4", "press GAME_MANAGMENT CHANGE_MAIN_VOL", "press GAME_MANAGMENT CLOSE_SOUND");
            // The volume set to 0.4 and applied is saved to MAIN_VOLUME.
            Assert.Equal(0.4f, F("MAIN_VOLUME"), 3);
            Do("press GAME_MANAGMENT OPEN_CONTROL", "press GAME_MANAGMENT ARROW_WHEEL");
            Assert.Equal(RCC_Settings.MobileController.SteeringWheel, RCC_Settings.Instance.mobileController);
            // The accelerometer option selects Gyro, and a sensitivity of 0.3 becomes a gyro
            // sensitivity of 3.
            Do("press GAME_MANAGMENT ARROW_ACS", "set GAME_MANAGMENT.SENS_ACS 0.3", "press GAME_MANAGMENT CHANGE_SENS");
            Assert.Equal(RCC_Settings.MobileController.Gyro, RCC_Settings.Instance.mobileController);
            Assert.Equal(3f, RCC_Settings.Instance.gyroSensitivity, 3);
            // Going back to the first control option and closing the panel saves CONTROL as 0.
            Do("press GAME_MANAGMENT ARROW_NOW", "press GAME_MANAGMENT CLOSE_CONTROL");
            Assert.Equal(0, I("CONTROL"));
            Do("press GAME_MANAGMENT OPEN_RESTART", "press GAME_MANAGMENT CLOSE_RESTART", "press GAME_MANAGMENT OPEN_QUIT", "press GAME_MANAGMENT CLOSE_QUIT");
            Do("press RACING_MANAGMENT RESUME", "run 300");
            Assert.False(On(R.PAUSE_UI));
            // After RESUME and 300 frames the time scale is 1.2, not 1.
            Assert.Equal(1.2f, Time.timeScale);
            // Accepting restart from the pause menu loads scene 1. Running 200 frames and then 2
            // reaches the race again, and accepting quit loads scene 0.
            Assert.Contains("scene 1 loaded", Do("press GAME_MANAGMENT OPEN_RESTART", "press GAME_MANAGMENT ACCEPT_RESTART", "run 1"));
            Assert.Contains("scene 0 loaded", Do("run 200", "run 2", "press GAME_MANAGMENT ACCEPT_QUIT", "run 1"));
        }
    }
}
