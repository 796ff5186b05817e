/*
 * Checks the menu's reward flows with scripted input: cases, counted-up race rewards with
 * level-ups, the daily gift, season completion, new-game resets, free-ride setup and sign-in.
 * Rewards are counted up over frames and pass through RACING_MANAGMENT.PLAYER_MONEY_ADD, so tests
 * run enough frames before reading the saved totals. Race and FinishRace0 play race 0 to a win or
 * loss before the menu is checked. Online behaviour depends on Application.internetReachability,
 * which the tests switch off and on.
 */
using System;
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class MenuRewardTests : Play
    {
        MENU_MANAGER M { get { return S<MENU_MANAGER>(); } }

        [Fact]
        public void CasesNeedTheFirstCarAndPayFromFreeCasesOrMoney()
        {
            // Without CAR_0 the cases window refuses to open. The test then grants the car
            // directly in PlayerPrefs and tries again.
            Returning(("CAR_0", 0), ("FREE_CASES", 1), ("MONEY", 3000), ("TUTORIAL_8", 0));
            Do("run 1", "press MENU_MANAGER OPEN_CASES");
            Assert.False(On(M.CASES_UI));
            PlayerPrefs.SetInt("CAR_0", 1);
            Do("press MENU_MANAGER OPEN_CASES");
            Assert.True(On(M.CASES_UI));
            // TUTORIAL_8 at 0 shows the case tutorial. Closing it stores TUTORIAL_8 as 1.
            Assert.True(On(M.TUT_5));
            Do("press MENU_MANAGER CLOSE_TUT_8");
            Assert.Equal(1, I("TUTORIAL_8"));
            // With one free case and 3000 money, cases 3 and 4 cannot be opened but case 2 can.
            Do("press MENU_MANAGER SELECT_CASE 3");
            Assert.False(M.CASE_OPEN_BTN.interactable);
            Do("press MENU_MANAGER SELECT_CASE 2");
            Assert.True(M.CASE_OPEN_BTN.interactable);
            Do("press MENU_MANAGER SELECT_CASE 4");
            Assert.False(M.CASE_OPEN_BTN.interactable);
            Do("press MENU_MANAGER SELECT_CASE 1", "press MENU_MANAGER SELECT_CASE 1");
            // Selecting a case spends nothing. The free case is only used up when OPEN_CASE is
            // pressed.
            Assert.Equal(1, I("FREE_CASES"));
            Do("press MENU_MANAGER OPEN_CASE");
            Assert.Equal(0, I("FREE_CASES"));
            Assert.True(On(M.OPEN_CASE_OBJ));
            // Opening pays at least 100 money into the pending count-up and at least one gray
            // part.
            Assert.True(RACING_MANAGMENT.PLAYER_MONEY_ADD >= 100);
            Assert.True(I("GRAY_DET") >= 1);
            Do("press MENU_MANAGER GET_CASE");
            Assert.False(On(M.OPEN_CASE_OBJ));
            Do("press MENU_MANAGER CLOSE_CASES");
            Assert.False(On(M.CASES_UI));
        }

        [Fact]
        public void RaceRewardIsCountedUpAndLevelsUp()
        {
            // XP 0.96 at level 2 is near the threshold, so the winning race pushes the player to
            // level 3.
            Race(0, ("MONEY", 100), ("XP_LEVEL", 0.96f), ("LEVEL", 2), ("TUTORIAL_5", 1));
            FinishRace0(true);
            Assert.Contains("scene 0 loaded", Do("press RACING_MANAGMENT CLOSE_FINISH", "run 30"));
            // Back in the menu the reward is still counting up: the pending amount lies strictly
            // between 0 and the 1000 total. Race clicks are refused until the count finishes.
            Assert.InRange(RACING_MANAGMENT.PLAYER_MONEY_ADD, 1, 999);
            Assert.StartsWith("refused", Do("click RACE_1"));
            Do("run 200");
            // The won race paid 1000: 100 + 1000 = 1100.
            Assert.Equal(1100, I("MONEY"));
            Assert.Equal("1100 $", M.PLAYER_MONEY.text);
            Do("run 60");
            // The level-up resets XP to 0. After 130 more frames the level-up panel shows the old
            // level.
            Assert.Equal(3, I("LEVEL"));
            Assert.Equal(0f, F("XP_LEVEL"));
            Assert.Equal("3 Level", M.PLAYER_LEVEL.text);
            Do("run 130");
            Assert.True(On(M.LEVEL_UP_UI));
            Assert.Equal("2 Level", M.LEVEL_UP_OLD_LVL.text);
            Do("press MENU_MANAGER CLOSE_LEVEL_UP");
            Assert.Equal("+3000$", M.LEVEL_UP_ADD_MONEY.text);
            Do("press MENU_MANAGER CLOSE_LEVEL_UP2", "run 260");
            Assert.False(On(M.LEVEL_UP_UI2));
            // The level-up bonus of 3000 is counted up in turn: 1100 + 3000 = 4100. Gray parts
            // reach 20.
            Assert.Equal(4100, I("MONEY"));
            Assert.Equal(20, I("GRAY_DET"));
            Assert.DoesNotContain("refused", Do("click RACE_1"));
        }

        [Fact]
        public void DailyGiftGivesMoneyByDayAndPartsByNight()
        {
            // DAY2 on a day other than today makes the gift available. Level 0 is seeded
            // explicitly.
            Returning(("DAY2", DateTime.Now.Day == 1 ? 2 : 1), ("LEVEL", 0));
            Do("run 1", "press MENU_MANAGER GET_GIFT");
            Assert.True(On(M.GIFT_UI));
            bool day = DateTime.Now.Hour > 6 && DateTime.Now.Hour < 18;
            Assert.Equal(day ? "Daily bonus" : "Night bonus", M.GIFT_UI_TXT.text);
            Do("press MENU_MANAGER CLOSE_GIFT");
            // Closing the gift records today in DAY2, so the gift is not offered again the same
            // day.
            Assert.Equal(DateTime.Now.Day, I("DAY2"));
            // Hours 7 to 17 pay 1500 money and no parts. Other hours pay 50 gray parts and no
            // money.
            Assert.Equal(day ? 1500 : 0, RACING_MANAGMENT.PLAYER_MONEY_ADD);
            Assert.Equal(day ? 0 : 50, I("GRAY_DET"));
            Do("press MENU_MANAGER CLOSE_GIFT2");
            Assert.True(On(M.GIFT_));
        }

        [Fact]
        public void WinningTheLastRaceOfASeasonCompletesItAndTheGame()
        {
            // Races 1 to 9 of season 0 and seasons 1 to 10 are already won, so winning race 0
            // completes the last open season and, with it, the game.
            var races = Enumerable.Range(1, 9).Select(i => ("SEASON_0RACE_" + i, (object)1));
            var seasons = Enumerable.Range(1, 10).Select(i => ("SEASON_" + i, (object)1));
            Race(0, races.Concat(seasons).ToArray());
            FinishRace0(true);
            Do("press RACING_MANAGMENT CLOSE_FINISH", "run 1");
            Assert.True(On(M.SEASON_COMPLETE));
            Assert.Equal(1, I("SEASON_0"));
            Assert.True(On(M.GAME_COMPLETE));
            Do("press MENU_MANAGER COMPLETE_SEASON");
            // Claiming the season shows a 10000 bonus, and after 1000 frames of counting, money
            // stands at 11000.
            Assert.Equal("+10000$", M.SEASON_COMPLETE_MONEY.text);
            Assert.True(On(M.SEASON_COMPLETE_GET));
            Do("press MENU_MANAGER GET_COMPLETE_SEASON", "run 1000");
            Assert.Equal(11000, I("MONEY"));
            Do("press MENU_MANAGER CLOSE_COMPLETE");
            Assert.False(On(M.GAME_COMPLETE));
            // Closing the game-complete panel stores one completed season.
            Assert.Equal(1, I("SEASONS_COMPLETE"));
        }

        [Fact]
        public void NewGameResetsTheSaves()
        {
            // Signed in, a player with stars is asked once and the menu reloads at the career.
            Returning(("MONEY", 5000), ("CAR_3", 1), ("STARS", 4));
            // The first confirmation can be cancelled without any change.
            Do("run 1", "press MENU_MANAGER NEW_GAME");
            Assert.True(On(M.NEW_GAME_UI));
            Do("press MENU_MANAGER CANCEL_NEW_GAME");
            Assert.False(On(M.NEW_GAME_UI));
            // Online with stars, one confirmation resets money, stars and owned cars and reloads
            // the menu at the career screen.
            Assert.Contains("scene 0 loaded", Do("press MENU_MANAGER NEW_GAME", "press MENU_MANAGER CONT_NEW_GAME_", "run 1"));
            Assert.Equal(0, I("STARS"));
            Assert.Equal(0, I("MONEY"));
            Assert.Equal(0, I("CAR_3"));
            Assert.True(On(M.CARRER_UI));
            // Offline, without stars: asked twice, no reload.
            Restart();
            Application.internetReachability = NetworkReachability.NotReachable;
            Returning(("MONEY", 5000), ("STARS", 0));
            Do("run 1", "press MENU_MANAGER NEW_GAME", "press MENU_MANAGER CONT_NEW_GAME_");
            Assert.True(On(M.NEW_GAME_2UI));
            // Offline with no stars, a second dialog follows. Accepting it resets in place: no
            // reload, NEW_GAME set to 1, and the continue button enabled.
            Assert.DoesNotContain("scene 0 loaded", Do("press MENU_MANAGER ACCEPT_NEW_GAME", "run 1"));
            Assert.Equal(0, I("MONEY"));
            Assert.Equal(1, I("NEW_GAME"));
            Assert.True(M.CONTINUE_BUTTON.interactable);
            Assert.True(On(M.CARRER_UI));
        }

        [Fact]
        public void FreeRideSetupReachesTheStaticsAndLeadsToTheGarage()
        {
            Returning(("LEVEL", 0));
            Do("run 1", "press MENU_MANAGER OPEN_FREERIDE", "run 1");
            // Opening free ride sets the static FREE_MODE_RIDE. The start button is refused until
            // a location and conditions are picked.
            Assert.True(MENU_MANAGER.FREE_MODE_RIDE);
            Assert.True(On(M.FREE_UI));
            Assert.Contains("refused", Do("click MENU_MANAGER FREERACE_BUTTON"));
            // Siberia and Egypt stay locked below their levels.
            Assert.True(On(M.CLOS_SYB));
            Assert.True(On(M.CLOS_EGYP));
            Assert.Contains("refused", Do("click MENU_MANAGER _SYB"));
            // Pressing POLICE_BUT and EVENT_BUT switches both statics to false. The location and
            // weather choices set LOCATION_SELECT and CURRENT_TIME.
            Do("press MENU_MANAGER SEL_LOC1", "press MENU_MANAGER SEL_HIGH_CLOUDS", "press MENU_MANAGER SEL_NIGHT",
               "press MENU_MANAGER POLICE_BUT", "press MENU_MANAGER EVENT_BUT", "run 1");
            Assert.Equal(3, RACE_PREFAB.LOCATION_SELECT);
            Assert.Equal("CLOUD_HIGH_NIGHT", GAME_MANAGMENT.CURRENT_TIME);
            Assert.False(MENU_MANAGER.POLICE_);
            Assert.False(MENU_MANAGER.EVENTS_);
            Assert.True(M.FREERACE_BUTTON.interactable);
            // Raising the level directly and reopening the panel re-runs the unlock check. Level
            // 15 opens Siberia but not Egypt.
            PlayerPrefs.SetInt("LEVEL", 15);
            Do("press MENU_MANAGER CLOSE_FREERIDE", "press MENU_MANAGER OPEN_FREERIDE");
            Assert.Equal(Color.white, M.FREE_LOC3.GetComponent<UnityEngine.UI.Image>().color);
            Assert.False(On(M.CLOS_SYB));
            Assert.True(On(M.CLOS_EGYP));
            Do("click MENU_MANAGER _SYB", "press MENU_MANAGER SEL_CLEAR", "press MENU_MANAGER SEL_MORNING", "run 1");
            Assert.Equal(4, RACE_PREFAB.LOCATION_SELECT);
            Assert.Equal("CLEAR_MORNING", GAME_MANAGMENT.CURRENT_TIME);
            // In free ride the start button leads to the garage, scene 2, to choose a car. The
            // free-ride flag stays set there.
            Assert.Contains("scene 2 loaded", Do("click MENU_MANAGER FREERACE_BUTTON", "run 1"));
            Assert.True(MENU_MANAGER.FREE_MODE_RIDE);
        }

        [Fact]
        public void SignInEnablesOnlineAndAnInvitationArrives()
        {
            Returning();
            Do("run 1");
            // While online, sign-in succeeds during the first frame, setting GOOGLE_ENTER and
            // enabling the online button.
            Assert.True(MENU_MANAGER.GOOGLE_ENTER);
            Assert.True(M.ONLINE_BUTTON.interactable);
            // The invite command delivers an invitation whose sender name is stored in
            // MULTIPLAYER.NAME_INCOME.
            Do("invite Alice");
            Assert.True(MULTIPLAYER.INCOME_);
            Assert.Equal("Alice", MULTIPLAYER.NAME_INCOME);
            Assert.Contains("social achievements", Do("press MENU_MANAGER OPEN_ACHIV"));
            Assert.Contains("social leaderboard", Do("press MENU_MANAGER OPEN_LEAD"));
            // Going online switches to multiplayer mode, opens the free-ride panel with its
            // tutorial and disables the online button. QUIT_ONLINE turns the mode off again.
            Do("press MENU_MANAGER ONLINE", "run 15");
            Assert.True(MENU_MANAGER.MULTIPLAYER_MODE);
            Assert.True(On(M.FREE_UI));
            Assert.True(On(M.MULTI_TUT));
            Assert.False(M.ONLINE_BUTTON.interactable);
            Do("press MENU_MANAGER CLOSE_MULTI_TUT", "press MENU_MANAGER QUIT_ONLINE");
            Assert.False(MENU_MANAGER.MULTIPLAYER_MODE);
            Assert.False(On(M.MULTI_TUT));
        }

        [Fact]
        public void OfflineDeviceCannotSignInOrGoOnline()
        {
            Application.internetReachability = NetworkReachability.NotReachable;
            Returning();
            Do("run 15");
            Assert.False(MENU_MANAGER.GOOGLE_ENTER);
            Assert.False(M.ONLINE_BUTTON.interactable);
            // Restoring reachability alone does not sign in. Pressing CONNECT does.
            Do("online on", "press MENU_MANAGER CONNECT");
            Assert.True(MENU_MANAGER.GOOGLE_ENTER);
            Assert.True(M.ONLINE_BUTTON.interactable);
            // Once reachability drops again, the online button turns off within 15 frames.
            Do("online off", "run 15");
            Assert.False(M.ONLINE_BUTTON.interactable);
        }
    }
}
