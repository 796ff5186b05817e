// Stand-in for the Unity player loop (not a Unity API): the host registers scene builders and steps frames.
// It runs Awake/OnEnable/Start/Update/LateUpdate and coroutines, clones and destroys objects and loads scenes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> pendingDestroy = new List<Object>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static int building;
        static readonly List<Component> queued = new List<Component>();
        internal static int? pendingScene;
        internal static AsyncOperation pendingOperation;

        /// <summary>Seconds of game time one frame takes before Time.timeScale.</summary>
        public static float FrameStep = 1f / 60f;
        /// <summary>Exceptions thrown by the scripts' messages; Unity logs them and goes on, so does this loop.</summary>
        public static readonly List<Exception> Errors = new List<Exception>();
        /// <summary>What the engine reports to the host: scenes loaded, URLs opened, logs.</summary>
        public static Action<string> Report = s => Console.WriteLine(s);

        public static IEnumerable<GameObject> Objects { get { return objects.Where(g => !g.destroyed); } }

        public static void RegisterScene(int index, Action build) { scenes[index] = build; }

        /// <summary>Makes an object a prefab asset: out of the scene (no messages, not found), a template for Instantiate.</summary>
        public static GameObject Prefab(GameObject g)
        {
            foreach (var x in Tree(g)) x.asset = true;
            return g;
        }

        /// <summary>Forgets every object, coroutine and pending load (PlayerPrefs and statics of the game stay).</summary>
        public static void Reset()
        {
            foreach (var g in objects) g.destroyed = true;
            objects.Clear(); pendingDestroy.Clear(); coroutines.Clear(); queued.Clear(); Errors.Clear();
            pendingScene = null; pendingOperation = null; building = 0;
            Time.Reset(); Input.Clear();
            Application.Reset();
        }

        /// <summary>Loads a scene now, as the player does at start.</summary>
        public static void LoadScene(int index)
        {
            foreach (var g in objects.ToArray()) Remove(g);
            coroutines.RemoveAll(c => c.owner.destroyed);
            Application.loadedLevel = index;
            Report("scene " + index + " loaded");
            Build(scenes[index]);
        }

        /// <summary>Runs an action that creates objects, then wakes them as a loaded scene's objects wake.</summary>
        static void Build(Action build)
        {
            building++;
            try { build(); }
            finally { building--; }
            if (building == 0) WakeQueued();
        }

        static void WakeQueued()
        {
            var list = queued.ToList(); queued.Clear();
            foreach (var c in list) if (!c.destroyed && c.go.activeInHierarchy) Wake(c);
        }

        internal static void Added(Component c)
        {
            if (building > 0) queued.Add(c);
            else if (c.go.activeInHierarchy) Wake(c);
        }

        static void Wake(Component c)
        {
            if (!(c is MonoBehaviour m)) return;
            if (!m.awoken) { m.awoken = true; Call(m, "Awake"); }
            if (m.enabled && !m.destroyed) Call(m, "OnEnable");
        }

        internal static void Activated(GameObject go)
        {
            if (building > 0) return;
            foreach (var g in Tree(go).Where(g => g.activeInHierarchy).ToList())
                foreach (var c in g.components.ToList()) Wake(c);
        }

        internal static void Enabled(MonoBehaviour m)
        {
            if (building > 0) return;
            Wake(m);
        }

        internal static IEnumerable<GameObject> Tree(GameObject g)
        {
            yield return g;
            foreach (var t in g.transform.children.ToList())
                foreach (var c in Tree(t.gameObject)) yield return c;
        }

        static MethodInfo Find(Type t, string name)
        {
            if (methods.TryGetValue((t, name), out var mi)) return mi;
            for (var x = t; x != null && mi == null; x = x.BaseType)
                mi = x.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                      .FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
            return methods[(t, name)] = mi;
        }

        /// <summary>Sends a message by name to one script, as Unity does (private methods too).</summary>
        public static bool Call(MonoBehaviour m, string name, object arg = null)
        {
            var mi = Find(m.GetType(), name);
            if (mi == null) return false;
            try
            {
                object r = mi.Invoke(m, mi.GetParameters().Length == 1 ? new[] { arg } : null);
                if (r is IEnumerator e) m.StartCoroutine(e);
            }
            catch (TargetInvocationException ex) { Fail(ex.InnerException); }
            return true;
        }

        static void Fail(Exception e)
        {
            Errors.Add(e);
            Report("exception: " + e.GetType().Name + ": " + e.Message + " " + e.StackTrace?.Split('\n').FirstOrDefault()?.Trim());
        }

        static IEnumerable<MonoBehaviour> Live()
        {
            return objects.ToList().Where(g => g.activeInHierarchy).SelectMany(g => g.components.ToList())
                .OfType<MonoBehaviour>().Where(m => m.enabled && !m.destroyed && m.go.activeInHierarchy);
        }

        public static void Frames(int n) { for (int i = 0; i < n; i++) Frame(); }

        /// <summary>Starts the scripts switched on since the last frame, as Unity does before the next frame's input.</summary>
        public static void StartPending()
        {
            foreach (var m in Live().Where(m => !m.started).ToList())
                if (m.enabled && m.go.activeInHierarchy && !m.destroyed) { m.started = true; Call(m, "Start"); }
        }

        /// <summary>
        /// Unlike Unity, a frame here calls no FixedUpdate, OnGUI or physics messages such as
        /// OnTriggerEnter; only Start, Update, coroutines and LateUpdate run.
        /// </summary>
        public static void Frame()
        {
            Time.Advance(FrameStep);
            StartPending();
            foreach (var m in Live().Where(m => m.started).ToList())
                if (m.enabled && m.go.activeInHierarchy && !m.destroyed) Call(m, "Update");
            foreach (var co in coroutines.ToList())
            {
                if (!coroutines.Contains(co)) continue;
                if (co.owner.destroyed || co.owner.dying || !co.owner.go.activeInHierarchy) { coroutines.Remove(co); continue; }
                if (!Ready(co.wait)) continue;
                if (!Step(co)) coroutines.Remove(co);
            }
            foreach (var m in Live().Where(m => m.started).ToList())
                if (m.enabled && m.go.activeInHierarchy && !m.destroyed) Call(m, "LateUpdate");
            EndOfFrame();
            Input.Clear();
        }

        /// <summary>Destroys what was marked and loads a scene asked for during the frame.</summary>
        public static void EndOfFrame()
        {
            foreach (var o in pendingDestroy.ToList())
            {
                if (o is GameObject g) Remove(g);
                else if (o is Component c && !c.destroyed) { c.destroyed = true; c.go.components.Remove(c); coroutines.RemoveAll(x => x.owner == (object)c); }
            }
            pendingDestroy.Clear();
            if (pendingScene is int s)
            {
                pendingScene = null;
                LoadScene(s);
                if (pendingOperation != null) { pendingOperation.isDone = true; pendingOperation.progress = 1f; pendingOperation = null; }
            }
        }

        /// <summary>
        /// Marks and drops the objects without sending OnDisable or OnDestroy, which Unity calls on
        /// destroyed scripts.
        /// </summary>
        static void Remove(GameObject g)
        {
            foreach (var x in Tree(g).ToList())
            {
                x.destroyed = true;
                foreach (var c in x.components) c.destroyed = true;
                objects.Remove(x);
            }
            g.transform.parent = null;
            coroutines.RemoveAll(c => c.owner.destroyed);
        }

        static bool Ready(object wait)
        {
            switch (wait)
            {
                case WaitForSeconds w: return Time.time >= w.until;
                case WaitForSecondsRealtime r: return Time.realtimeSinceStartup >= r.until;
                case AsyncOperation op: return op.isDone;
                // Any other yield, WaitForEndOfFrame included, resumes in the next frame's
                // coroutine pass; Unity resumes WaitForEndOfFrame at the end of the same frame.
                default: return true;
            }
        }

        internal static bool Step(Coroutine co)
        {
            try
            {
                while (co.stack.Count > 0)
                {
                    var top = co.stack.Peek();
                    if (!top.MoveNext()) { co.stack.Pop(); continue; }
                    object cur = top.Current;
                    if (cur is IEnumerator e) { co.stack.Push(e); continue; }
                    if (cur is WaitForSeconds w) w.until = Time.time + w.seconds;
                    if (cur is WaitForSecondsRealtime r) r.until = Time.realtimeSinceStartup + r.seconds;
                    co.wait = cur;
                    return true;
                }
            }
            catch (Exception ex) { Fail(ex); }
            return false;
        }

        internal static Object Clone(Object original, Vector3? pos, Quaternion? rot)
        {
            if (original is Component comp)
            {
                var g = (GameObject)Clone(comp.gameObject, pos, rot);
                int i = comp.gameObject.components.IndexOf(comp);
                return g.components[i];
            }
            var src = (GameObject)original;
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject root = null;
            building++;
            try
            {
                foreach (var o in Tree(src).ToList())
                {
                    var copy = new GameObject(o == src ? o.name + "(Clone)" : o.name) { tag = o.tag, layer = o.layer, active = o.active };
                    if (o == src) root = copy;
                    else copy.transform.SetParent((Transform)map[o.transform.parent], false);
                    copy.transform.localPosition = o.transform.localPosition;
                    copy.transform.localRotation = o.transform.localRotation;
                    copy.transform.localScale = o.transform.localScale;
                    map[o] = copy; map[o.transform] = copy.transform;
                    foreach (var c in o.components.Where(c => !(c is Transform) && !c.destroyed))
                    {
                        var n = (Component)Activator.CreateInstance(c.GetType());
                        n.go = copy; copy.components.Add(n); map[c] = n;
                    }
                }
                foreach (var pair in map.ToList())
                    if (pair.Key is Component c && !(c is Transform)) CopyFields(c, pair.Value, map);
                root.transform.position = pos ?? src.transform.position;
                root.transform.rotation = rot ?? src.transform.rotation;
                foreach (var v in map.Values) if (v is Component c && !(c is Transform)) queued.Add(c);
            }
            finally { building--; }
            if (building == 0) WakeQueued();
            return root;
        }

        static void CopyFields(object from, object to, Dictionary<object, object> map)
        {
            // Copies every instance field, private unserialized ones too. Unity's Instantiate
            // copies only serialized fields and leaves the rest as the new script's initializers
            // set them.
            for (var t = from.GetType(); t != null && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (t != typeof(MonoBehaviour)) f.SetValue(to, Remap(f.GetValue(from), map));
            if (from is Behaviour b) ((Behaviour)to).enabled = b.enabled;
        }

        static object Remap(object v, Dictionary<object, object> map)
        {
            if (v == null) return null;
            if (map.TryGetValue(v, out var m)) return m;
            if (v is Array a)
            {
                var copy = (Array)a.Clone();
                if (!a.GetType().GetElementType().IsValueType)
                    for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(a.GetValue(i), map), i);
                return copy;
            }
            var t = v.GetType();
            if (!(v is Object) && t.IsClass && t.IsDefined(typeof(SerializableAttribute), false) && !(v is string) && !(v is Delegate))
            {
                var copy = Activator.CreateInstance(t);
                CopyFields(v, copy, map);
                return copy;
            }
            return v;
        }
    }
}
