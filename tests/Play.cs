// Drives the game as the example host does: a fresh start at the menu with empty PlayerPrefs, typed commands.
using System;
using System.IO;
using System.Linq;
using Example;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    /// <summary>
    /// Base for all tests. Each construction clears prefs, objects and statics so no test sees
    /// another's state.
    /// </summary>
    public abstract class Play : IDisposable
    {
        protected readonly Host host = new Host();

        protected Play()
        {
            // Every test uses this one file, which is why test parallelization is disabled.
            PlayerPrefs.Path = Path.Combine(Path.GetTempPath(), "game-tests-prefs.json");
            PlayerPrefs.DeleteAll();
            Engine.Reset();
            Statics.Reset();
            // Online by default; offline tests override this after construction.
            Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        }

        /// <summary>Starts at the menu, with the prefs a test gives set before the scene wakes.</summary>
        protected void Start(params (string key, object value)[] prefs)
        {
            // Prefs are written before host.Start so the scene reads them when it wakes.
            foreach (var (k, v) in prefs) Pref(k, v);
            host.Start();
        }

        protected static void Pref(string key, object v)
        {
            // Any value that is not a float or string is unboxed as int, so a boxed double or bool
            // throws InvalidCastException.
            if (v is float f) PlayerPrefs.SetFloat(key, f); else if (v is string s) PlayerPrefs.SetString(key, s); else PlayerPrefs.SetInt(key, (int)v);
        }

        /// <summary>A returning player (no first-run defaults), in English, with the prefs a test gives.</summary>
        protected void Returning(params (string key, object value)[] prefs)
        {
            // The SCREEN key marks a returning player and skips first-run defaults. DAY, HOUR,
            // DAY2 and DAY3 set to now mean no fuel regeneration, gift or free case. The test's
            // prefs come later, so they override these.
            Start(new[] { ("SCREEN", (object)1), ("LANGUAGE", 1), ("MAIN_VOLUME", 1f), ("DAY2", System.DateTime.Now.Day), ("DAY3", System.DateTime.Now.Day), ("POLITIC", 1), ("HOUR", System.DateTime.Now.Hour), ("DAY", System.DateTime.Now.Day) }.Concat(prefs).ToArray());
        }

        protected string Do(params string[] lines)
        {
            // Lines run in order, and their outputs are joined so one Contains can check any
            // command's output.
            string output = string.Join("\n", lines.Select(host.Execute));
            // Any engine error logged by these commands fails the test.
            Assert.Empty(Engine.Errors);
            return output;
        }

        /// <summary>From the menu: the career, race ID of season 1, its race button, the loading screen and the race's map.</summary>
        protected void ChooseRace(int id)
        {
            // The race button loads scene 1, the loading screen, and the map follows within 200
            // frames; every race map is scene 3 or higher.
            Do("run 1", "press MENU_MANAGER CONTINUE", "click RACE_" + id, "click MENU_MANAGER RACE_BUTTON", "run 2");
            Assert.Contains("loaded", Do("run 200"));
            Assert.True(Application.loadedLevel >= 3);
            Do("run 2");
        }

        /// <summary>A returning player who owns the first two cars and has a full tank chooses race ID.</summary>
        protected void Race(int id, params (string, object)[] prefs)
        {
            // Owning CAR_0 and CAR_1 and a full tank lets any race start; the test's prefs
            // override these.
            Returning(new[] { ("CAR_0", (object)1), ("CAR_1", 1), ("BENZIN", 1f) }.Concat(prefs).ToArray());
            ChooseRace(id);
        }

        /// <summary>The lights, then the car starts.</summary>
        protected void Go() { Do("press RACING_MANAGMENT START_RACE", "run 240"); Assert.True(RACING_MANAGMENT.CAR_START); }

        /// <summary>
        /// One frame after each touch lets each checkpoint register in order.
        /// </summary>
        protected void Checkpoints() { Do("touch CHECKPOINT_1", "run 1", "touch CHECKPOINT_2", "run 1", "touch CHECKPOINT_3", "run 1"); }

        /// <summary>Race 0 (a race against two AI cars) ridden to its finish in first place, or behind AI_1.</summary>
        protected void FinishRace0(bool win)
        {
            Go();
            Checkpoints();
            // Naming AI_1 makes the AI reach the race checkpoint first, so the player finishes
            // behind it.
            Do("touch RACE_CHECKPOINT_1" + (win ? "" : " AI_1"), "run 1", "touch FINISH(Clone)", "run 1");
        }

        protected T S<T>() where T : Component { return (T)host.Script(typeof(T).Name); }
        protected static bool On(GameObject g) { return g.activeInHierarchy; }
        protected static int I(string key) { return PlayerPrefs.GetInt(key); }
        protected static float F(string key) { return PlayerPrefs.GetFloat(key); }

        /// <summary>A fresh start within a test: no objects, statics as at first, empty PlayerPrefs.</summary>
        protected static void Restart()
        {
            // Internet reachability is left as it was.
            Engine.Reset();
            Statics.Reset();
            PlayerPrefs.DeleteAll();
        }

        public void Dispose() { Engine.Reset(); }
    }
}
