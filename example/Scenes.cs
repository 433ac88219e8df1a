// The game's scenes, as the Unity editor's scenes would hold them: the host builds each one by
// name when a script loads it. Fields left empty here get plain inspector values from Wire.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
    static readonly string[] airports = { "Airport A", "Airport B", "Airport C", "Airport D" };

    /// <summary>
    /// The keys are script field names. Wire overwrites any Color32 field with such a name,
    /// whatever value it held.
    /// </summary>
    static readonly Dictionary<string, Color32> colors = new Dictionary<string, Color32>
    {
        ["red"] = new Color32(255, 0, 0, 255),
        ["rojo"] = new Color32(255, 0, 0, 255),
        ["black"] = new Color32(0, 0, 0, 255),
        ["white"] = new Color32(255, 255, 255, 255),
        ["green"] = new Color32(0, 255, 0, 255),
        ["sel"] = new Color32(255, 255, 0, 255),
        ["clear"] = new Color32(0, 0, 0, 0),
    };

    public static void Register()
    {
        Scene("lang_in", () =>
        {
            var picker = Add<lan_sel>("lan_sel");
            picker.left_Pan_Animation = Add<left_pan_animation>("left panel");
            picker.Right_Pan_Animation = Add<Animator>("right panel").gameObject.AddComponent<right_pan_animation>();
        });
        Scene("Welcome", () => Add<welcome_men>("welcome_men"));
        Scene("pc_wel", () =>
        {
            Add<pc_wel>("pc_wel").cont = Asset("terms.txt");
            // Each number N becomes an object "label N" whose translate.rein is N.
            Labels(1, 2, 3, 4, 5, 6, 7);
        });
        Scene("loading", () => Add<loader>("loader"));
        Scene("Menú", () =>
        {
            Add<scene>("menu").gameObject.AddComponent<load_score>();
            Add<Text>("version").gameObject.AddComponent<versionnum>();
            Labels(8, 9, 10, 11, 12, 13);
        });
        Scene("money", () => Add<coin>("coin"));
        Scene("credits", () => Add<credits>("credits").cred = Asset("credits.txt"));
        Scene("changelog", () => Add<changelog>("changelog").change = Asset("changelog.txt"));
        Scene("settings", () =>
        {
            Add<settings>("settings");
            Labels(40, 41, 42, 43);
        });
        Scene("choose_fly", () =>
        {
            var choice = Add<choose_fly>("choose_fly");
            choice.max_num = 3;
            // The loop runs over starting's length, so ending must be at least as long. Each
            // button passes its index.
            for (int i = 0; i < choice.starting.Length; i++)
            {
                choice.starting[i] = Button("starting " + i, "empieza", i);
                choice.ending[i] = Button("ending " + i, "acaba", i);
            }
            choice.cont = Button("cont", "Advance");
            Labels(14, 15, 16, 17, 19);
        });
        Scene("question", () => Add<question>("question").airports = Asset("airports.txt"));
        Scene("Choose Plane", () =>
        {
            // The planes start hidden; plane_select shows the unlocked ones.
            var select = Add<plane_select>("plane_select");
            var planes = select.but;
            for (int i = 0; i < planes.Length; i++)
            {
                planes[i] = Button("but " + i, "Unlock", i);
                planes[i].SetActive(false);
            }
            select.next = Button("next", "next_scene");
            Labels(18, 19, 20, 21);
        });
        Scene("fly", Fly);
        Scene("emergency", () =>
        {
            var alarm = Add<emergency>("emergency");
            alarm.max_emergency = 4;
            alarm.emergency_time = new[] { "An engine failure", "A fire on board", "A medical emergency", "A cabin depressurization" };
        });
        Scene("end", () =>
        {
            var report = Add<end_game>("end_game");
            report.gameObject.AddComponent<translate>();
            // Ten capacities: 50, 100, and so on up to 500.
            report.pas_cap = Enumerable.Range(1, 10).Select(i => i * 50).ToArray();
            report.airport_name = airports;
            Labels(30, 31);
        });
        Scene("publi", () => Add<publi_lite>("publi_lite"));
    }

    /// <summary>
    /// The plane rests on the departure runway over the ground; the arrival runway and the Finish
    /// trigger past it move with end_map.
    /// </summary>
    static void Fly()
    {
        var plane = new GameObject("plane");
        var pilot = plane.AddComponent<plane_control>();
        plane.AddComponent<translate>();
        plane.AddComponent<SpriteRenderer>();
        plane.AddComponent<Collider2D>();
        pilot.rb = plane.AddComponent<Rigidbody2D>();
        pilot.source = plane.AddComponent<AudioSource>();
        pilot.pc_spdbk = Label(22);
        pilot.pc_ldgear = Label(23);
        pilot.pc_flaps = Label(24);
        pilot.pc_rev = Label(27);
        // The touch buttons, which keyboard play hides.
        pilot.bot__up = Button("bot__up", "Sube_av");
        pilot.bot_do = Button("bot_do", "Baja_av");
        pilot.ld_gear = Button("ld_gear", "Land_gear");
        Labels(25, 26, 32, 33, 34, 35, 36, 37, 38, 39);
        var respawn = Add<respawn_move>("respawn point");
        respawn.Player = plane.transform;
        pilot.r_obj = respawn.transform;
        var arrival = Add<end_map>("end_map");
        arrival.Plane_Control = pilot;
        pilot.end = arrival.transform;
        // The box is 200 wide and 1 high, centred 2.5 below end_map, so its top is at -2 relative
        // to it.
        Box(arrival.gameObject, "Pista", 200, 1, -2.5f);
        var finish = new GameObject("finish", arrival.transform);
        // As a child placed 150 past end_map's origin, it moves with the arrival runway. It is
        // 1000 high so that a plane at any height crosses it.
        finish.transform.localPosition = new Vector3(150, 0);
        Box(finish, "Finish", 10, 1000, 0).isTrigger = true;
        Box(new GameObject("departure runway"), "Untagged", 100, 1, -2.5f);
        // The ground's top sits at -2.5, half a unit below the runways' tops at -2.
        Box(new GameObject("ground"), "Ground", 100000, 10, -7.5f);
        Add<start_enviroment>("start_enviroment");
        Add<change_background>("background");
        Add<gen_background>("sky");
        Add<rotate>("attitude").plane = plane.transform;
    }

    static void Scene(string name, Action build) => SceneManager.builders[name] = () =>
    {
        build();
        // This is a copy, since Make adds objects to the scene during the loop. Those new objects
        // are not wired themselves.
        foreach (var script in SceneManager.building.objects.ToList().SelectMany(o => o.GetComponents<MonoBehaviour>()))
        {
            Wire(script);
        }
    };

    static T Add<T>(string name) where T : Component => new GameObject(name).AddComponent<T>();

    /// <summary>
    /// The file is read from the program's folder on every build of the scene, and a missing file
    /// throws.
    /// </summary>
    static TextAsset Asset(string file) => new TextAsset(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, file)));

    static Text Label(int rein)
    {
        var label = Add<Text>("label " + rein);
        label.gameObject.AddComponent<translate>().rein = rein;
        return label;
    }

    static void Labels(params int[] reins)
    {
        foreach (int rein in reins)
        {
            Label(rein);
        }
    }

    static Collider2D Box(GameObject o, string tag, float width, float height, float y)
    {
        o.tag = tag;
        var box = o.AddComponent<Collider2D>();
        box.size = new Vector2(width, height);
        box.offset = new Vector2(0, y);
        return box;
    }

    /// <summary>Fills the script's empty public fields as the inspector would: widgets, placeholders, colours.</summary>
    static void Wire(MonoBehaviour script)
    {
        foreach (var field in script.GetType().GetFields())
        {
            object value = field.GetValue(script);
            // Only null elements are filled. An empty array is left as it is, and a null array
            // stays null because Make refuses array types.
            if (value is Array array)
            {
                for (int i = 0; i < array.Length; i++)
                {
                    array.SetValue(array.GetValue(i) ?? Make(field.FieldType.GetElementType(), field.Name + " " + i), i);
                }
            }
            else if (value == null)
            {
                // A field is null here only if it is a reference field. Value fields other than
                // the listed colours keep their defaults.
                field.SetValue(script, Make(field.FieldType, field.Name));
            }
            else if (value is Color32 && colors.TryGetValue(field.Name, out var color))
            {
                field.SetValue(script, color);
            }
        }
    }

    /// <summary>A blank sprite or clip, a button (an object with a label), or a widget on its own object.</summary>
    static object Make(Type type, string name)
    {
        if (type == typeof(Sprite) || type == typeof(AudioClip))
        {
            return Activator.CreateInstance(type);
        }
        // Only GameObjects and engine components are made. The game's own scripts, Transform and
        // other types stay null, so the builder must link scripts to each other.
        if (type != typeof(GameObject) && (!typeof(Component).IsAssignableFrom(type) || type == typeof(Transform) || type.Assembly != typeof(GameObject).Assembly))
        {
            return null;
        }
        return type == typeof(GameObject) ? Button(name) : new GameObject(name).AddComponent(type);
    }

    /// <summary>A button with its label; the click, when given, is recorded as the editor's button holds it.</summary>
    static GameObject Button(string name, string click = null, int? argument = null)
    {
        var button = new GameObject(name);
        if (click != null)
        {
            var record = button.AddComponent<Click>();
            record.method = click;
            record.argument = argument;
        }
        // The label child carries the name as its text, which Show lists. The Click stays on the
        // button itself, where Press finds it.
        new GameObject(name + " label", button.transform).AddComponent<Text>().text = name;
        return button;
    }
}
