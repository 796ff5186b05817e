// Stand-in for Unity's runtime services: Time, PlayerPrefs, Application, SceneManager, Input, Screen,
// QualitySettings, Debug, coroutine yields and Social sign-in. No device, window or store behind them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime, time, realtimeSinceStartup, timeScale = 1f;
        public static int frameCount;
        internal static void Advance(float step)
        {
            deltaTime = step * timeScale;
            time += deltaTime;
            realtimeSinceStartup += step;
            frameCount++;
        }
        internal static void Reset() { deltaTime = time = realtimeSinceStartup = 0; timeScale = 1; frameCount = 0; }
    }

    /// <summary>Typed key store kept in a file: $PLAYERPREFS_PATH, else ~/.racing_playerprefs.json; loaded at first use.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, (char type, string value)> store;
        public static string Path = Environment.GetEnvironmentVariable("PLAYERPREFS_PATH")
            ?? System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".racing_playerprefs.json");

        static Dictionary<string, (char type, string value)> Store
        {
            get
            {
                if (store != null) return store;
                store = new Dictionary<string, (char, string)>();
                if (File.Exists(Path))
                    foreach (var kv in JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(Path)))
                        store[kv.Key] = (kv.Value[0], kv.Value.Substring(1));
                return store;
            }
        }
        static string Get(string key, char type) { return Store.TryGetValue(key, out var v) && v.type == type ? v.value : null; }
        public static int GetInt(string key, int def = 0) { var v = Get(key, 'i'); return v == null ? def : int.Parse(v); }
        public static float GetFloat(string key, float def = 0f) { var v = Get(key, 'f'); return v == null ? def : float.Parse(v, System.Globalization.CultureInfo.InvariantCulture); }
        public static void SetInt(string key, int value) { Store[key] = ('i', value.ToString()); }
        public static void SetFloat(string key, float value) { Store[key] = ('f', value.ToString("R", System.Globalization.CultureInfo.InvariantCulture)); }
        public static void SetString(string key, string value) { Store[key] = ('s', value); }
        public static void DeleteAll() { Store.Clear(); }
        public static void Save()
        {
            File.WriteAllText(Path, JsonSerializer.Serialize(Store.ToDictionary(kv => kv.Key, kv => kv.Value.type + kv.Value.value)));
        }
        /// <summary>Forgets what is in memory, so the next read loads the file again (the host's fresh start).</summary>
        public static void Reload() { store = null; }
        public static IEnumerable<string> Keys { get { return Store.Keys.OrderBy(k => k); } }
        public static string Show(string key) { return Store.TryGetValue(key, out var v) ? v.value : null; }
    }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        public static int loadedLevel;
        public static int targetFrameRate = -1;
        /// <summary>A setting: $UNITY_OFFLINE=1 makes the device offline.</summary>
        public static NetworkReachability internetReachability = Offline ? NetworkReachability.NotReachable : NetworkReachability.ReachableViaLocalAreaNetwork;
        /// <summary>
        /// This is always true here, whereas in Unity it depends on the platform the game runs on.
        /// </summary>
        public static bool isMobilePlatform = true;
        public static bool QuitRequested;
        internal static bool Offline { get { return Environment.GetEnvironmentVariable("UNITY_OFFLINE") == "1"; } }

        public static void LoadLevel(int index) { Engine.pendingScene = index; }
        public static void OpenURL(string url) { Engine.Report("url " + url); }
        public static void Quit() { QuitRequested = true; PlayerPrefs.Save(); Engine.Report("quit"); }
        internal static void Reset() { QuitRequested = false; }
    }

    public class AsyncOperation
    {
        public bool isDone;
        public float progress;
    }

    public class WaitForSeconds
    {
        internal float seconds, until;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class WaitForSecondsRealtime
    {
        internal float seconds, until;
        public WaitForSecondsRealtime(float seconds) { this.seconds = seconds; }
    }

    public enum KeyCode { None, Escape }

    /// <summary>Nothing is pressed unless the host presses it for the next frame.</summary>
    public static class Input
    {
        static readonly HashSet<string> pressed = new HashSet<string>();
        public static string[] JoystickNames = new string[0];
        public static void Press(string keyOrButton) { pressed.Add(keyOrButton); }
        /// <summary>
        /// All three checks read the same pressed set, so one press makes a button both down and up
        /// in the same frame, unlike Unity.
        /// </summary>
        public static bool GetKeyUp(KeyCode k) { return pressed.Contains(k.ToString()); }
        public static bool GetButtonUp(string b) { return pressed.Contains(b); }
        public static bool GetButtonDown(string b) { return pressed.Contains(b); }
        public static string[] GetJoystickNames() { return JoystickNames; }
        internal static void Clear() { pressed.Clear(); }
    }

    public static class Screen
    {
        public static int width = 1280, height = 720, sleepTimeout;
        /// <summary>
        /// The full flag is ignored; Unity also switches fullscreen mode.
        /// </summary>
        public static void SetResolution(int w, int h, bool full) { width = w; height = h; }
    }

    public enum ShadowQuality { Disable, HardOnly, All }
    public enum AnisotropicFiltering { Disable, Enable, ForceEnable }

    public static class QualitySettings
    {
        public static ShadowQuality shadows = ShadowQuality.All;
        public static AnisotropicFiltering anisotropicFiltering;
        public static int vSyncCount;
        /// <summary>
        /// Both overloads do nothing, whereas Unity switches to the quality level at that index.
        /// </summary>
        public static void SetQualityLevel(int index) { }
        public static void SetQualityLevel(int index, bool applyExpensiveChanges) { }
    }

    public static class Debug
    {
        public static void Log(object message) { Engine.Report("log " + message); }
        public static void DrawLine(Vector3 a, Vector3 b, Color c) { }
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int index) { Application.LoadLevel(index); }
        public static AsyncOperation LoadSceneAsync(int index)
        {
            Application.LoadLevel(index);
            return Engine.pendingOperation = new AsyncOperation();
        }
    }
}
