// The scenes as the game's scene files would hold them: the game's scripts on their objects, every reference
// field that the scripts use filled with a blank placeholder named after the field, arrays at the lengths the
// scripts index. No art: sprites, clips, materials and textures are blank.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    public static partial class Scenes
    {
        /// <summary>
        /// Scene indices 0-5; the three maps share one builder, so scenes 3, 4 and 5 hold the same
        /// objects.
        /// </summary>
        public static void Register()
        {
            Engine.RegisterScene(0, Menu);
            Engine.RegisterScene(1, Loading);
            Engine.RegisterScene(2, Garage);
            for (int s = 3; s <= 5; s++) Engine.RegisterScene(s, Map);
        }

        /// <summary>
        /// Every blank carries all of these, so a GetComponent for text, image, button, audio or
        /// renderer finds one on any placeholder.
        /// </summary>
        static readonly Type[] UiParts = { typeof(Text), typeof(Image), typeof(Button), typeof(GraphicRaycaster), typeof(AudioSource), typeof(SpriteRenderer), typeof(MeshRenderer) };
        /// <summary>
        /// Array lengths by field name. Placeholder also tries the part after the last underscore;
        /// any other array gets 10.
        /// </summary>
        static readonly Dictionary<string, int> Lengths = new Dictionary<string, int>
        {
            ["IMAGE"] = 38, ["SEASONS_OBJ"] = 11, ["SEASONS_IMG"] = 11, ["clips"] = 3, ["SEASON_OBJ"] = 11,
            ["LIGHT_START"] = 3, ["CAR_PREFAB"] = 19, ["PLAYER_CAR_PREFAB"] = 19,
        };

        /// <summary>A blank UI placeholder: text, image, button, raycaster, audio and renderers, as the scripts ask of it.</summary>
        public static GameObject Blank(string name, bool active = true)
        {
            var g = new GameObject(name, UiParts);
            g.SetActive(active);
            return g;
        }

        /// <summary>An object with the game's script T on it, its reference fields filled with placeholders.</summary>
        public static T Add<T>(string name, Action<T> setup = null) where T : Component
        {
            var g = new GameObject(name);
            var c = g.AddComponent<T>();
            // Setup runs before Fill, so the references it sets are kept; inside a scene build,
            // the new script wakes only after the whole scene is built.
            setup?.Invoke(c);
            Fill(c, g.transform);
            return c;
        }

        /// <summary>Fills the reference fields; those of a serializable class inside a script are named after its field (ROCK_MUSIC_clips_0).</summary>
        public static void Fill(object target, Transform parent = null, string prefix = "")
        {
            // Walks from the script's own type up through its bases, stopping at Unity's assembly
            // or object, so only fields the game declares are filled.
            for (var t = target.GetType(); t != null && t.Assembly != typeof(GameObject).Assembly && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Unity's serialization rule: public fields, or private ones marked
                    // SerializeField.
                    if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
                    // Only null fields and empty arrays are filled; value-type fields always box
                    // to non-null, so numbers and enums keep their values.
                    if (f.GetValue(target) is object v && !(v is Array a && a.Length == 0)) continue;
                    var value = Placeholder(f.FieldType, prefix + f.Name, parent);
                    // Placeholder gives null for strings and other unhandled types, which then
                    // stay unset.
                    if (value != null) f.SetValue(target, value);
                }
        }

        static object Placeholder(Type t, string name, Transform parent = null)
        {
            if (t.IsArray)
            {
                var e = t.GetElementType();
                // Exact name first, then its last underscore part: SEASONS_OBJ gives 11,
                // ROCK_MUSIC_clips falls back to clips and gives 3, and an unlisted TARGETS gives
                // 10.
                int n = Lengths.TryGetValue(name, out var l) || Lengths.TryGetValue(name.Split('_').Last(), out l) ? l : 10;
                var arr = Array.CreateInstance(e, n);
                // Elements are named name_0, name_1 and so on, built by the same rules and
                // parented like the field itself.
                for (int i = 0; i < n; i++) arr.SetValue(Placeholder(e, name + "_" + i, parent), i);
                return arr;
            }
            // A GameObject reference gets an inactive blank; a component reference, below, gets an
            // active one.
            if (t == typeof(GameObject)) return Child(Blank(name, false), parent);
            if (typeof(Component).IsAssignableFrom(t))
            {
                var g = Child(Blank(name), parent);
                // Returns the blank's own UiParts component of that type if it has one, otherwise
                // adds the asked type, such as a game script.
                return g.GetComponent(t) ?? g.AddComponent(t);
            }
            if (typeof(UnityEngine.Object).IsAssignableFrom(t))
            {
                // Other assets, such as sprites, clips and materials, are made with their
                // parameterless constructor and named after the field.
                var o = (UnityEngine.Object)Activator.CreateInstance(t);
                o.name = name;
                return o;
            }
            // A class marked Serializable, other than string, is built and filled with prefixed
            // names, as in ROCK_MUSIC_clips_0; its GameObjects get no parent.
            if (t.IsClass && t.IsDefined(typeof(SerializableAttribute), false) && t != typeof(string))
            {
                var o = Activator.CreateInstance(t);
                Fill(o, null, name + "_");
                return o;
            }
            return null;
        }

        static GameObject Child(GameObject g, Transform parent)
        {
            if (parent != null) g.transform.SetParent(parent, false);
            return g;
        }

        /// <summary>Every scene has a main camera and a terrain.</summary>
        static GameObject CameraAndTerrain()
        {
            // Tagged MainCamera, the tag Unity's Camera.main looks up.
            var cam = new GameObject("Main Camera", typeof(Camera), typeof(AudioSource), typeof(FxPro)) { tag = "MainCamera" };
            new GameObject("Terrain", typeof(Terrain)).GetComponent<Terrain>().materialTemplate = new Material { name = "TERRAIN_MAT" };
            return cam;
        }

        // ---------------------------------------------------------------- scene 0: the main menu
        static void Menu()
        {
            CameraAndTerrain();
            var menu = Add<MENU_MANAGER>("MENU_MANAGER", m =>
            {
                // CANVAS is made, and the menu placed under it, in setup, so Fill then puts the
                // menu's placeholders, SEASONS_OBJ among them, under the menu inside the canvas.
                m.CANVAS = Blank("CANVAS");
                m.transform.SetParent(m.CANVAS.transform, false);
                m.ONLINE_BUTTON = Child(Blank("ONLINE_BUTTON"), m.transform).GetComponent<Button>();
                m.ONLINE_BUTTON.gameObject.AddComponent<INTERNTER_CHECK>().IS_BUTTON = true;
            });
            menu.FREERACE_BUTTON.onClick.AddListener(menu.LOAD_GARAGE);
            menu.RACE_BUTTON.onClick.AddListener(menu.START_RACE);
            menu._SYB.onClick.AddListener(menu.SEL_LOC3);
            menu._EGYP.onClick.AddListener(menu.SEL_LOC2);
            // The _SYB location starts locked, with CLOS_SYB shown and _SYB not interactable; the
            // tutorial button starts disabled.
            menu.MAIN_TUT_BTN.GetComponent<Button>().interactable = false;
            menu.CLOS_SYB.SetActive(true);
            menu._SYB.interactable = false;
            Child(Add<OPTIONS_MANAGER>("OPTIONS_MANAGER").gameObject, menu.CANVAS.transform);
            // One LANG_CHANGE label per pair, named from the English word: LANG_CAREER,
            // LANG_GARAGE, LANG_OPTIONS.
            foreach (var (rus, eng) in new[] { ("Карьера", "Career"), ("Гараж", "Garage"), ("Настройки", "Options") })
            {
                var label = Child(Blank("LANG_" + eng.ToUpper()), menu.CANVAS.transform);
                var lang = label.AddComponent<LANG_CHANGE>();
                lang.RUS = rus; lang.ENG = eng;
            }
            // All ten races go under SEASONS_OBJ[0], an inactive placeholder, so their scripts do
            // not wake while it stays off.
            for (int id = 0; id < Season1.Length; id++) Race(menu.SEASONS_OBJ[0], id);
        }

        // Season 1: ten races of every type over the three locations; XP is a fraction of a level; races 4 and 9 need a car a
        // new player lacks; classic and speed races end at their time limit.
        static readonly (RACE_PREFAB.RACE_TYPE__ type, RACE_PREFAB.LOCATION__ loc, RACE_PREFAB.GAME_WEATHER weather, RACE_PREFAB.NEED_CAR__ car,
            int money, float xp, int det, int min, int sec, int speed)[] Season1 =
        {
            (RACE_PREFAB.RACE_TYPE__.RACING, RACE_PREFAB.LOCATION__.SUMMER, RACE_PREFAB.GAME_WEATHER.ДЕНЬ_ЯСНО, RACE_PREFAB.NEED_CAR__.ADPMINIZ, 500, 0.1f, 5, 0, 0, 0),
            (RACE_PREFAB.RACE_TYPE__.CLASSIC, RACE_PREFAB.LOCATION__.SNOW, RACE_PREFAB.GAME_WEATHER.СНЕЖНЫЙ_DAY, RACE_PREFAB.NEED_CAR__.ADPMINIZ, 600, 0.15f, 6, 1, 5, 0),
            (RACE_PREFAB.RACE_TYPE__.CHECKPOINT, RACE_PREFAB.LOCATION__.DESERT, RACE_PREFAB.GAME_WEATHER.ВЕЧЕР_ОБЛАЧНО, RACE_PREFAB.NEED_CAR__.ADPMINIZ, 700, 0.2f, 7, 0, 0, 0),
            (RACE_PREFAB.RACE_TYPE__.SPEED, RACE_PREFAB.LOCATION__.SUMMER, RACE_PREFAB.GAME_WEATHER.НОЧЬ_ЯСНО, RACE_PREFAB.NEED_CAR__.ADPMINIZ, 800, 0.25f, 8, 2, 0, 150),
            (RACE_PREFAB.RACE_TYPE__.RACING, RACE_PREFAB.LOCATION__.SNOW, RACE_PREFAB.GAME_WEATHER.УТРО_ОБЛАЧНО, RACE_PREFAB.NEED_CAR__.PETITEXS, 900, 0.3f, 9, 0, 0, 0),
            (RACE_PREFAB.RACE_TYPE__.CLASSIC, RACE_PREFAB.LOCATION__.DESERT, RACE_PREFAB.GAME_WEATHER.ДЕНЬ_ОБЛАЧНО, RACE_PREFAB.NEED_CAR__.ADPMINIZ, 1000, 0.3f, 10, 1, 30, 0),
            (RACE_PREFAB.RACE_TYPE__.CHECKPOINT, RACE_PREFAB.LOCATION__.SUMMER, RACE_PREFAB.GAME_WEATHER.ДОЖДЛИВЫЙ_DAY, RACE_PREFAB.NEED_CAR__.ADPMINIZ, 1100, 0.35f, 11, 0, 0, 0),
            (RACE_PREFAB.RACE_TYPE__.SPEED, RACE_PREFAB.LOCATION__.SNOW, RACE_PREFAB.GAME_WEATHER.ВЕЧЕР_ЯСНО, RACE_PREFAB.NEED_CAR__.ADPMINIZ, 1200, 0.4f, 12, 2, 30, 200),
            (RACE_PREFAB.RACE_TYPE__.RACING, RACE_PREFAB.LOCATION__.DESERT, RACE_PREFAB.GAME_WEATHER.УТРО_ЯСНО, RACE_PREFAB.NEED_CAR__.ADPMINIZ, 1300, 0.45f, 13, 0, 0, 0),
            (RACE_PREFAB.RACE_TYPE__.CLASSIC, RACE_PREFAB.LOCATION__.SUMMER, RACE_PREFAB.GAME_WEATHER.НОЧЬ_ОБЛАЧНО, RACE_PREFAB.NEED_CAR__.PETITEXS, 1500, 0.5f, 15, 1, 20, 0),
        };

        static void Race(GameObject list, int id)
        {
            var race = Season1[id];
            var r = Add<RACE_PREFAB>("RACE_" + id, p =>
            {
                // min and sec give the time limit (race 1: 1 min 5 s) and speed gives the target
                // of speed races; the star thresholds are the same for every race.
                p.ID = id; p.RACE_TYPE_ = race.type; p.LOCATION_ = race.loc; p.GAME_WEATHER_ = race.weather; p.NEED_CAR_ = race.car;
                p.MONEY = race.money; p.XP = race.xp; p.DET = race.det; p.TARGET_MIN = race.min; p.TARGET_SEC = race.sec; p.TARGET_SPEED = race.speed;
                p.DRIFT_TIME_STAR = 1000; p.AIR_TIME_STAR = 5; p.SPEED_TIME_STAR = 200;
            });
            // Add makes a bare object, so the UI parts are added here for the GetComponent<Button>
            // below to find.
            foreach (var part in UiParts) if (r.GetComponent(part) == null) r.gameObject.AddComponent(part);
            r.transform.SetParent(list.transform, false);
            var click = r.GetComponent<Button>().onClick;
            click.AddListener(r.GET_INFO);
            // The list's parent is the menu object, because Fill parented SEASONS_OBJ[0] under it;
            // listeners run in the order added, GET_INFO before SELECT_RACE.
            click.AddListener(list.transform.parent.GetComponent<MENU_MANAGER>().SELECT_RACE);
        }

        // ---------------------------------------------------------------- scene 1: the loading screen
        static void Loading()
        {
            CameraAndTerrain();
            Add<LOADING_MANAGMENT>("LOADING_MANAGMENT");
            // LSCREEN never goes through Fill, so only IMAGE is set: 38 sprites, IMAGE_0 to
            // IMAGE_37.
            Blank("LOADING_PICTURE").AddComponent<LSCREEN>().IMAGE = (Sprite[])Placeholder(typeof(Sprite[]), "IMAGE");
            Blank("HINT").AddComponent<HIHT>();
        }
    }
}
