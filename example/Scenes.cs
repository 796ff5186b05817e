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
        public static void Register()
        {
            Engine.RegisterScene(0, Menu);
            Engine.RegisterScene(1, Loading);
            Engine.RegisterScene(2, Garage);
            for (int s = 3; s <= 5; s++) Engine.RegisterScene(s, Map);
        }

        static readonly Type[] UiParts = { typeof(Text), typeof(Image), typeof(Button), typeof(GraphicRaycaster), typeof(AudioSource), typeof(SpriteRenderer), typeof(MeshRenderer) };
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
            setup?.Invoke(c);
            Fill(c, g.transform);
            return c;
        }

        public static void Fill(object target, Transform parent = null)
        {
            for (var t = target.GetType(); t != null && t.Assembly != typeof(GameObject).Assembly && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
                    if (f.GetValue(target) is object v && !(v is Array a && a.Length == 0)) continue;
                    var value = Placeholder(f.FieldType, f.Name, parent);
                    if (value != null) f.SetValue(target, value);
                }
        }

        static object Placeholder(Type t, string name, Transform parent = null)
        {
            if (t.IsArray)
            {
                var e = t.GetElementType();
                int n = Lengths.TryGetValue(name, out var l) ? l : 10;
                var arr = Array.CreateInstance(e, n);
                for (int i = 0; i < n; i++) arr.SetValue(Placeholder(e, name + "_" + i, parent), i);
                return arr;
            }
            if (t == typeof(GameObject)) return Child(Blank(name, false), parent);
            if (typeof(Component).IsAssignableFrom(t))
            {
                var g = Child(Blank(name), parent);
                return g.GetComponent(t) ?? g.AddComponent(t);
            }
            if (typeof(UnityEngine.Object).IsAssignableFrom(t))
            {
                var o = (UnityEngine.Object)Activator.CreateInstance(t);
                o.name = name;
                return o;
            }
            if (t.IsClass && t.IsDefined(typeof(SerializableAttribute), false) && t != typeof(string))
            {
                var o = Activator.CreateInstance(t);
                Fill(o);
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
                m.CANVAS = Blank("CANVAS");
                m.ONLINE_BUTTON = Blank("ONLINE_BUTTON").GetComponent<Button>();
                m.ONLINE_BUTTON.gameObject.AddComponent<INTERNTER_CHECK>().IS_BUTTON = true;
            });
            menu.FREERACE_BUTTON.onClick.AddListener(menu.LOAD_GARAGE);
            Add<OPTIONS_MANAGER>("OPTIONS_MANAGER");
            foreach (var (rus, eng) in new[] { ("Карьера", "Career"), ("Гараж", "Garage"), ("Настройки", "Options") })
            {
                var label = Blank("LANG_" + eng.ToUpper());
                var lang = label.AddComponent<LANG_CHANGE>();
                lang.RUS = rus; lang.ENG = eng;
            }
            // The season 1 race list: one race of each type over the three locations; the last needs a car a new player lacks.
            var races = menu.SEASONS_OBJ[0];
            Race(races, 0, RACE_PREFAB.RACE_TYPE__.RACING, RACE_PREFAB.LOCATION__.SUMMER, RACE_PREFAB.GAME_WEATHER.ДЕНЬ_ЯСНО, RACE_PREFAB.NEED_CAR__.ADPMINIZ, 500, 100, 5, 0, 0, 0);
            Race(races, 1, RACE_PREFAB.RACE_TYPE__.CLASSIC, RACE_PREFAB.LOCATION__.SNOW, RACE_PREFAB.GAME_WEATHER.СНЕЖНЫЙ_DAY, RACE_PREFAB.NEED_CAR__.ADPMINIZ, 600, 120, 6, 1, 5, 0);
            Race(races, 2, RACE_PREFAB.RACE_TYPE__.CHECKPOINT, RACE_PREFAB.LOCATION__.DESERT, RACE_PREFAB.GAME_WEATHER.ВЕЧЕР_ОБЛАЧНО, RACE_PREFAB.NEED_CAR__.ADPMINIZ, 700, 140, 7, 0, 0, 0);
            Race(races, 3, RACE_PREFAB.RACE_TYPE__.SPEED, RACE_PREFAB.LOCATION__.SUMMER, RACE_PREFAB.GAME_WEATHER.НОЧЬ_ЯСНО, RACE_PREFAB.NEED_CAR__.ADPMINIZ, 800, 160, 8, 0, 0, 150);
            Race(races, 4, RACE_PREFAB.RACE_TYPE__.RACING, RACE_PREFAB.LOCATION__.SNOW, RACE_PREFAB.GAME_WEATHER.УТРО_ОБЛАЧНО, RACE_PREFAB.NEED_CAR__.PETITEXS, 900, 180, 9, 0, 0, 0);
        }

        static void Race(GameObject list, int id, RACE_PREFAB.RACE_TYPE__ type, RACE_PREFAB.LOCATION__ loc, RACE_PREFAB.GAME_WEATHER weather,
            RACE_PREFAB.NEED_CAR__ car, int money, float xp, int det, int min, int sec, int speed)
        {
            var r = Add<RACE_PREFAB>("RACE_" + id, p =>
            {
                p.ID = id; p.RACE_TYPE_ = type; p.LOCATION_ = loc; p.GAME_WEATHER_ = weather; p.NEED_CAR_ = car;
                p.MONEY = money; p.XP = xp; p.DET = det; p.TARGET_MIN = min; p.TARGET_SEC = sec; p.TARGET_SPEED = speed;
                p.DRIFT_TIME_STAR = 1000; p.AIR_TIME_STAR = 5; p.SPEED_TIME_STAR = 200;
            });
            foreach (var part in UiParts) if (r.GetComponent(part) == null) r.gameObject.AddComponent(part);
            r.transform.SetParent(list.transform, false);
            var click = r.GetComponent<Button>().onClick;
            click.AddListener(r.GET_INFO);
            click.AddListener(list.transform.parent.GetComponent<MENU_MANAGER>().SELECT_RACE);
        }

        // ---------------------------------------------------------------- scene 1: the loading screen
        static void Loading()
        {
            CameraAndTerrain();
            Add<LOADING_MANAGMENT>("LOADING_MANAGMENT");
            Blank("LOADING_PICTURE").AddComponent<LSCREEN>().IMAGE = (Sprite[])Placeholder(typeof(Sprite[]), "IMAGE");
            Blank("HINT").AddComponent<HIHT>();
        }
    }
}
