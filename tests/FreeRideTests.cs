/*
 * Plays free ride from start to end with the host's text commands. Each test first calls Returning
 * with stored values, then walks from the menu through the garage and the loading frames into
 * scene 3, starts the car and moves the world with frames, presses, touches, hits and field
 * settings. It then checks game statics, UI objects and stored values. FreeRide, Drive and Ride
 * build on one another in that order, and the commands that follow rely on the car that the garage
 * choice spawned.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class FreeRideTests : Play
    {
        /// <summary>
        /// E and R call S again on each use rather than keeping a reference, so after Restart or a
        /// new scene they reach the current scene's scripts.
        /// </summary>
        EVENTS_MANAGMENT E { get { return S<EVENTS_MANAGMENT>(); } }
        RACING_MANAGMENT R { get { return S<RACING_MANAGMENT>(); } }

        /// <summary>From the menu: free-ride setup in Italy (MODE: OPEN_FREERIDE or ONLINE, and the choices given), the car
        /// chosen in the garage, the loading screen and the map, with its start screen up.</summary>
        void FreeRide(string mode = "OPEN_FREERIDE", params string[] choices)
        {
            // The first "run 1" lets the menu start before any press. Extra choices, such as
            // "press MENU_MANAGER POLICE_BUT", come after location, weather and time and before
            // the free race button. The button is clicked with "click", so it is refused while
            // disabled. The last 204 frames cover the garage and the loading screen.
            Do(new[] { "run 1", "press MENU_MANAGER " + mode, "press MENU_MANAGER SEL_LOC1", "press MENU_MANAGER SEL_CLEAR", "press MENU_MANAGER SEL_DAY" }
               .Concat(choices).Concat(new[] { "run 1", "click MENU_MANAGER FREERACE_BUTTON", "run 2", "press GARAGE_MANAGMENT SEL_CAR", "run 2", "run 200", "run 2" }).ToArray());
            Assert.Equal(3, Application.loadedLevel);
        }

        /// <summary>
        /// After START_RACE, 100 frames pass before the tests expect CAR_START to be set.
        /// </summary>
        void Drive() { Do("press RACING_MANAGMENT START_RACE", "run 100"); }

        /// <summary>A returning player at level 0 with the first car rides free in Italy.</summary>
        void Ride(params (string, object)[] prefs)
        {
            // CAR_0 and LEVEL come first and the caller's pairs are appended after them.
            Returning(new[] { ("CAR_0", (object)1), ("LEVEL", 0) }.Concat(prefs).ToArray());
            FreeRide();
            Drive();
        }

        [Fact]
        public void FreeRideStartsWithTheChosenCarPickupsPartsAndPolice()
        {
            Ride();
            var car = GameObject.FindGameObjectWithTag("Player");
            Assert.Equal("CAR_0(Clone)", car.name);
            // The car spawns exactly at the static RACE_DATA.CAR_POSITION.
            Assert.Equal(RACE_DATA.CAR_POSITION, car.transform.position);
            Assert.True(RACING_MANAGMENT.CAR_START);
            Assert.False(On(R.START_FREERIDE_UI));
            Assert.Equal(40, Engine.Objects.Count(g => g.name == "GRAY_GEAR(Clone)"));
            // Counts only the MONEY_ objects whose parent is the spawned MONEY_FREERIDE(Clone);
            // other objects named MONEY_ are not counted.
            Assert.Equal(3, Engine.Objects.Count(g => g.name.StartsWith("MONEY_") && g.transform.parent != null && g.transform.parent.name == "MONEY_FREERIDE(Clone)"));
            Assert.NotNull(GameObject.FindGameObjectWithTag("POLICE_PREFAB"));
            Assert.Equal(1f, GAME_MANAGMENT.FUEL);
            Assert.Equal(1f, E.FUEL_IMG.fillAmount);
            Assert.True(On(E.PANEL_UI));
            Assert.Equal("0 lv", E.PANEL_LV.text);
            // Without police no patrol is out.
            Restart();
            // Only CAR_0 is given here; POLICE_BUT, pressed among the choices, is what leaves the
            // map without a patrol.
            Returning(("CAR_0", 1));
            FreeRide("OPEN_FREERIDE", "press MENU_MANAGER POLICE_BUT");
            Assert.True(GameObject.FindGameObjectWithTag("POLICE_PREFAB") == null);
        }

        [Fact]
        public void ChallengeStartsAfterTheEventTimerAndPays()
        {
            Returning(("CAR_0", 1), ("LEVEL", 0), ("MONEY", 0));
            FreeRide();
            // Setting EVENT_TIMER to 4.99 and running one frame is how these tests bring on the
            // next challenge. Before Drive it starts nothing.
            Do("run 130", "set EVENTS_MANAGMENT.EVENT_TIMER 4.99", "run 1");
            Assert.False(EVENTS_MANAGMENT.IN_EVENT);
            Drive();
            Do("set EVENTS_MANAGMENT.EVENT_TIMER 4.99", "run 1");
            Assert.True(EVENTS_MANAGMENT.IN_EVENT);
            Do("set RCC_CarControllerV3.SPEED_ 80");
            // Whichever of the three challenges appeared, its matching FX flag is raised at 80
            // km/h so that it can be completed.
            if (On(E.EVENT_DRIFT_OBJ)) Do("set FX_MANAGMENT.IN_DRIFT true");
            else if (On(E.EVENT_AIR_OBJ)) Do("set FX_MANAGMENT.IN_AIR true");
            else { Assert.True(On(E.EVENT_SPEED_OBJ)); Do("set FX_MANAGMENT.IN_SPEED true"); }
            // Polls in steps of 10 frames, at most 4000 frames, until the challenge ends.
            for (int i = 0; i < 400 && EVENTS_MANAGMENT.IN_EVENT; i++) Do("run 10");
            Assert.False(EVENTS_MANAGMENT.IN_EVENT);
            Assert.True(I("MONEY") >= 1000);
            // From LEVEL 0, one challenge leaves XP_LEVEL at 0.25.
            Assert.Equal(0.25f, F("XP_LEVEL"));
        }

        [Fact]
        public void PoliceChaseIsAChallengeAndEndsWithTheRide()
        {
            Ride();
            // Half the collisions start a chase; a wreck paid by ads brings a new patrol.
            for (int i = 0; i < 40 && !On(E.EVENT_CHASE_OBJ); i++)
            {
                // The loop is capped at 40 collisions so that a run with no chase fails at the
                // assert below instead of looping forever.
                Do("hit POLICE(Clone)", "run 1");
                if (!On(E.EVENT_CHASE_OBJ)) Do("set GAME_MANAGMENT.CAR 0", "run 2", "press EVENTS_MANAGMENT POLICE_FOR_ADS", "run 2");
            }
            Assert.True(On(E.EVENT_CHASE_OBJ));
            Assert.True(EVENTS_MANAGMENT.IN_EVENT);
            // ACCEPT_QUIT leads back to scene 0, and the host reports "scene 0 loaded" in the
            // command's output.
            Assert.Contains("scene 0 loaded", Do("press GAME_MANAGMENT ACCEPT_QUIT", "run 1"));
            FreeRide();
            Drive();
            Do("set EVENTS_MANAGMENT.EVENT_TIMER 4.99", "run 1");
            Assert.True(EVENTS_MANAGMENT.IN_EVENT);
            // A new challenge after the quit is not the chase, so the chase did not outlive the
            // ride.
            Assert.False(On(E.EVENT_CHASE_OBJ));
        }

        [Fact]
        public void TricksScoreAndSetRecords()
        {
            Ride();
            // 60 frames of drifting at 80 km/h build the drift score; the 250 frames after the
            // drift stops let a record appear.
            Do("set RCC_CarControllerV3.SPEED_ 80", "set FX_MANAGMENT.IN_DRIFT true", "run 60");
            Assert.True(E.DRIFT_SCORES > 0);
            Assert.True(On(E.DRIFT_OBJ));
            Do("set FX_MANAGMENT.IN_DRIFT false", "run 250");
            Assert.Equal("DRIFT", E.NEWREC_TYPE.text);
            Assert.True(F("DRIFT_REC") > 9);
            Assert.True(On(E.NEWREC_UI));
        }

        [Fact]
        public void FuelIsUsedAndEmptyTankOrWreckStopsTheCar()
        {
            Ride(("MONEY", 3000));
            // Through Host's special case, gasInput goes to the player's car; 100 frames at full
            // throttle use some fuel.
            Do("set RCC_CarControllerV3.gasInput 1", "run 100");
            Assert.True(GAME_MANAGMENT.FUEL < 1f);
            Do("set GAME_MANAGMENT.FUEL 0", "run 1");
            var car = GameObject.FindGameObjectWithTag("Player").GetComponent<RCC_CarControllerV3>();
            Assert.False(car.engineRunning);
            Assert.True(On(E.BENZIN_UI));
            Assert.Equal("FULL TANK - 500$", E.BENZIN_TEXT.text);
            Do("press EVENTS_MANAGMENT BENZ_FOR_MONEY", "run 1");
            // A full tank costs 500: 3000 - 500 = 2500.
            Assert.Equal(2500, I("MONEY"));
            Assert.True(car.engineRunning);
            Assert.False(On(E.BENZIN_UI));
            Do("set GAME_MANAGMENT.FUEL 0", "run 1", "press EVENTS_MANAGMENT BENZ_FOR_ADS", "run 1");
            // The ad refill leaves the money as it was and still puts fuel back in the tank.
            Assert.Equal(2500, I("MONEY"));
            Assert.True(GAME_MANAGMENT.FUEL > 0.05f);
            // Wreck: a tow truck, or a fine while the police chase.
            Do("set GAME_MANAGMENT.CAR 0", "run 1");
            Assert.True(On(E.DAMAGE_UI));
            Assert.Equal("TOW TRUCK - 1000$", E.DAMAGE_TEXT.text);
            Do("press EVENTS_MANAGMENT DAMAGE_FOR_MONEY", "run 1");
            // The tow truck costs 1000: 2500 - 1000 = 1500.
            Assert.Equal(1500, I("MONEY"));
            Do("set GAME_MANAGMENT.CAR 0", "run 1", "press EVENTS_MANAGMENT DAMAGE_FOR_ADS", "run 1");
            Assert.Equal(1500, I("MONEY"));
            Assert.False(On(E.DAMAGE_UI));
            // A wreck during a chase brings the police fine instead of the tow truck, and the
            // patrol is taken away.
            Do("hit POLICE(Clone)", "set GAME_MANAGMENT.CAR 0", "run 2");
            Assert.True(On(E.POLICE_UI));
            Assert.Equal("PAYMENT - 1500$", E.POLICE_TEXT.text);
            Assert.True(GameObject.FindGameObjectWithTag("POLICE_PREFAB") == null);
            Do("press EVENTS_MANAGMENT POLICE_FOR_MONEY", "run 2");
            // The fine takes all of the 1500 and brings the patrol back.
            Assert.Equal(0, I("MONEY"));
            Assert.NotNull(GameObject.FindGameObjectWithTag("POLICE_PREFAB"));
            Do("set GAME_MANAGMENT.CAR 0", "run 2", "press EVENTS_MANAGMENT POLICE_FOR_ADS", "run 2");
            Assert.False(On(E.POLICE_UI));
        }

        [Fact]
        public void PickupsGiveFuelMoneyAndParts()
        {
            Ride(("MONEY", 0), ("GRAY_DET", 0));
            // Half a tank and 100 frames inside the station fill it to at least 1.
            Do("set GAME_MANAGMENT.FUEL 0.5", "touch FUEL_STATION", "run 100");
            Assert.True(GAME_MANAGMENT.FUEL >= 1f);
            Do("leave FUEL_STATION");
            Do("touch MONEY_0", "run 1");
            Assert.Equal(100, I("MONEY"));
            Assert.Equal("Get bonus + 100 $", E.MONEY_PICKUP_TXT.text);
            Assert.True(GameObject.Find("MONEY_0") == null);
            // The touch reaches the first active gear, so one of the 40 is gone afterwards.
            Do("touch GRAY_GEAR(Clone)", "run 1");
            Assert.Equal(1, I("GRAY_DET"));
            Assert.Equal(39, Engine.Objects.Count(g => g.name == "GRAY_GEAR(Clone)"));
        }

        [Fact]
        public void SinkingInWaterCallsTheTowTruck()
        {
            Ride(("MONEY", 1000));
            // After 120 frames in the water the fill and the grayscale show; 100 more frames bring
            // the tow truck offer.
            Do("set FX_MANAGMENT.IN_WATER2 true", "run 120");
            Assert.True(On(E.WATER_FILL_OBJ));
            Assert.True(E.grayscale_Fx.enabled);
            Do("run 100");
            Assert.True(On(E.WATER_UI));
            Assert.Equal("TOW TRUCK - 500$", E.WATER_TEXT.text);
            Assert.False(RACING_MANAGMENT.CAR_START);
            Do("press EVENTS_MANAGMENT WATER_FOR_MONEY", "run 1");
            // The water tow costs 500: 1000 - 500 = 500.
            Assert.Equal(500, I("MONEY"));
            Assert.False(FX_MANAGMENT.IN_WATER2);
            Assert.Equal(RACE_DATA.CAR_POSITION, GameObject.FindGameObjectWithTag("Player").transform.position);
            // 220 frames, the same 120 + 100 as above, bring the offer back so that the ad path
            // can be checked.
            Do("set FX_MANAGMENT.IN_WATER2 true", "run 220", "press EVENTS_MANAGMENT WATER_FOR_ADS", "run 1");
            Assert.Equal(500, I("MONEY"));
            Assert.False(On(E.WATER_UI));
        }

        [Fact]
        public void PoliceChaseOnSpeedingOrCollisionUntilThePatrolIsLeftBehind()
        {
            Ride();
            var police = GameObject.FindGameObjectWithTag("POLICE_PREFAB").GetComponent<POLICE_AI>();
            // At 50 km/h, passing the patrol raises no alert; at 150 km/h it does.
            Do("set RCC_CarControllerV3.SPEED_ 50", "touch POLICE(Clone)");
            Assert.False(FX_MANAGMENT.POLICE_ALERT);
            Do("set RCC_CarControllerV3.SPEED_ 150", "touch POLICE(Clone)", "run 60");
            Assert.True(FX_MANAGMENT.POLICE_ALERT);
            Assert.True(On(police.POINT_LIGHT));
            Assert.True(FX_MANAGMENT.POLICE_NEAR);
            Assert.True(On(S<FX_MANAGMENT>().POLICE_FX));
            // Moving the patrol far away and running 60 frames ends the alert and removes the
            // patrol.
            Do("place POLICE(Clone) 500 20 500", "run 60");
            Assert.False(FX_MANAGMENT.POLICE_ALERT);
            Assert.True(GameObject.FindGameObjectWithTag("POLICE_PREFAB") == null);
            Restart();
            Ride();
            // In a fresh ride, a collision alone raises the alert without any speeding.
            Do("hit POLICE(Clone)", "run 1");
            Assert.True(FX_MANAGMENT.POLICE_ALERT);
        }

        static GameObject PlayerCar() { return GameObject.FindGameObjectWithTag("Player"); }

        [Fact]
        public void MapLightsAndEffects()
        {
            Ride();
            Do("press EVENTS_MANAGMENT OPEN_MAP", "run 1");
            Assert.True(On(E.MAP_CAMERA));
            // With the map open, time all but stops.
            Assert.True(Time.timeScale < 0.01f);
            Assert.Equal(400f, E.MAP_CAMERA.transform.position.y, 3);
            // The joystick is set back to 0 right after one frame; with vertical 1 for that frame
            // the map camera rises from 400 to 405.
            Do("joy JOY 0 1", "run 1", "joy JOY 0 0");
            Assert.Equal(405f, E.MAP_CAMERA.transform.position.y, 3);
            Do("press EVENTS_MANAGMENT OPEN_MAP", "run 1");
            Assert.False(On(E.MAP_CAMERA));
            bool lights = HEADLIGHT_CONTROL.HEAD_LIGHT;
            // The CHANGE_LIGHT key flips the static HEAD_LIGHT, whatever its starting value.
            Do("key CHANGE_LIGHT", "run 1");
            Assert.NotEqual(lights, HEADLIGHT_CONTROL.HEAD_LIGHT);
            Assert.True(On(PlayerCar().GetComponent<HEADLIGHT_CONTROL>().HEAD_LIGHT_OBJ));
            // The LIGHTS button turns the headlight object back off.
            Do("press EVENTS_MANAGMENT LIGHTS", "run 1");
            Assert.False(On(PlayerCar().GetComponent<HEADLIGHT_CONTROL>().HEAD_LIGHT_OBJ));
            Do("set RCC_CarControllerV3.SPEED_ 60", "set FX_MANAGMENT.IN_AIR true", "run 30");
            // Airborne at 60 km/h slows time to 0.6 and turns on the radial blur; leaving the air
            // turns the blur off.
            Assert.Equal(0.6f, Time.timeScale);
            Assert.True(Camera.main.GetComponent<CameraFilterPack_Blur_Radial_Fast>().enabled);
            Do("set FX_MANAGMENT.IN_AIR false", "set FX_MANAGMENT.IN_DIRT true", "run 1");
            Assert.False(Camera.main.GetComponent<CameraFilterPack_Blur_Radial_Fast>().enabled);
            Assert.True(On(S<FX_MANAGMENT>().DIRT_FX));
            // CAR at 0.3 shows light smoke, and at 0.1 hard smoke.
            Do("set GAME_MANAGMENT.CAR 0.3", "run 1");
            Assert.True(On(PlayerCar().GetComponent<HEADLIGHT_CONTROL>().LIGHT_SMOKE));
            Do("set GAME_MANAGMENT.CAR 0.1", "run 1");
            Assert.True(On(PlayerCar().GetComponent<HEADLIGHT_CONTROL>().HARD_SMOKE));
        }

        [Fact]
        public void SpeedCameraRecordsTheSpeedsReached()
        {
            // XP_LEVEL starts at 0 so that the 0.5 gained from one speed camera can be checked
            // exactly.
            Ride(("XP_LEVEL", 0f));
            Do("set RCC_CarControllerV3.SPEED_ 120", "touch SPEED_CAM_FREE", "run 1");
            // 120 km/h reaches the small and medium tiers but not the high one, whose minimum
            // reads 150.
            Assert.Equal(1, I("RADAR_SPEED0SMALL"));
            Assert.Equal(1, I("RADAR_SPEED0MED"));
            Assert.Equal(0, I("RADAR_SPEED0HIGH"));
            Assert.True(On(E.SPEED_CAM_UI));
            Assert.Equal("150", E.SPEED_CAM_UI_min_HIGH.text);
            Assert.Equal(Color.white, E.SPEED_CAM_UI_star_med.color);
            Assert.Equal(0.5f, F("XP_LEVEL"));
        }

        [Fact]
        public void OnlineFreeRideSearchesARoomWithTheChosenCarAndLeavesIt()
        {
            Returning(("CAR_0", 1), ("LEVEL", 0));
            FreeRide("ONLINE");
            Assert.True(On(R.START_MULTIPLAYER_UI));
            // The online mode spawns no car before the search.
            Assert.True(GameObject.FindGameObjectWithTag("Player") == null);
            // With no car, the host's player collider is made unparented and destroyed, so it is
            // not kept for later touches.
            Do("touch FUEL_STATION", "run 1");
            Do("press RACING_MANAGMENT PLUS_MAX_PLAYERS");
            Assert.Equal("4", R.MAXIMUM_PLAYERS.text);
            // After MINIS_MAX and three PLUS_MIN, the minimum reads 3.
            Do("press RACING_MANAGMENT MINIS_MAX_PLAYERS", "press RACING_MANAGMENT PLUS_MIN_PLAYERS", "press RACING_MANAGMENT PLUS_MIN_PLAYERS", "press RACING_MANAGMENT PLUS_MIN_PLAYERS");
            Assert.Equal("3", R.MINIMUM_PLAYERS.text);
            Do("press RACING_MANAGMENT FRIEND_MODE");
            Assert.Equal("1", R.MAXIMUM_PLAYERS.text);
            Do("press RACING_MANAGMENT FREE_MODE", "press RACING_MANAGMENT SEL_MULT_MODE");
            Assert.True(R.START_SEARCH.interactable);
            // While offline the quick game fails to connect, so no car is spawned and the search
            // button stays clickable.
            Do("online off", "click RACING_MANAGMENT START_SEARCH", "run 1");
            Assert.True(MULTIPLAYER.CAR == null);
            Assert.True(R.START_SEARCH.interactable);
            Do("online on", "click RACING_MANAGMENT START_SEARCH", "run 1");
            Assert.Equal("CAR_0(Clone)", MULTIPLAYER.CAR.name);
            // The car spawned online is the one tagged Player.
            Assert.Equal(MULTIPLAYER.CAR, GameObject.FindGameObjectWithTag("Player"));
            Do("press RACING_MANAGMENT START_RACE", "run 100");
            Assert.True(RACING_MANAGMENT.CAR_START);
            Assert.Equal(10, Engine.Objects.Count(g => g.name == "GIFT(Clone)"));
            Do("touch GIFT(Clone)", "run 1");
            // One of the 10 gifts pays 2000.
            Assert.Equal(2000, I("MONEY"));
            Do("set GAME_MANAGMENT.FUEL 0", "run 1");
            // An empty tank online raises IN_BENZIN_PLAYER.
            Assert.True(MULTIPLAYER.IN_BENZIN_PLAYER);
            Assert.Contains("scene 0 loaded", Do("press GAME_MANAGMENT ACCEPT_QUIT", "run 1"));
            // Quitting to the menu clears MULTIPLAYER.CAR.
            Assert.True(MULTIPLAYER.CAR == null);
        }

        [Fact]
        public void SmallWorldScripts()
        {
            // FAV_GENRE 1 and MP3_VOLUME 0.7 are the stored values that the radio checks below
            // depend on.
            Race(0, ("FAV_GENRE", 1), ("MP3_VOLUME", 0.7f));
            Go();
            var name = S<NAME_POS>().transform;
            // A dot product above 0.99 means the name's forward lies within about 8 degrees of the
            // line from the camera to it.
            Assert.True(Vector3.Dot(name.forward, (name.position - Camera.main.transform.position).normalized) > 0.99f);
            // A positive x offset shows that the line's texture has scrolled.
            Assert.True(S<line>().GetComponent<MeshRenderer>().material.mainTextureOffset.x > 0);
            // The radio plays the favourite genre from the lights on; a race keeps it whatever station the lights chose.
            var music = S<music>();
            Assert.StartsWith("ROCK_MUSIC_clips_", music.SONG_NAME.text);
            Assert.Contains(music.audio1.clip, music.ROCK_MUSIC.clips);
            Do("run 40");
            // After 40 frames the volume has reached the stored 0.7.
            Assert.Equal(0.7f, music.audio1.volume, 3);
            Assert.Contains(music.audio1.clip, music.ROCK_MUSIC.clips);
            // Skipping to the next clip stays within the rock clips.
            Do("press music nextClip");
            Assert.Contains(music.audio1.clip, music.ROCK_MUSIC.clips);
        }
    }
}
