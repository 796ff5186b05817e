// Stand-in for Unity's assets and built-in components (camera, lights, materials, textures, sprites, renderers,
// audio, physics bodies, terrain, social): plain holders that give back what was set. Nothing is rendered,
// simulated or played.
using System;
using System.Linq;

namespace UnityEngine
{
    public class Texture : Object { }
    public class Cubemap : Texture { }
    public class Sprite : Object { }
    public class Flare : Object { }
    /// <summary>
    /// Every clip reports the same length of 120 seconds here, whereas Unity's length is read-only
    /// and comes from the clip's audio data.
    /// </summary>
    public class AudioClip : Object { public float length = 120f; }

    public class Material : Object
    {
        readonly System.Collections.Generic.Dictionary<string, object> props = new System.Collections.Generic.Dictionary<string, object>();
        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
        public Vector2 mainTextureOffset;
        public void SetColor(string name, Color c) { props[name] = c; }
        public Color GetColor(string name) { return props.TryGetValue(name, out var c) ? (Color)c : Color.white; }
        public void SetTexture(string name, Texture t) { props[name] = t; }
        public Texture GetTexture(string name) { return props.TryGetValue(name, out var t) ? (Texture)t : null; }
    }

    public class Camera : Behaviour
    {
        /// <summary>The first active camera tagged "MainCamera".</summary>
        public static Camera main
        {
            get { return Engine.Objects.Where(g => g.tag == "MainCamera" && g.activeInHierarchy).Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled); }
        }
    }

    public class Light : Behaviour
    {
        public Flare flare;
    }
    public class LensFlare : Behaviour { public Flare flare; }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
    }
    public class MeshRenderer : Renderer { }
    public class SpriteRenderer : Renderer { public Sprite sprite; public Color color = Color.white; }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f, time;
        /// <summary>
        /// Play only rewinds time to zero and no sound is produced; Unity starts playback of the
        /// clip.
        /// </summary>
        public void Play() { time = 0; }
        public void Stop() { }
        /// <summary>
        /// This does nothing, whereas Unity creates a temporary audio source at the position and
        /// plays the clip there.
        /// </summary>
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
    }
    public static class AudioListener { public static float volume = 1f; }

    public class Rigidbody : Component
    {
        public bool isKinematic;
    }
    public class Collider : Component { }
    public class BoxCollider : Collider { }
    public class Collision
    {
        public Collider collider;
        public GameObject gameObject { get { return collider.gameObject; } }
    }

    public class Terrain : Behaviour
    {
        public static Terrain activeTerrain { get { return Engine.Objects.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Terrain>()).FirstOrDefault(t => t != null); } }
        public Material materialTemplate;
        public bool drawTreesAndFoliage = true;
        public float heightmapPixelError = 5f;
        /// <summary>A flat terrain: this height everywhere.</summary>
        public float height = 20f;
        public float SampleHeight(Vector3 worldPosition) { return height; }
    }

    namespace SocialPlatforms
    {
        public interface ILocalUser { bool authenticated { get; } void Authenticate(Action<bool> callback); }
    }

    /// <summary>Sign-in and achievements stand-in: a local player is signed in unless the device is offline ($UNITY_OFFLINE=1).</summary>
    public static class Social
    {
        class LocalUser : SocialPlatforms.ILocalUser
        {
            public bool authenticated { get; set; }
            public void Authenticate(Action<bool> callback)
            {
                authenticated = Application.internetReachability != NetworkReachability.NotReachable;
                callback(authenticated);
            }
        }
        public static readonly SocialPlatforms.ILocalUser localUser = new LocalUser();
        public static void ReportProgress(string id, double progress, Action<bool> callback) { callback(localUser.authenticated); }
        public static void ReportScore(long score, string board, Action<bool> callback) { callback(localUser.authenticated); }
        public static void ShowAchievementsUI() { Engine.Report("social achievements"); }
        public static void ShowLeaderboardUI() { Engine.Report("social leaderboard"); }
    }
}
