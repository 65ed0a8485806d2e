// The start: plays the engine's part over the stand-in in stubs/. It builds the scene that is
// loaded (Scenes), runs frames, and takes what the player does as commands, one a line.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Game
{
    /// <summary>
    /// The seconds each frame advances: "wait 1" runs Math.Round(1 / 0.02) = 50 frames, and each
    /// acting command adds one frame of this length.
    /// </summary>
    public const float step = 0.02f;
    /// <summary>
    /// Set through Application.quitting; it ends the read loop in Program.Main and cuts any running
    /// "wait" short.
    /// </summary>
    public static bool quit;

    static Game()
    {
        // With the invariant culture, a command like "tilt 0.5" parses, and vectors and colours
        // print, with a dot as the decimal mark on any machine.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // The order of Scenes.names is the build order, so SceneManager.LoadScene(4) resolves to
        // "Game" through this array.
        Engine.scenes = Scenes.names;
        // Engine.Load calls this once the old scene is gone. It logs the build index and name,
        // e.g. "-- scene 4 Game", then lays the scene out in code.
        Engine.build = name => { Console.WriteLine("-- scene " + Array.IndexOf(Scenes.names, name) + " " + name); Scenes.Build(name); };
        Application.quitting += () => quit = true;
    }

    public static void Start()
    {
        // LoadScene only records the scene as pending. Step(0) does the load and then runs Awake,
        // OnEnable, Start and a first Update with deltaTime 0, so the scene exists before the
        // first command is read.
        quit = false;
        SceneManager.LoadScene(0);
        Engine.Step(0);
    }

    public static void Do(string line)
    {
        // With a count of 3, the third part keeps its inner spaces: "set plakaField 34 AB 12"
        // gives the value "34 AB 12".
        string[] w = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0) return;
        // A missing word throws IndexOutOfRangeException, e.g. "set" alone. A bad number throws
        // FormatException, and an argument that can't become the parameter's type throws
        // InvalidCastException. Only these three are reported; script exceptions are already
        // caught inside Engine.Call.
        try
        {
            switch (w[0])
            {
                case "press": Press(w[1], w.Length > 2 ? w[2] : null); break;
                case "set": Set(GameObject.Find(w[1]), w[2]); break;
                case "enter": case "exit": Drive(GameObject.Find(w[1]), w[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit"); break;
                // Only x is set, and it stays until the next "tilt"; y and z are always 0.
                case "tilt": Input.acceleration = new Vector3(float.Parse(w[1]), 0, 0); break;
                // Escape counts as released for one frame only, the frame run at the end of this
                // command, because Engine.Step clears keysUp after its Updates.
                case "back": Input.keysUp.Add(KeyCode.Escape); break;
                case "wait":
                    // Converts seconds to whole frames, rounding to the nearest frame, and stops
                    // as soon as a script quits.
                    for (int i = (int)Math.Round(float.Parse(w[1]) / step); i > 0 && !quit; i--) Engine.Step(step);
                    // The frames have already run, so the single step after the switch is skipped.
                    // "show", "get" and "prefs" also return early, because they only read and let
                    // no time pass.
                    return;
                case "show": Show(w[1]); return;
                case "get": Get(w[1]); return;
                case "prefs": foreach (var p in PlayerPrefs.saved) Console.WriteLine(p.Key + " = " + p.Value); return;
                default: Console.WriteLine("unknown command " + w[0] + "; commands: press, set, wait, enter, exit, tilt, back, show, get, prefs"); return;
            }
            // Each command that changes something gets one frame. A scene load it asks for, and
            // the Updates that react to it, happen before the next line is read.
            Engine.Step(step);
        }
        catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is InvalidCastException)
        {
            Console.WriteLine("can't do \"" + line + "\": " + e.Message);
        }
    }

    static Type Find(string name)
    {
        // Looks in the game's assembly first, then in the engine's. It matches on the simple name
        // only, so the first type with that name wins whatever its namespace. It returns null when
        // there is none.
        return typeof(Menu).Assembly.GetTypes().Concat(typeof(Object).Assembly.GetTypes()).FirstOrDefault(t => t.Name == name);
    }

    // A UI button: the public method of the scene's component of that type
    static void Press(string button, string argument)
    {
        // The button is written "Type.Method", e.g. "press Level_Cp.SelectLevel 3" calls
        // SelectLevel(3) on the first component of type Level_Cp found on an active object.
        string[] tm = button.Split('.');
        Type type = Find(tm[0]);
        Object k = type == null ? null : Object.FindObjectOfType(type);
        MethodInfo m = k == null || tm.Length < 2 ? null : type.GetMethod(tm[1]);
        if (m == null) { Console.WriteLine("no button " + button + " here"); return; }
        // Every parameter receives the same argument, converted to its own type. A method with no
        // parameters ignores the argument, and a missing argument becomes null for each parameter.
        Engine.Call((Component)k, m.Name, m.GetParameters().Select(p => Convert.ChangeType(argument, p.ParameterType)).ToArray());
    }

    static void Set(GameObject go, string value)
    {
        // A slider is checked before an input field. Either fires its onValueChanged handler only
        // when the value really changes.
        Slider slider = go == null ? null : go.GetComponent<Slider>();
        InputField field = go == null ? null : go.GetComponent<InputField>();
        if (slider != null) slider.value = float.Parse(value);
        else if (field != null) field.text = value;
        else Console.WriteLine("no slider or input field of that name here");
    }

    // The car drives into or out of a trigger: both sides hear of it
    static void Drive(GameObject trigger, string message)
    {
        // The car is the first active object tagged "Player". The trigger must have a Collider,
        // because that Collider is what the car is sent.
        GameObject car = GameObject.FindGameObjectWithTag("Player");
        Collider other = trigger == null ? null : trigger.GetComponent<Collider>();
        if (car == null || other == null) { Console.WriteLine("no car or no trigger of that name here"); return; }
        // The car hears first, with the trigger's Collider, and then the trigger hears, with the
        // car's Collider.
        car.SendMessage(message, other);
        trigger.SendMessage(message, car.GetComponent<Collider>());
    }

    static void Show(string name)
    {
        Material mat;
        // Materials are checked before objects, so a name used by both shows the material.
        if (Scenes.materials.TryGetValue(name, out mat))
        {
            Console.WriteLine(name + ": _DiffuseColor " + mat.GetColor("_DiffuseColor") + ", _Color " + mat.GetColor("_Color"));
            return;
        }
        // Engine.objects also holds inactive objects, so unlike GameObject.Find this can report
        // them. Prefabs are not in Engine.objects and can't be shown.
        GameObject go = Engine.objects.FirstOrDefault(g => g.name == name);
        if (go == null) { Console.WriteLine("no object " + name + " here"); return; }
        string seen = name + ": " + (go.activeInHierarchy ? "active" : "inactive") + ", position " + go.transform.position + ", rotation " + go.transform.rotation.eulerAngles;
        // Each component of a known UI or wheel type adds its value to the line; any other
        // component adds nothing.
        foreach (Component k in go.GetComponents<Component>())
            seen += k switch
            {
                Text t => ", text \"" + t.text + "\"",
                TextMesh t => ", text \"" + t.text + "\"",
                InputField f => ", text \"" + f.text + "\"",
                Slider s => ", value " + s.value,
                Image i => ", fill " + i.fillAmount,
                WheelCollider c => ", suspension " + c.suspensionDistance,
                _ => ""
            };
        Console.WriteLine(seen);
    }

    static void Get(string member)
    {
        string[] tm = member.Split('.');
        Type type = Find(tm[0]);
        // Only public static members are considered, and the first with that name is used. An
        // instance member, or a method, prints "no static".
        MemberInfo m = type == null || tm.Length < 2 ? null : type.GetMember(tm[1], BindingFlags.Public | BindingFlags.Static).FirstOrDefault();
        if (m is FieldInfo) Console.WriteLine(member + " = " + ((FieldInfo)m).GetValue(null));
        else if (m is PropertyInfo) Console.WriteLine(member + " = " + ((PropertyInfo)m).GetValue(null));
        else Console.WriteLine("no static " + member);
    }
}

public static class Program
{
    public static void Main()
    {
        // Start loads scene 0 before any input. The loop then runs one command per line until a
        // script quits or input ends.
        Game.Start();
        string line;
        while (!Game.quit && (line = Console.ReadLine()) != null) Game.Do(line);
    }
}
