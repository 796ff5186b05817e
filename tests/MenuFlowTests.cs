/*
 * Walks the main menu's race list and its refuel, garage, quit and link dialogs with scripted
 * input. The race list, the chosen race's data and the refuel panel are checked against seeded
 * preferences. Race data passes to later scenes through statics on RACE_PREFAB and GAME_MANAGMENT,
 * and the tests read these directly. The tests that depend on the clock branch on DateTime.Now, so
 * they hold at any hour and on any day of the month.
 */
using System;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class MenuFlowTests : Play
    {
        /// <summary>
        /// Looks up the menu manager on each access, so it always refers to the current scene's
        /// instance.
        /// </summary>
        MENU_MANAGER M { get { return S<MENU_MANAGER>(); } }

        [Fact]
        public void RaceListShowsWinsStarsAndNeededCars()
        {
            // Race 1 is recorded as won with only star 2 earned, so star 2 is lit white and star 1
            // stays a dim translucent black.
            Returning(("CAR_0", 1), ("SEASON_0RACE_1", 1), ("SEASON_0RACE_1STAR2", 1));
            Do("run 2");
            RACE_PREFAB Race(string n) { return GameObject.Find(n).GetComponent<RACE_PREFAB>(); }
            Assert.True(On(Race("RACE_1").WIN_));
            Assert.Equal(Color.white, Race("RACE_1").STAR_2.color);
            Assert.Equal(new Color(0, 0, 0, 0.4f), Race("RACE_1").STAR_1.color);
            Assert.Equal(Color.white, Race("RACE_0").GetComponent<UnityEngine.UI.Image>().color);
            // RACE_4 is tinted orange while RACE_0 stays white. The later test shows that race 4
            // needs a car the player does not own.
            Assert.Equal(new Color(1, 0.5f, 0, 1), Race("RACE_4").GetComponent<UnityEngine.UI.Image>().color);
        }

        [Fact]
        public void ChosenRaceHandsItsDataOnAndAWonRacePaysLessAgain()
        {
            // Race 2 is already won, so starting it cuts its rewards. Full fuel covers the start
            // cost.
            Returning(("CAR_0", 1), ("BENZIN", 1f), ("LEVEL", 0), ("SEASON_0RACE_2", 1));
            Do("run 1", "press MENU_MANAGER CONTINUE", "click RACE_2");
            Assert.True(M.RACE_BUTTON.interactable);
            Assert.Equal("CLOUD_HIGH_EVENING", GAME_MANAGMENT.CURRENT_TIME);
            Assert.Equal(2, RACE_PREFAB.RACE_TYPE);
            Assert.Equal(5, RACE_PREFAB.LOCATION_SELECT);
            // These are the full reward figures shown when the race is picked, before it is
            // started.
            Assert.Equal(1400, RACE_PREFAB.MONEY_);
            Assert.Equal(0.2f, RACE_PREFAB.XP_);
            Assert.Equal(7, RACE_PREFAB.DET_);
            Assert.Contains("scene 1 loaded", Do("click MENU_MANAGER RACE_BUTTON", "run 1"));
            // Starting the already-won race cuts the rewards: money 1400 to 280 (one fifth), XP
            // 0.2 to 0.1, and parts 7 to 1.
            Assert.Equal(280, RACE_PREFAB.MONEY_);
            Assert.Equal(0.1f, RACE_PREFAB.XP_);
            Assert.Equal(1, RACE_PREFAB.DET_);
            // Starting a race spends 0.2 fuel, so the tank goes from 1 to 0.8.
            Assert.Equal(0.8f, F("BENZIN"), 3);
            Assert.Contains("scene 5 loaded", Do("run 200"));
        }

        [Fact]
        public void RaceNeedingACarThePlayerLacksAsksForIt()
        {
            Returning(("CAR_0", 1));
            // Only car 0 is owned, and race 4 needs another car.
            Do("run 2", "press MENU_MANAGER CONTINUE", "click RACE_4");
            Assert.False(M.RACE_BUTTON.interactable);
            // The race button is disabled, so the click is logged as refused. The need-car panel
            // still opens and names the missing car.
            Assert.Contains("refused", Do("click MENU_MANAGER RACE_BUTTON"));
            Assert.True(On(M.NEED_CAR_UI));
            Assert.Equal("PETITE XS", M.NEED_CAR_NAME.text);
            Do("press MENU_MANAGER CLOSE_NEEDCAR_UI");
            Assert.False(On(M.NEED_CAR_UI));
        }

        [Fact]
        public void WithoutFuelTheRefuelPanelOffersMoneyOrAds()
        {
            // DAY2 is set to a day of the month that is never today, so the daily gift is
            // available. Fuel at 0.1 is below what a start costs.
            Returning(("CAR_0", 1), ("BENZIN", 0.1f), ("MONEY", 2000), ("LEVEL", 2), ("DAY2", DateTime.Now.Day == 1 ? 2 : 1));
            Do("run 2", "press MENU_MANAGER CONTINUE", "click RACE_0", "press MENU_MANAGER START_RACE", "run 1");
            // The start is blocked: the menu scene 0 stays loaded and the refuel panel opens
            // instead.
            Assert.Equal(0, Application.loadedLevel);
            Assert.True(On(M.NEED_BENZ_UI));
            Assert.Equal("FULL TANK - 1000$", M.BENZ_TEXT_.text);
            // Paying takes 1000 of the 2000. The fuel bar animates, reaching about 0.6 after 60
            // frames and full after 120.
            Do("press MENU_MANAGER BENZ_FOR_MONEY", "run 60");
            Assert.Equal(0.6f, M.BENZIN_FILL_IMG.fillAmount, 1);
            Do("run 60");
            Assert.Equal(1000, I("MONEY"));
            Assert.False(On(M.NEED_BENZ_UI));
            Assert.Equal(1f, F("BENZIN"));
            Assert.Equal(1f, M.BENZIN_FILL_IMG.fillAmount);
            // A gift after the refuel counts up from what the refuel left.
            Do("press MENU_MANAGER GET_GIFT", "press MENU_MANAGER CLOSE_GIFT", "run 400");
            bool day = DateTime.Now.Hour > 6 && DateTime.Now.Hour < 18;
            // The day window is hours 7 to 17. By day the gift adds 1500 to the 1000 left after
            // refuelling, giving 2500. At night the gift gives parts, so money stays at 1000.
            Assert.Equal(day ? 2500 : 1000, I("MONEY"));
            Assert.Contains("scene 1 loaded", Do("press MENU_MANAGER START_RACE", "run 1"));
        }

        [Fact]
        public void RefuelForAdsAndClosing()
        {
            Returning(("CAR_0", 1), ("BENZIN", 0.1f), ("MONEY", 300));
            // With 300 money, below the 1000 refuel price, paying does nothing. The panel stays
            // open and money and fuel are unchanged.
            Do("run 1", "press MENU_MANAGER CONTINUE", "press MENU_MANAGER START_RACE", "press MENU_MANAGER BENZ_FOR_MONEY");
            Assert.True(On(M.NEED_BENZ_UI));
            Assert.Equal(300, I("MONEY"));
            Do("press MENU_MANAGER CLOSE_BENZ_UI");
            Assert.False(On(M.NEED_BENZ_UI));
            Assert.Equal(0.1f, F("BENZIN"), 3);
            // Refuelling through ads fills the tank after enough frames, without touching money.
            Do("press MENU_MANAGER START_RACE", "press MENU_MANAGER BENZ_FOR_ADS", "run 120");
            Assert.Equal(1f, F("BENZIN"));
        }

        [Fact]
        public void GarageButtonLoadsTheGarage()
        {
            Returning();
            Assert.Contains("scene 2 loaded", Do("run 1", "press MENU_MANAGER LOAD_GARAGE", "run 1"));
        }

        [Fact]
        public void DialogsAndLinks()
        {
            Returning();
            Do("run 1", "press MENU_MANAGER OPEN_QUIT");
            Assert.True(On(M.QUIT_GAME_UI));
            Do("press MENU_MANAGER CANCEL_QUIT");
            Assert.False(On(M.QUIT_GAME_UI));
            Assert.True(On(M.MENU_UI));
            Assert.Contains("url https://play.google.com/store/apps/developer?id=SampleStudio", Do("press MENU_MANAGER OPEN_MORE_GAMES", "press MENU_MANAGER ACCEPT_MORE_GAMES"));
            Assert.Contains("url https://play.google.com/store/apps/details?id=com.example.racinggame", Do("press MENU_MANAGER RATE_GAME", "press MENU_MANAGER ACCEPT_RATE_GAME"));
            // The sponsor dialog remembers which game was chosen, VAZ or ZIL, and accepting it
            // logs the matching sponsor entry.
            Assert.Contains("sponsorgame1", Do("press MENU_MANAGER SPONSOR_GAME VAZ", "press MENU_MANAGER ACCEPT_SPONSOR_GAME"));
            Assert.Contains("sponsorgame2", Do("press MENU_MANAGER SPONSOR_GAME ZIL", "press MENU_MANAGER ACCEPT_SPONSOR_GAME"));
            Assert.Contains("url x.org", Do("press MENU_MANAGER OPEN_URL x.org"));
            Do("press MENU_MANAGER ACCEPT_QUIT");
            // Accepting quit sets Application.QuitRequested, which the test reads directly.
            Assert.True(Application.QuitRequested);
        }
    }
}
