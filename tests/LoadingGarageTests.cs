using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class LoadingGarageTests : Play
    {
        /// <summary>
        /// Looks up the garage manager afresh on each access, so that after Restart or a scene load
        /// it refers to the live scene's instance rather than one from an earlier run.
        /// </summary>
        GARAGE_MANAGMENT G { get { return S<GARAGE_MANAGMENT>(); } }

        /// <summary>
        /// Seeds a returning player with the given preferences, then opens the garage from the main
        /// menu. It asserts that scene 2 loaded, so every garage test starts inside the garage.
        /// </summary>
        void Garage(params (string, object)[] prefs)
        {
            Returning(prefs);
            // One frame first lets the menu initialise before the button is pressed, and one frame
            // after lets the load happen and be logged.
            Assert.Contains("scene 2 loaded", Do("run 1", "press MENU_MANAGER LOAD_GARAGE", "run 1"));
        }

        [Fact]
        public void LoadingScreenShowsTheChosenRaceThenLoadsItsMap()
        {
            // Only star 1 of season 0 race 1 is recorded. The loading screen later shows the drift
            // task as "Done" while the air task still shows its target.
            Returning(("CAR_0", 1), ("BENZIN", 1f), ("SEASON_0RACE_1STAR1", 1));
            // The two trailing single frames give the menu time to load the loading scene and give
            // the loading manager time to fill in its texts before the asserts read them.
            Do("run 1", "press MENU_MANAGER CONTINUE", "click RACE_1", "click MENU_MANAGER RACE_BUTTON", "run 1", "run 1");
            var l = S<LOADING_MANAGMENT>();
            Assert.Equal("Classic", l.RACE_TYPE.text);
            Assert.Equal("1200 $", l.CLASSIC_PRIZ.text);
            Assert.Equal("01:05:00", l.CLASSIC_TARGET.text);
            Assert.True(On(l.CLASSIC_TYPE_OBJ));
            Assert.Equal("Done", l.TEXT_DRIFT.text);
            Assert.Equal("5 points", l.TEXT_AIR.text);
            Assert.Equal("Snow", l.WEATHER.text);
            Assert.Equal("SNOW_ICON", l.WEATHER_ICON.sprite.name);
            // The background sprite is checked only by its prefix, so the test passes whichever
            // background image is picked.
            Assert.StartsWith("IMAGE_", S<LSCREEN>().GetComponent<UnityEngine.UI.Image>().sprite.name);
            Assert.NotEqual("", S<HIHT>().GetComponent<UnityEngine.UI.Text>().text);
            // Race 1 goes on to scene 4 once the loading screen has run for 200 frames.
            Assert.Contains("scene 4 loaded", Do("run 200"));
        }

        [Fact]
        public void LoadingScreenInFreeRideShowsItsPanel()
        {
            // Level 30 is high enough for the Egypt location clicked below to be selectable.
            Returning(("CAR_0", 1), ("LEVEL", 30));
            // Free ride goes menu, then garage to pick a car, then the loading scene. That is why
            // SEL_CAR is pressed in the garage between the frame runs.
            Do("run 1", "press MENU_MANAGER OPEN_FREERIDE", "click MENU_MANAGER _EGYP", "press MENU_MANAGER SEL_CLEAR", "press MENU_MANAGER SEL_DAY",
               "click MENU_MANAGER FREERACE_BUTTON", "run 2", "press GARAGE_MANAGMENT SEL_CAR", "run 2");
            var l = S<LOADING_MANAGMENT>();
            // Free ride shows the UI2 panel instead of the race panel UI.
            Assert.True(On(l.UI2));
            Assert.False(On(l.UI));
            Assert.Contains("scene 5 loaded", Do("run 200"));
        }

        [Fact]
        public void GarageStartsWithCarZeroItsStatsAndTutorial()
        {
            // TUTORIAL_2 at 0 lets the first garage tutorial appear. GRAY_DET 30 should then show
            // as "30" in the parts counter.
            Garage(("MONEY", 3000), ("LEVEL", 1), ("GRAY_DET", 30), ("TUTORIAL_2", 0));
            Do("run 1");
            // Entering the garage writes CAR_DATA_ as 1 and gives car 0 a starting power of 0.05.
            Assert.Equal(1, I("CAR_DATA_"));
            Assert.Equal(0.05f, F("CAR_0POWER"));
            Assert.Equal("CLASS D", G.CLASS_NAME_TEXT.text);
            Assert.Equal("ADP MINI Z", G.CAR_NAME_TEXT.text);
            Assert.Equal("2500 $", G.CAR_PRICE_TEXT.text);
            Assert.Equal("3000 $", G.PLAYER_MONEY_TEXT.text);
            Assert.Equal("1 Level", G.PLAYER_XP_TEXT.text);
            Assert.Equal("30", G.GRAY_DET.text);
            var car = GameObject.FindGameObjectWithTag("Player");
            Assert.Equal("CAR_0(Clone)", car.name);
            // The showroom car is spawned as the tagged Player object but cannot be driven.
            Assert.False(car.GetComponent<RCC_CarControllerV3>().canControl);
            Assert.False(On(G.TUT_1));
            // The tutorial panel is still hidden after one frame and only shows after 80 more, so
            // it is delayed rather than opened at once.
            Do("run 80");
            Assert.True(On(G.TUT_1));
            Do("run 60");
            // After 60 more frames the power bar has filled to around the stored 0.05. The range
            // allows for a fill that is still animating.
            Assert.InRange(G.POWER.fillAmount, 0.03f, 0.07f);
            Do("press GARAGE_MANAGMENT CLOSE_TUT1");
            Assert.False(On(G.TUT_1));
        }

        [Fact]
        public void BrowsingWrapsAndLocksByLevelAndMoney()
        {
            // Money 9000 and level 2 unlock car 1 but not car 2, which needs level 5. CAR_0 is
            // owned, so car 0 shows the upgrade button.
            Garage(("MONEY", 9000), ("LEVEL", 2), ("CAR_0", 1));
            Do("run 1", "press GARAGE_MANAGMENT NEXT_CAR", "run 1");
            Assert.Equal("PETITE XS", G.CAR_NAME_TEXT.text);
            Assert.False(On(G.LOCK_obj));
            Assert.True(G.BUY_BUTTON.interactable);
            // Switching cars leaves exactly one Player object, so the previous showroom car is
            // removed.
            Assert.Single(GameObject.FindGameObjectsWithTag("Player"));
            Do("press GARAGE_MANAGMENT NEXT_CAR", "run 1");
            Assert.Equal("Required 5 driving level", G.LOCK_TEXT_.text);
            Assert.True(On(G.LOCK_obj));
            Assert.False(G.BUY_BUTTON.interactable);
            // Two steps back from car 2 return to the owned car 0.
            Do("press GARAGE_MANAGMENT PREVIUS_CAR", "press GARAGE_MANAGMENT PREVIUS_CAR", "run 1");
            Assert.Equal("ADP MINI Z", G.CAR_NAME_TEXT.text);
            Assert.True(On(G.IMPROVE_BUTTON_obj));
            Do("press GARAGE_MANAGMENT PREVIUS_CAR", "run 1");
            // Stepping back from car 0 wraps to 18, and stepping forward from 18 wraps to 0, so
            // the indices run from 0 to 18.
            Assert.Equal(18, GARAGE_MANAGMENT.CURRENT_CAR);
            Do("press GARAGE_MANAGMENT NEXT_CAR", "run 1");
            Assert.Equal(0, GARAGE_MANAGMENT.CURRENT_CAR);
        }

        [Fact]
        public void BuyingACarChargesItsPrice()
        {
            // With 3000 money and a 2500 price the buy is allowed. Accepting it leaves 3000 - 2500
            // = 500 and marks CAR_0 as owned.
            Garage(("MONEY", 3000), ("LEVEL", 0));
            Do("run 1", "press GARAGE_MANAGMENT BUY_CAR");
            Assert.True(On(G.BUY_WINDOW_obj));
            Assert.Equal("2500 $", G.BUY_WINDOW_CAR_PRICE.text);
            Do("press GARAGE_MANAGMENT CANCEL_BUY_CAR");
            Assert.False(On(G.BUY_WINDOW_obj));
            Do("press GARAGE_MANAGMENT BUY_CAR", "press GARAGE_MANAGMENT ACCEPT_BUY_CAR");
            Assert.Equal(500, I("MONEY"));
            Assert.Equal(1, I("CAR_0"));
            Assert.Equal("500 $", G.PLAYER_MONEY_TEXT.text);
            Assert.True(On(G.IMPROVE_BUTTON_obj));
            Restart();
            // With 2000, below the 2500 price, the buy button is disabled rather than the purchase
            // being refused later.
            Garage(("MONEY", 2000), ("LEVEL", 0));
            Do("run 1");
            Assert.False(G.BUY_BUTTON.interactable);
        }

        [Fact]
        public void UpgradesCostMoneyAndPartsOfTheCarsClass()
        {
            // TUTORIAL_4 at 1 keeps the upgrade tutorial out of the way. Two gray parts are fewer
            // than the 9 the power upgrade needs, so accept stays disabled even though 5000 covers
            // the 1625 price.
            Garage(("MONEY", 5000), ("CAR_0", 1), ("GRAY_DET", 2), ("TUTORIAL_4", 1));
            Do("run 1", "press GARAGE_MANAGMENT OPEN_IMPROVE");
            Assert.Equal("1625 $", G.POWER_COST.text);
            Do("press GARAGE_MANAGMENT IMPROVE_POWER_OPEN");
            Assert.True(On(G.UPRGD_WINDOW));
            Assert.Equal("9", G.NEED_DETAILS_TEXT.text);
            Assert.Equal("DET_GRAY", G.NEED_DETAILS_IMG.sprite.name);
            Assert.False(G.UPGRD_ACCEPT.interactable);
            Do("press GARAGE_MANAGMENT IMPROVE_UPRGD_CLOSE");
            Assert.False(On(G.UPRGD_WINDOW));
            Restart();
            // Once rich enough, a power upgrade on the class D car 0 costs 1625 money and 9 gray
            // parts: 500000 - 1625 = 498375 and 20 - 9 = 11. Power rises from 0.05 to 0.1.
            Garage(("MONEY", 500000), ("CAR_0", 1), ("GRAY_DET", 20), ("SILVER_DET", 0), ("LEVEL", 50), ("TUTORIAL_4", 1));
            Do("run 1", "press GARAGE_MANAGMENT OPEN_IMPROVE", "press GARAGE_MANAGMENT IMPROVE_POWER_OPEN");
            Assert.True(G.UPGRD_ACCEPT.interactable);
            Do("press GARAGE_MANAGMENT IMPROVE_ACCEPT");
            Assert.Equal(498375, I("MONEY"));
            Assert.Equal(11, I("GRAY_DET"));
            Assert.Equal(0.1f, F("CAR_0POWER"), 3);
            Do("press GARAGE_MANAGMENT CLOSE_COMPLETE_IMPROVE", "press GARAGE_MANAGMENT CLOSE_IMPROVE");
            // A class B car's upgrades take silver parts.
            for (int i = 0; i < 9; i++) Do("press GARAGE_MANAGMENT NEXT_CAR", "run 1");
            Assert.Equal("CLASS B", G.CLASS_NAME_TEXT.text);
            Do("press GARAGE_MANAGMENT OPEN_IMPROVE", "press GARAGE_MANAGMENT IMPROVE_POWER_OPEN");
            Assert.Equal("DET_SILVER", G.NEED_DETAILS_IMG.sprite.name);
            Assert.False(G.UPGRD_ACCEPT.interactable);
        }

        [Fact]
        public void PartsAreSwapped()
        {
            // The 2 silver parts are enough for the silver-to-gold swap, and that button is
            // enabled before the window opens.
            Garage(("GRAY_DET", 75), ("SILVER_DET", 2));
            Do("run 1");
            Assert.True(G.SL_EXCHANGE_GOLD_BUT.interactable);
            Do("press GARAGE_MANAGMENT OPEN_EXCHANGE");
            Assert.True(On(G.EXCHANGE_WINDOW));
            Assert.True(G.GR_EXCHANGE_SIVLER_BUT.interactable);
            Assert.True(G.GR_EXCHANGE_GOLD_BUT.interactable);
            Assert.True(G.SL_EXCHANGE_GOLD_BUT.interactable);
            Do("press GARAGE_MANAGMENT SILV_EXCHANGE_TO_GOLD");
            // The silver-to-gold swap leaves too little silver for another one, so its button
            // turns off.
            Assert.False(G.SL_EXCHANGE_GOLD_BUT.interactable);
            Do("press GARAGE_MANAGMENT GRAY_EXCHANGE_TO_SILVER");
            // Gray falls from 75 to 50 on the silver swap and from 50 to 0 on the gold swap, so
            // the two swaps take 25 and 50 gray.
            Assert.Equal(50, I("GRAY_DET"));
            Do("press GARAGE_MANAGMENT GRAY_EXCHANGE_TO_GOLD");
            Assert.Equal(0, I("GRAY_DET"));
            Assert.Equal(1, I("SILVER_DET"));
            Assert.Equal(2, I("GOLD_DET"));
            Assert.False(G.GR_EXCHANGE_SIVLER_BUT.interactable);
            Do("press GARAGE_MANAGMENT CLOSE_EXCHANGE");
            Assert.False(On(G.EXCHANGE_WINDOW));
        }

        [Fact]
        public void LeavingTheGarage()
        {
            // With no preferences seeded, this test only checks navigation.
            Garage();
            Do("run 1", "press GARAGE_MANAGMENT VIEW");
            // VIEW toggles the static DRAG_VIEW between 1 and 0.
            Assert.Equal(1, GARAGE_MANAGMENT.DRAG_VIEW);
            Do("press GARAGE_MANAGMENT VIEW");
            Assert.Equal(0, GARAGE_MANAGMENT.DRAG_VIEW);
            Do("press GARAGE_MANAGMENT NEXT_CAR");
            // Choosing a car leaves the garage for scene 1 and records the choice in the menu's
            // static FREE_RIDE_SEL_CAR.
            Assert.Contains("scene 1 loaded", Do("press GARAGE_MANAGMENT SEL_CAR", "run 1"));
            Assert.Equal(2, MENU_MANAGER.FREE_RIDE_SEL_CAR);
            Restart();
            Garage();
            // BACK_MENU returns to the main menu scene 0 without choosing a car.
            Assert.Contains("scene 0 loaded", Do("press GARAGE_MANAGMENT BACK_MENU", "run 1"));
        }
    }
}
