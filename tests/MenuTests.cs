/*
 * Checks the menu's start-up work with scripted input: first-run defaults, reapplied settings,
 * fuel regeneration, daily offers, return after a race, options handlers, gamepad detection,
 * first-time setup and season unlocks. Start seeds a first launch and Returning seeds a returning
 * player, both with the given preferences. Restart resets between two scenarios in one test.
 * Date-based preferences are built from DateTime.Now, so each scenario compares against the
 * current day and hour.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class MenuTests : Play
    {
        static int Today { get { return DateTime.Now.Day; } }
        /// <summary>
        /// A day of the month that is never today, used to look like a stored date from another
        /// day.
        /// </summary>
        static int OtherDay { get { return Today == 1 ? 2 : 1; } }

        [Fact]
        public void FirstStartWritesTheDefaultsAndAppliesThem()
        {
            // Start seeds the volume at 0.3, but first-run defaults overwrite it with 1. Defaults
            // are written before being applied.
            Start(("MAIN_VOLUME", 0.3f));
            Do("run 2");
            Assert.Equal(1, I("LANGUAGE"));
            Assert.Equal(1, I("FPS"));
            Assert.Equal(80, I("SCREEN_RESOLUTION"));
            Assert.Equal(0, I("CONTROL"));
            Assert.Equal(1f, F("MAIN_VOLUME"));
            Assert.Equal(1f, F("BENZIN"));
            // The default FPS value 1 maps to 60 frames per second.
            Assert.Equal(60, Application.targetFrameRate);
            Assert.Equal(ShadowQuality.HardOnly, QualitySettings.shadows);
            Assert.Equal("Сезон 1", S<MENU_MANAGER>().SEASONS_TEXT.text);
            Assert.True(On(S<MENU_MANAGER>().SEASONS_OBJ[0]));
            Assert.True(On(S<MENU_MANAGER>().POLITIC));
        }

        [Fact]
        public void ReturningPlayersSettingsAreAppliedAsTheOptionsStoreThem()
        {
            // FPS 0 maps to 30 frames per second. The stored volume is applied to the
            // AudioListener.
            Returning(("FPS", 0), ("MAIN_VOLUME", 0.4f));
            Do("run 1");
            Assert.Equal(30, Application.targetFrameRate);
            Assert.Equal(0.4f, AudioListener.volume, 3);
            // A new FPS choice only takes effect when APPLY_FX is pressed.
            Do("press OPTIONS_MANAGER SET_FPS_HIGH", "press MENU_MANAGER APPLY_FX");
            Assert.Equal(60, Application.targetFrameRate);
        }

        [Fact]
        public void FuelRegeneratesByHourAndFillsOnANewDay()
        {
            // Same day with the stored hour one ahead of now (wrapping at 24): fuel rises from 0.3
            // to 0.8.
            Returning(("BENZIN", 0.3f), ("HOUR", (DateTime.Now.Hour + 1) % 24), ("DAY", Today));
            Do("run 1");
            Assert.Equal(0.8f, F("BENZIN"), 3);
            Restart();
            // A stored day other than today fills the tank completely, regardless of the hour.
            Returning(("BENZIN", 0.3f), ("HOUR", DateTime.Now.Hour), ("DAY", OtherDay));
            Do("run 1");
            Assert.Equal(1f, F("BENZIN"));
        }

        [Fact]
        public void GiftAndFreeCaseAreOfferedOncePerDay()
        {
            // Both daily markers point to another day, so the gift is offered and one free case is
            // granted.
            Returning(("DAY2", OtherDay), ("DAY3", OtherDay), ("FREE_CASES", 0));
            Do("run 1");
            Assert.True(On(S<MENU_MANAGER>().GIFT_));
            Assert.Equal(1, I("FREE_CASES"));
            Restart();
            Returning(("FREE_CASES", 0));
            Do("run 1");
            Assert.False(On(S<MENU_MANAGER>().GIFT_));
            Assert.Equal(0, I("FREE_CASES"));
        }

        [Fact]
        public void LostRaceReturnsToTheCareerWithThePlayersDataAndItsTutorials()
        {
            // TUTORIAL_5 at 0 makes the career tutorial TUT_2 appear after the lost race.
            Race(0, ("MONEY", 1234), ("LEVEL", 3), ("STARS", 7), ("TUTORIAL_5", 0));
            FinishRace0(false);
            Assert.True(On(S<RACING_MANAGMENT>().FINISH_UI_LOSE));
            Assert.Contains("scene 0 loaded", Do("press RACING_MANAGMENT CLOSE_FINISH", "run 1"));
            var m = S<MENU_MANAGER>();
            Assert.True(On(m.CARRER_UI));
            Assert.False(On(m.MENU_UI));
            Assert.Equal("1234 $", m.PLAYER_MONEY.text);
            Assert.Equal("3 Level", m.PLAYER_LEVEL.text);
            Assert.Equal("7", m.STARS_.text);
            // A lost race does not mark race 0 as won.
            Assert.Equal(0, I("SEASON_0RACE_0"));
            // After the race the fuel bar shows 0.8.
            Assert.Equal(0.8f, m.BENZIN_FILL_IMG.fillAmount, 3);
            Assert.True(On(m.TUT_2));
            Do("press MENU_MANAGER CLOSE_TUT_2");
            Assert.False(On(m.TUT_2));
            Assert.Equal(1, I("TUTORIAL_5"));
            // The remaining tutorial handlers are pressed so that all three panels end up closed,
            // whichever were open.
            foreach (var h in new[] { "CLOSE_TUT_1", "CLOSE_TUT_3", "CLOSE_TUT_4" }) Do("press MENU_MANAGER " + h);
            Assert.False(On(m.TUT_1) || On(m.TUT_3) || On(m.TUT_4));
        }

        [Fact]
        public void OptionsTabsAndHandlersStoreAndApply()
        {
            Returning();
            Do("run 1", "press MENU_MANAGER OPEN_OPTIONS");
            var m = S<MENU_MANAGER>();
            Assert.True(On(m.OPTIONS_UI));
            Do("press MENU_MANAGER OPEN_AUDIO_PANEL");
            Assert.True(On(m.AUDIO_UI_));
            Assert.False(On(m.GRAPHICS_UI_));
            // Each options handler writes its preference and applies it at once. For example, the
            // low FPS handler stores 0 and sets 30 frames per second.
            Do("press OPTIONS_MANAGER SET_RES_80", "press OPTIONS_MANAGER SET_AI_LOW", "press OPTIONS_MANAGER SET_FPS_LOW",
               "press OPTIONS_MANAGER SET_SHADOW_OFF", "press OPTIONS_MANAGER SET_BLOOM_ON", "press OPTIONS_MANAGER SET_GROUND_HIGH");
            // The SET_RES_80 handler stores a screen resolution of 70.
            Assert.Equal(70, I("SCREEN_RESOLUTION"));
            Assert.Equal(1, I("AI"));
            Assert.Equal(0, I("FPS"));
            Assert.Equal(30, Application.targetFrameRate);
            Assert.Equal(ShadowQuality.Disable, QualitySettings.shadows);
            Assert.True(Camera.main.GetComponent<FxPro>().BloomEnabled);
            Assert.Equal("HIGH_TER", Terrain.activeTerrain.materialTemplate.name);
            // The volume slider value is set on the field first. The change handler then stores it
            // and applies it to the AudioListener.
            Do("set OPTIONS_MANAGER.MAIN_VOLUME 0.25", "press OPTIONS_MANAGER CHANGE_MAIN_VOLUME");
            Assert.Equal(0.25f, F("MAIN_VOLUME"));
            Assert.Equal(0.25f, AudioListener.volume);
            Do("press MENU_MANAGER CLOSE_OPTIONS");
            Assert.False(On(m.OPTIONS_UI));
        }

        [Fact]
        public void GamepadChoiceReloadsTheMenuAndItsAvailabilityIsShown()
        {
            Returning();
            Do("run 1");
            Assert.Equal("not found", S<OPTIONS_MANAGER>().GAMEPAD_AVAILBLE.text);
            // Once a joystick name is reported, the availability label reads "found" within a
            // frame.
            Do("set Input.JoystickNames pad", "run 1");
            Assert.Equal("found", S<OPTIONS_MANAGER>().GAMEPAD_AVAILBLE.text);
            // Choosing the gamepad stores CONTROL 3 and reloads the menu scene 0 immediately, with
            // no frame run.
            Assert.Contains("scene 0 loaded", Do("press OPTIONS_MANAGER SET_CONTROL_GAMEPAD"));
            Assert.Equal(3, I("CONTROL"));
        }

        [Fact]
        public void FirstTimeSetupChoosesLanguageAndControls()
        {
            Start();
            Do("run 1");
            var close = S<MENU_MANAGER>().MAIN_TUT_BTN.GetComponent<UnityEngine.UI.Button>();
            // The first-time setup close button stays disabled until a language and a control
            // scheme have been chosen.
            Assert.False(close.interactable);
            Do("press MENU_MANAGER SEL_ENG_", "run 1");
            // English stores language 1 and Russian stores 0. The LANG_CHANGE label switches text
            // after a frame.
            Assert.Equal(1, MENU_MANAGER.LANGUAGE);
            Assert.Equal("Career", S<LANG_CHANGE>().GetComponent<UnityEngine.UI.Text>().text);
            Do("press MENU_MANAGER SEL_RUS_", "run 1");
            Assert.Equal(0, I("LANGUAGE"));
            Assert.Equal("Карьера", S<LANG_CHANGE>().GetComponent<UnityEngine.UI.Text>().text);
            Do("press MENU_MANAGER SEL_WHEEL");
            // The control schemes map wheel to 1, accelerometer to 2 and arrows to 0.
            Assert.Equal(1, I("CONTROL"));
            Do("press MENU_MANAGER SEL_ACS");
            Assert.Equal(2, I("CONTROL"));
            Do("press MENU_MANAGER SEL_ARROW");
            Assert.Equal(0, I("CONTROL"));
            Assert.True(close.interactable);
            Do("press MENU_MANAGER CLOSE_POLITIC", "press MENU_MANAGER CLOSE_MAIN_TUT");
            Assert.False(On(S<MENU_MANAGER>().POLITIC));
            Assert.False(On(S<MENU_MANAGER>().MAIN_TUT));
        }

        [Fact]
        public void SeasonsUnlockByStars()
        {
            // Nineteen stars are one short of the 20 that season 2 needs, so it shows as closed
            // and its race list stays hidden.
            Returning(("STARS", 19));
            Do("run 1", "press MENU_MANAGER CONTINUE", "press MENU_MANAGER NEXT_SEASON");
            var m = S<MENU_MANAGER>();
            Assert.Equal("Season 2", m.SEASONS_TEXT.text);
            Assert.True(On(m.CLOSEN_SEASON));
            Assert.False(On(m.SEASONS_OBJ[1]));
            Assert.Contains("20", m.NEED_STARS.text);
            Do("press MENU_MANAGER PREV_SEASON");
            Assert.True(On(m.SEASONS_OBJ[0]));
            Do("press MENU_MANAGER BACK_TO_MENU");
            Assert.True(On(m.MENU_UI));
            Restart();
            // Exactly 20 stars unlock season 2.
            Returning(("STARS", 20));
            Do("run 1", "press MENU_MANAGER CONTINUE", "press MENU_MANAGER NEXT_SEASON");
            Assert.False(On(S<MENU_MANAGER>().CLOSEN_SEASON));
            Assert.True(On(S<MENU_MANAGER>().SEASONS_OBJ[1]));
        }
    }
}
