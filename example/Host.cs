// The host's commands: frames, button presses, the world's signals, and what the player would see.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    /// <summary>
    /// Turns one text command into calls on the running game: it finds scripts, types, fields and
    /// objects by name through reflection and Engine.Objects, then invokes handlers, sends
    /// collision and trigger messages, sets fields or reads the UI back as text.
    /// </summary>
    public class Host
    {
        /// <summary>
        /// The text that the "help" command prints; each line gives a command's arguments and what
        /// Run does with them.
        /// </summary>
        public const string Help = @"commands:
  run N                      run N frames (1/60 s each)
  press SCRIPT METHOD [ARG]  call a public handler of a script in the scene, as a button's onClick does, whatever its state
  click SCRIPT FIELD         click the Button held in a script's field (runs its onClick listeners; refused while disabled or its canvas's raycaster is off)
  click NAME                 click the Button of the object NAME (a race of the menu's list: RACE_0 .. RACE_9)
  touch NAME [CAR]           the player's car (or the car CAR, such as AI_1) enters the trigger NAME (OnTriggerEnter)
  hit NAME [CAR]             the player's car (or the car CAR) collides with the object NAME (OnCollisionEnter)
  leave NAME                 the player's car leaves the object NAME (OnTriggerExit)
  place NAME X Y Z           put the object NAME where the physics would (a car driven away)
  set TYPE.FIELD VALUE       set a static field, a script's field or slider (the car's physics, input, Input.JoystickNames)
  key NAME                   press a key or button (Escape, BACK, CHANGE_LIGHT) for the next frame
  joy NAME X Y               move an on-screen joystick
  invite NAME                an invitation from NAME reaches the game
  online on|off              the device's internet reachability
  show SCRIPT FIELD          show a script's field (Text, Image, Button, GameObject, value)
  texts                      the active texts of the scene
  prefs [KEY]                the PlayerPrefs
  scene                      the loaded scene and its scripts
  quit                       end the run";

        /// <summary>
        /// Type looks in game first and only then in stubs, the assembly that holds GameObject, so
        /// a game type wins over a type of the same name there.
        /// </summary>
        readonly Assembly game = typeof(MENU_MANAGER).Assembly, stubs = typeof(GameObject).Assembly;
        /// <summary>
        /// The player collider that PlayerCollider made; it is reused while it compares unequal to
        /// null, so touch, hit and leave all send the same collider on the same car.
        /// </summary>
        GameObject collider;

        /// <summary>
        /// Program calls this once, before the first Execute; scenes are registered before scene 0
        /// is loaded.
        /// </summary>
        public void Start()
        {
            Scenes.Register();
            Engine.LoadScene(0);
        }

        /// <summary>
        /// Every report made while this one command runs goes into output, and the previous
        /// reporter is put back in finally even when the command throws. A failure becomes one
        /// "error: " line that carries the inner exception's message, because handlers called
        /// through reflection arrive wrapped in another exception. With no reports the result is an
        /// empty string, which Program does not print.
        /// </summary>
        public string Execute(string line)
        {
            var output = new List<string>();
            var report = Engine.Report;
            Engine.Report = s => output.Add(s);
            // Pending starts run before the command. Splitting drops empty entries, so "run   5"
            // gives ["run", "5"].
            try { Engine.StartPending(); Run(line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries), output); }
            catch (Exception e) { output.Add("error: " + (e.InnerException ?? e).Message); }
            finally { Engine.Report = report; }
            return string.Join("\n", output);
        }

        /// <summary>
        /// a[0] picks the command. A missing argument raises an index error, which Execute turns
        /// into an "error: " line.
        /// </summary>
        void Run(string[] a, List<string> output)
        {
            if (a.Length == 0) return;
            switch (a[0])
            {
                case "help": output.Add(Help); break;
                // "run" with no count runs a single frame.
                case "run": Engine.Frames(a.Length > 1 ? int.Parse(a[1]) : 1); break;
                case "press":
                    {
                        var script = Script(a[1]);
                        // Only public instance methods count as handlers; a static or private
                        // method gives "no handler".
                        var m = script.GetType().GetMethod(a[2], BindingFlags.Public | BindingFlags.Instance)
                            ?? throw new ArgumentException("no handler " + a[2]);
                        var ps = m.GetParameters();
                        // Each parameter takes the word after the method name in order, or "" when
                        // the words run out. Parse turns "" into "" for a string, false for a bool
                        // and an empty array for string[]; for a number it throws, so "press X M"
                        // on a handler that takes an int gives an error line.
                        var args = ps.Select((p, i) => Parse(p.ParameterType, a.Length > 3 + i ? a[3 + i] : "")).ToArray();
                        m.Invoke(script, args);
                        // Like click, press ends the frame so that its effects are finished before
                        // the next command. touch, hit and leave do not end the frame.
                        Engine.EndOfFrame();
                        break;
                    }
                case "click":
                    {
                        // With three words the Button is read from a script's field, and a field
                        // of any other type fails the cast. With two words it is the Button on the
                        // active object of that name.
                        var button = a.Length > 2 ? (Button)Field(Script(a[1]), a[2]) : Named(a[1]).GetComponent<Button>();
                        bool blocked = false;
                        // Walks from the button up through all its parents. A parent with no
                        // GraphicRaycaster yields null, and null == false is false, so only a
                        // raycaster that exists and is disabled blocks the click.
                        for (var t = button.transform; t != null; t = t.parent) blocked |= t.GetComponent<GraphicRaycaster>()?.enabled == false;
                        // A refusal is an output line, not an error, so the command still
                        // succeeds.
                        if (!button.interactable || !button.enabled || !button.gameObject.activeInHierarchy || blocked) { output.Add("refused: " + button.name + " is disabled"); break; }
                        button.onClick.Invoke();
                        Engine.EndOfFrame();
                        break;
                    }
                case "touch":
                    {
                        var target = Named(a[1]);
                        // A given car sends its own Collider; without one the player collider is
                        // used, which carries the name and layer that the triggers check.
                        var by = a.Length > 2 ? Named(a[2]).GetComponent<Collider>() : PlayerCollider();
                        target.SendMessage("OnTriggerEnter", by);
                        break;
                    }
                case "hit":
                    {
                        var by = a.Length > 2 ? Named(a[2]).GetComponent<Collider>() : PlayerCollider();
                        // The Collision carries only its collider; any other member keeps its
                        // default.
                        Named(a[1]).SendMessage("OnCollisionEnter", new Collision { collider = by });
                        break;
                    }
                // leave takes no car argument and always uses the player collider.
                case "leave": Named(a[1]).SendMessage("OnTriggerExit", PlayerCollider()); break;
                // The coordinates go through Parse, so they use the invariant culture: "500.5"
                // reads the same on any locale.
                case "place": Named(a[1]).transform.position = new Vector3((float)Parse(typeof(float), a[2]), (float)Parse(typeof(float), a[3]), (float)Parse(typeof(float), a[4])); break;
                // The rest of the line is joined again with single spaces, so a value of several
                // words reaches Set whole, though runs of spaces shrink to one.
                case "set": Set(a[1], string.Join(" ", a.Skip(2))); break;
                case "key": Input.Press(a[1]); break;
                case "joy":
                    // A joystick name that was never used makes a new joystick, so a misspelt name
                    // moves an axis that nothing reads.
                    var j = CnControls.SimpleJoystick.GetSimpleJoystick(a[1]);
                    j.HorizontalAxis = float.Parse(a[2], CultureInfo.InvariantCulture);
                    j.VerticalAxis = float.Parse(a[3], CultureInfo.InvariantCulture);
                    break;
                case "invite": GooglePlayGames.PlayGamesPlatform.DeliverInvitation(a[1]); break;
                case "online":
                    // Any word other than "on" makes the device unreachable.
                    Application.internetReachability = a[1] == "on" ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
                    break;
                case "show": output.Add(a[1] + "." + a[2] + " = " + Describe(Field(Script(a[1]), a[2]))); break;
                case "texts":
                    // Only Text components that are enabled, not empty and on objects active in
                    // the hierarchy are listed.
                    foreach (var t in Engine.Objects.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<Text>()))
                        if (t.enabled && t.text.Length > 0) output.Add(t.name + ": " + t.text);
                    break;
                case "prefs":
                    // With a key, only that key is listed, and an unknown key prints nothing.
                    foreach (var k in PlayerPrefs.Keys.Where(k => a.Length < 2 || k == a[1])) output.Add(k + " = " + PlayerPrefs.Show(k));
                    break;
                case "scene":
                    // Each script type is named once, however many active objects carry it.
                    output.Add("scene " + Application.loadedLevel + ": " + string.Join(", ", Engine.Objects.Where(g => g.activeInHierarchy)
                        .SelectMany(g => g.GetComponents<MonoBehaviour>()).Select(m => m.GetType().Name).Distinct()));
                    break;
                default: throw new ArgumentException("unknown command; type 'help'");
            }
        }

        /// <summary>The first script of that type in the loaded scene.</summary>
        public Component Script(string type)
        {
            // Scripts on active objects are preferred; an inactive one is used only when no active
            // object has the type, so a hidden panel's script can still be read or pressed.
            var t = Type(type);
            return Engine.Objects.Where(g => g.activeInHierarchy).Select(g => g.GetComponent(t)).FirstOrDefault(c => c != null)
                ?? Engine.Objects.Select(g => g.GetComponent(t)).FirstOrDefault(c => c != null)
                ?? throw new ArgumentException(type + " is not in the scene");
        }

        /// <summary>A type of the game or the stand-ins by its name, with or without namespace.</summary>
        Type Type(string name)
        {
            // The name is first tried as a full name in each assembly, then as a bare type name
            // across the types of game and then stubs, so "EVENTS_MANAGMENT" is found with or
            // without a namespace.
            return game.GetType(name) ?? stubs.GetType(name)
                ?? game.GetTypes().Concat(stubs.GetTypes()).FirstOrDefault(t => t.Name == name)
                ?? throw new ArgumentException("no type " + name);
        }

        static object Field(object target, string name)
        {
            // Public or private, instance or static; for a static field the target is ignored by
            // GetValue.
            var f = target.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static)
                ?? throw new ArgumentException("no field " + name);
            return f.GetValue(target);
        }

        static GameObject Named(string name)
        {
            // Only active objects match, so an inactive object of the same name is skipped even
            // when it comes first.
            return Engine.Objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy) ?? throw new ArgumentException("no active object " + name);
        }

        /// <summary>The player's collider: "COLLIDER(Clone)", layer 9, tag "Player", on the player's car where there is one;
        /// without a car it lasts the one frame, so that it never stands in for the car.</summary>
        Collider PlayerCollider()
        {
            // The name "COLLIDER(Clone)" and layer 9 are what FUEL_PICKUP and FINISH test for. On
            // a car it is parented with worldPositionStays false, so it sits at the car's own
            // position.
            if (collider == null)
            {
                var car = GameObject.FindGameObjectWithTag("Player");
                collider = new GameObject("COLLIDER(Clone)", typeof(BoxCollider)) { layer = 9, tag = "Player" };
                if (car != null) collider.transform.SetParent(car.transform, false);
                else UnityEngine.Object.Destroy(collider);
            }
            return collider.GetComponent<Collider>();
        }

        void Set(string path, string value)
        {
            // Splits at the last dot, so "RCC_CarControllerV3.SPEED_" gives the type
            // "RCC_CarControllerV3" and the field "SPEED_", while a namespaced type keeps its
            // dots. A path with no dot makes Substring throw, which becomes an error line.
            int dot = path.LastIndexOf('.');
            string type = path.Substring(0, dot), name = path.Substring(dot + 1);
            var t = Type(type);
            var f = t.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance)
                ?? throw new ArgumentException("no field " + path);
            // A Slider field is tested first so that its value is moved and the Slider itself is
            // kept. Static fields come next. Instance fields of RCC_CarControllerV3 go to the car
            // tagged Player rather than the first such script Script finds; "set
            // RCC_CarControllerV3.gasInput 1" drives the player's car.
            if (f.FieldType == typeof(Slider)) ((Slider)f.GetValue(Script(type))).value = (float)Parse(typeof(float), value);
            else if (f.IsStatic) f.SetValue(null, Parse(f.FieldType, value));
            else if (t == typeof(RCC_CarControllerV3))
                f.SetValue(GameObject.FindGameObjectWithTag("Player").GetComponent<RCC_CarControllerV3>(), Parse(f.FieldType, value));
            else f.SetValue(Script(type), Parse(f.FieldType, value));
        }

        /// <summary>
        /// Only "true" and "1" give true, and every other word gives false. string[] splits on
        /// commas. Enums are read by name. For a GameObject, "null" gives null and "car" gives the
        /// Player car. Anything else goes through Convert with the invariant culture, so "4.99"
        /// reads the same on any locale.
        /// </summary>
        object Parse(Type t, string v)
        {
            if (t == typeof(string)) return v;
            if (t == typeof(bool)) return v == "true" || v == "1";
            if (t == typeof(string[])) return v.Length == 0 ? new string[0] : v.Split(',');
            if (t.IsEnum) return Enum.Parse(t, v);
            if (t == typeof(GameObject)) return v == "null" ? null : v == "car" ? GameObject.FindGameObjectWithTag("Player") : Named(v);
            return Convert.ChangeType(v, t, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The order of the cases matters: Text, Image and Button come before the general
        /// GameObject and Object cases. An Image with fill 0.5 shows as "fill 0.50"; a Text prints
        /// its quoted text and adds " (hidden)" when its object is inactive in the hierarchy.
        /// </summary>
        public static string Describe(object v)
        {
            switch (v)
            {
                case Text t: return "\"" + t.text + "\"" + (t.gameObject.activeInHierarchy ? "" : " (hidden)") + " " + t.color;
                case Image i: return "fill " + i.fillAmount.ToString("0.00", CultureInfo.InvariantCulture) + " " + i.color + (i.sprite != null ? " sprite " + i.sprite.name : "");
                case Button b: return b.interactable ? "interactable" : "not interactable";
                case GameObject g: return g == null ? "null" : g.name + (g.activeInHierarchy ? " active" : " inactive");
                case UnityEngine.Object o: return o == null ? "null" : o.name;
                case null: return "null";
                default: return Convert.ToString(v, CultureInfo.InvariantCulture);
            }
        }
    }
}
