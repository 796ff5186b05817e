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
    public abstract class Play : IDisposable
    {
        protected readonly Host host = new Host();

        protected Play()
        {
            PlayerPrefs.Path = Path.Combine(Path.GetTempPath(), "game-tests-prefs.json");
            PlayerPrefs.DeleteAll();
            Engine.Reset();
            Statics.Reset();
            Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        }

        /// <summary>Starts at the menu, with the prefs a test gives set before the scene wakes.</summary>
        protected void Start(params (string key, object value)[] prefs)
        {
            foreach (var (k, v) in prefs) Pref(k, v);
            host.Start();
        }

        protected static void Pref(string key, object v)
        {
            if (v is float f) PlayerPrefs.SetFloat(key, f); else if (v is string s) PlayerPrefs.SetString(key, s); else PlayerPrefs.SetInt(key, (int)v);
        }

        /// <summary>A returning player (no first-run defaults), in English, with the prefs a test gives.</summary>
        protected void Returning(params (string key, object value)[] prefs)
        {
            Start(new[] { ("SCREEN", (object)1), ("LANGUAGE", 1), ("MAIN_VOLUME", 1f), ("DAY2", System.DateTime.Now.Day), ("DAY3", System.DateTime.Now.Day), ("POLITIC", 1), ("HOUR", System.DateTime.Now.Hour), ("DAY", System.DateTime.Now.Day) }.Concat(prefs).ToArray());
        }

        protected string Do(params string[] lines)
        {
            string output = string.Join("\n", lines.Select(host.Execute));
            Assert.Empty(Engine.Errors);
            return output;
        }

        protected T S<T>() where T : Component { return (T)host.Script(typeof(T).Name); }
        protected static bool On(GameObject g) { return g.activeInHierarchy; }
        protected static int I(string key) { return PlayerPrefs.GetInt(key); }
        protected static float F(string key) { return PlayerPrefs.GetFloat(key); }

        /// <summary>A fresh start within a test: no objects, statics as at first, empty PlayerPrefs.</summary>
        protected static void Restart()
        {
            Engine.Reset();
            Statics.Reset();
            PlayerPrefs.DeleteAll();
        }

        public void Dispose() { Engine.Reset(); }
    }
}
