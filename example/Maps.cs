// The garage (scene 2) and the three maps (scenes 3-5), as the scene files would hold them.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    public static partial class Scenes
    {
        /// <summary>A player car prefab: tagged "Player", with the car controller, camera config and headlights.</summary>
        static GameObject Car(string name, bool ai = false)
        {
            // AI cars keep the default tag, so only the player's cars carry "Player"; an AI car
            // also gets RCC_AICarController on top of the player parts.
            var g = new GameObject(name, typeof(RCC_CarControllerV3), typeof(RCC_CameraConfig), typeof(BoxCollider)) { tag = ai ? "Untagged" : "Player" };
            if (ai) g.AddComponent<RCC_AICarController>();
            // Fill puts the headlight script's placeholders under the car, so cloning the prefab
            // copies them along with it.
            Fill(g.AddComponent<HEADLIGHT_CONTROL>(), g.transform);
            return Engine.Prefab(g);
        }

        /// <summary>
        /// Nineteen cars, the length Lengths gives CAR_PREFAB and PLAYER_CAR_PREFAB; each call
        /// builds a fresh set, so the garage and the racing manager hold separate prefabs.
        /// </summary>
        static GameObject[] Cars() { return Enumerable.Range(0, 19).Select(i => Car("CAR_" + i)).ToArray(); }

        static GameObject Trigger<T>(string name, Transform parent, System.Action<T> setup = null) where T : Component
        {
            var g = new GameObject(name, typeof(BoxCollider));
            var c = g.AddComponent<T>();
            // The setup runs before Fill, and Fill fills only null fields and empty arrays, so
            // references set in setup are kept.
            setup?.Invoke(c);
            Fill(c, g.transform);
            if (parent != null) g.transform.SetParent(parent, false);
            return g;
        }

        // ---------------------------------------------------------------- scene 2: the garage
        static void Garage()
        {
            var cam = CameraAndTerrain();
            cam.AddComponent<RCC_Camera>();
            Add<GARAGE_MANAGMENT>("GARAGE_MANAGMENT", g =>
            {
                g.gameObject.AddComponent<FxPro>();
                g.CAMERA = cam;
                g.CAR_PREFAB = Cars();
            });
        }

        // ---------------------------------------------------------------- scenes 3-5: the maps
        static void Map()
        {
            var cam = CameraAndTerrain();
            cam.AddComponent<RCC_Camera>();
            cam.AddComponent<CameraFilterPack_Blur_Radial_Fast>();
            var gm = Add<GAME_MANAGMENT>("GAME_MANAGMENT", m =>
            {
                m.gameObject.AddComponent<AudioSource>();
                m.SKY = new GameObject("SKY", typeof(TOD_Sky));
                m.SKY_LENS = new GameObject("SUN", typeof(Light), typeof(LensFlare));
                m.RCC_CAM = cam;
                // Money, police and pickups are made prefabs, kept out of the scene as templates
                // for the manager to clone.
                m.MONEY_FREERIDE = Engine.Prefab(MoneyGroup());
                m.POLICE_ = Engine.Prefab(Police());
                m.GRAY_GEAR_PREFAB = Engine.Prefab(Trigger<GRAY_PICKUP>("GRAY_GEAR", null));
                // The gift differs from the gray gear only in IS_GIFT.
                m.GIFT_PREFAB = Engine.Prefab(Trigger<GRAY_PICKUP>("GIFT", null, p => p.IS_GIFT = true));
            });
            // EVENTS_MANAGMENT joins the manager's object after Add has already filled
            // GAME_MANAGMENT, so it has no placeholders until the Fill below.
            var events = gm.gameObject.AddComponent<EVENTS_MANAGMENT>();
            // The music is the race's radio: off until the lights go out.
            var radio = Add<music>("music", m => m.gameObject.AddComponent<RADIO_MANAGER>()).gameObject;
            // Deactivated while the scene is still building, so the build's wake pass skips the
            // music and RADIO_MANAGER scripts queued on it.
            radio.SetActive(false);
            var racing = Add<RACING_MANAGMENT>("RACING_MANAGMENT", r =>
            {
                r.RADIO_ = radio;
                r.CAM = cam;
                r.PLAYER_CAR_PREFAB = Cars();
                // Select passes each index 0-9 as the race id: one race object per Season1 entry.
                r.RACE_ID_SEASON1 = Enumerable.Range(0, 10).Select(RaceObject).ToArray();
            });
            // The free-ride start screen is one, shared by both managers.
            events.START_FREERIDE_UI = racing.START_FREERIDE_UI;
            // Fill runs only after START_FREERIDE_UI is copied from the racing manager, so it
            // keeps that shared object and fills only the remaining fields.
            Fill(events, gm.transform);
            Add<FX_MANAGMENT>("FX_MANAGMENT", f => f.CAMERA = cam);
            Add<NIGHTM>("NIGHTM");
            Add<MULTIPLAYER>("MULTIPLAYER");
            Trigger<FUEL_PICKUP>("FUEL_STATION", null);
            // The free-ride camera uses ID 0, and race cameras use 1-3, so their RADAR_SPEED keys
            // never collide: RADAR_SPEED0SMALL here.
            Trigger<SPEED_CAM>("SPEED_CAM_FREE", null, c => { c.ID = 0; c.SPEED_MIN = 60; c.SPEED_MED = 100; c.SPEED_HIGH = 150; });
            Blank("PLAYER_NAME").AddComponent<NAME_POS>().transform.position = new Vector3(10, 22, 30);
            Blank("ROAD_LINE").AddComponent<line>();
            Blank("MINIMAP_POS").AddComponent<POS_MINIMAP>();
        }

        static GameObject MoneyGroup()
        {
            var group = new GameObject("MONEY_FREERIDE");
            for (int i = 0; i < 3; i++) Trigger<MONEY_PICKUP>("MONEY_" + i, group.transform);
            return group;
        }

        static GameObject Police()
        {
            // Tagged POLICE_PREFAB; the chassis is set before Fill, so the police AI keeps it as a
            // child of the car.
            var p = new GameObject("POLICE", typeof(RCC_CarControllerV3), typeof(RCC_AICarController), typeof(AudioSource), typeof(Rigidbody)) { tag = "POLICE_PREFAB" };
            var ai = p.AddComponent<POLICE_AI>();
            ai.CHASSI = new GameObject("CHASSI", typeof(RCC_Chassis));
            ai.CHASSI.transform.SetParent(p.transform, false);
            Fill(ai, p.transform);
            return p;
        }

        /// <summary>A season 1 race on the map: start, finish, AI cars, checkpoints, and the points or cameras of its type.</summary>
        static GameObject RaceObject(int id)
        {
            var data = Add<RACE_DATA>("RACE_" + id, d =>
            {
                d.START_OBJ = Engine.Prefab(new GameObject("START"));
                d.FINISH_OBJ = Engine.Prefab(Trigger<FINISH>("FINISH", null));
                // One AI car per class, all left untagged; of the class flags, only AI_CLASS_D is
                // set.
                d.AI_CLASSD = new[] { Car("AI_D", true) }; d.AI_CLASSC = new[] { Car("AI_C", true) };
                d.AI_CLASSB = new[] { Car("AI_B", true) }; d.AI_CLASSA = new[] { Car("AI_A", true) };
                d.AI_CLASS_D = true;
                // Positions shift along x by the id, with the AI cars 4 and 8 units past the
                // player: race 2 puts the player at x 102 and the AI at 106 and 110.
                d.CAR_POSITION_ = new Vector3(100 + id, 20, 100);
                d.CAR_AI_POSITION1_ = new Vector3(104 + id, 20, 100);
                d.CAR_AI_POSITION2_ = new Vector3(108 + id, 20, 100);
            });
            var t = data.transform;
            for (int i = 1; i <= 3; i++)
            {
                Trigger<CHECKPOINT>("CHECKPOINT_" + i, t);
                Trigger<RACE_CHECKPOINT>("RACE_CHECKPOINT_" + i, t);
            }
            var type = Season1[id].type;
            if (type == RACE_PREFAB.RACE_TYPE__.CLASSIC)
                for (int i = 1; i <= 3; i++) Trigger<TIME_PICKUP>("TIME_PICKUP_" + i, t);
            if (type == RACE_PREFAB.RACE_TYPE__.CHECKPOINT)
            {
                // Each point adds 10 seconds, set in setup so Fill keeps it; the points sit at x
                // 300, 400 and 500.
                var points = Enumerable.Range(1, 3).Select(i => Trigger<CHECKPOINT_>("POINT_" + i, t, c => c.ADD_SEC = 10)).ToArray();
                for (int i = 0; i < 3; i++) points[i].transform.position = new Vector3(300 + 100 * i, 20, 300);
                // STRELKA_MANAGMENT copies POINTS to its statics in Awake. The race object is made
                // inactive below, so the build's wake pass skips that Awake.
                t.gameObject.AddComponent<STRELKA_MANAGMENT>().POINTS = points;
                Trigger<LOOK_STRELKA>("STRELKA", t);
            }
            if (type == RACE_PREFAB.RACE_TYPE__.SPEED)
                for (int i = 1; i <= 3; i++) Trigger<SPEED_CAM>("SPEED_CAM_" + i, t, c => c.ID = i);
            // Inactive, so none of the race's scripts wake during the scene build.
            data.gameObject.SetActive(false);
            return data.gameObject;
        }
    }
}
