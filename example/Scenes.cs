// The scenes of the build, laid out in code as their scene files would lay them: objects,
// components and the fields the jobs use. Art is a plain placeholder object.
using System;
using System.Collections.Generic;
using System.Linq;
using EVP;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// The index in this array is the build index: 0 opens "Menu", 4 opens "Game" (the scene the
    /// level selects load), and 5 opens "Clear".
    /// </summary>
    public static readonly string[] names = { "Menu", "Checkpoint", "Parking", "Career", "Game", "Clear" };

    // Material assets, shared by the garage car and the car in game
    public static readonly Dictionary<string, Material> materials = new[] { "govde", "govde2", "cam" }.ToDictionary(n => n, n => new Material { name = n });

    /// <summary>
    /// Engine.Load calls this with live off, so no Awake or OnEnable runs until the whole scene is
    /// built and every field below is wired.
    /// </summary>
    public static void Build(string scene)
    {
        switch (scene)
        {
            case "Menu": Menu(); break;
            case "Checkpoint": Obj("Level_Cp").AddComponent<Level_Cp>(); break;
            case "Parking": Obj("Level_Park").AddComponent<Level_Park>(); break;
            case "Career": Obj("Level_Career").AddComponent<Level_Career>(); break;
            case "Game": Game(); break;
            case "Clear": Obj("clear_player").AddComponent<clear_player>(); Obj("OpenLevel").AddComponent<OpenLevel>(); break;
        }
    }

    /// <summary>
    /// Every object gets a RectTransform. x and y are local to the parent, because the parent is
    /// set first and localPosition after it.
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, bool active = true, string tag = "Untagged")
    {
        var go = new GameObject(name, typeof(RectTransform)) { tag = tag };
        go.transform.parent = parent == null ? null : parent.transform;
        go.transform.localPosition = new Vector3(x, y, 0);
        // Deactivating here wakes nothing because the engine isn't live yet. An object built
        // inactive gets Awake only when a script later activates it.
        go.SetActive(active);
        return go;
    }

    static T Add<T>(string name, GameObject parent = null) where T : Component { return Obj(name, parent).AddComponent<T>(); }
    /// <summary>
    /// A fixed spot in the scene: a root object whose position is x, y.
    /// </summary>
    static RectTransform Spot(string name, float x, float y) { return (RectTransform)Obj(name, null, x, y).transform; }

    // A trigger the car can drive into: a Collider and, where given, its script
    static GameObject Trigger(string name, GameObject parent, Type script = null, string tag = "Untagged")
    {
        GameObject go = Obj(name, parent, tag: tag);
        go.AddComponent<Collider>();
        if (script != null) go.AddComponent(script);
        return go;
    }

    // The car's model, wired into the garage's Menu or the game's Modifiye: five rim sets (all on
    // as modelled), five spoilers (off), the body and glass materials, four wheels and the plate
    static void Car(GameObject car, MonoBehaviour owner, string wheels, string plate)
    {
        // Fields are found by name through reflection, so the owner must declare public fields j_0
        // to j_4, spoyler, mat, mat2, mat3, and the given wheels and plate fields. GetField gives
        // null for a missing field, and SetValue then throws.
        Type t = owner.GetType();
        for (int i = 0; i < 5; i++)
            t.GetField("j_" + i).SetValue(owner, Enumerable.Range(0, 1 + i % 2).Select(k => Obj("jant_" + i + "_" + k, car)).ToArray());
        t.GetField("spoyler").SetValue(owner, Enumerable.Range(0, 5).Select(i => Obj("spoyler_" + i, car, active: false)).ToArray());
        t.GetField("mat").SetValue(owner, materials["govde"]);
        t.GetField("mat2").SetValue(owner, materials["govde2"]);
        t.GetField("mat3").SetValue(owner, materials["cam"]);
        // The four wheels are WheelCollider components, so "show" reports their suspension
        // distance.
        t.GetField(wheels).SetValue(owner, Enumerable.Range(0, 4).Select(i => Add<WheelCollider>("wheel_" + i, car)).ToArray());
        t.GetField(plate).SetValue(owner, Add<TextMesh>("plaka", car));
    }

    /// <summary>
    /// The handler is bound after the slider is made. A slider starts at 0 and calls it only when a
    /// later value differs.
    /// </summary>
    static Slider Slider(string name, Action handler)
    {
        Slider s = Add<Slider>(name);
        s.onValueChanged = handler;
        return s;
    }

    static void Menu()
    {
        var m = Add<Menu>("Menu");
        m.ana_menu = Obj("ana_menu");
        // modes, garage and settings sit at x 1000, ana_menu and loading at 0. These match the
        // three konum spots at -1000, 0 and 1000.
        m.modes = Obj("modes", null, 1000);
        m.garage = Obj("garage", null, 1000);
        m.settings = Obj("settings", null, 1000);
        m.loading = Obj("loading", active: false);
        m.konum = new[] { Spot("konum_0", -1000, 0), Spot("konum_1", 0, 0), Spot("konum_2", 1000, 0) };
        // Four box spots in a row at y -200, 200 apart. kutu_ starts at the first one, x -300.
        m.kutu = new[] { Spot("kutu_0", -300, -200), Spot("kutu_1", -100, -200), Spot("kutu_2", 100, -200), Spot("kutu_3", 300, -200) };
        m.kutu_ = Obj("kutu_", null, -300, -200);
        Car(Obj("car"), m, "wheelCol", "plakaText");
        // The six panel fields are also set by reflection, so Menu must declare each name as a
        // public field. Each panel starts at x 1000.
        foreach (string panel in new[] { "Jant_btn", "Renk_btn", "Spoyler_btn", "Cam_btn", "Suspansiyon_btn", "Plaka_btn" })
            typeof(Menu).GetField(panel).SetValue(m, Obj(panel, null, 1000));
        m.slid_left = Slider("slid_left", m.Slider_Left);
        m.slid_right = Slider("slid_right", m.Slider_Right);
        m.sound = Slider("sound", m.Slider_sound);
        m.plakaField = Add<InputField>("plakaField");
        // The input field's text starts empty. Its handler runs only when a "set" gives it
        // different text.
        m.plakaField.onValueChanged = m.PlakaField;
        Obj("StartApp").AddComponent<StartAppBackPlugin>();
        Obj("OpenLevel").AddComponent<OpenLevel>();
    }

    static void Game()
    {
        var level = Add<level_secimi>("level_secimi");
        // The "Player" tag is what GameObject.FindGameObjectWithTag uses in Game.Drive. The
        // Collider is what triggers receive from the car.
        GameObject car = Obj("car", tag: "Player");
        car.AddComponent<Collider>();
        car.AddComponent<mission_failed>();
        // In the game the car's wheels and plate go to Modifiye's fields "wc" and "plaka", instead
        // of Menu's "wheelCol" and "plakaText".
        Car(car, car.AddComponent<Modifiye>(), "wc", "plaka");
        level.car = car;
        // Engine.Prefab takes the object and its children out of Engine.objects. They run no
        // scripts and can't be found until Instantiate copies them into the scene.
        level.map_0 = Engine.Prefab(Obj("map_0"));
        level.map_1 = Engine.Prefab(Obj("map_1"));
        level.map_park = Engine.Prefab(Obj("map_park"));
        level.cp_icon = Engine.Prefab(Obj("cp_icon"));
        GameObject addTime = Obj("addTime");
        // Rotate.alt points at a child of the prefab. Instantiate remaps it, so each copy's Rotate
        // holds that copy's own child.
        addTime.AddComponent<Rotate>().alt = Obj("addTime_alt", addTime);
        level.addTime = Engine.Prefab(addTime);
        // spawner and gameManager_free start inactive; the other managers start active.
        level.spawner = Obj("spawner", active: false);
        level.gameManager_park = Obj("gameManager_park");
        level.gameManager_career = Obj("gameManager_career");
        level.gameManager_free = Obj("gameManager_free", active: false);
        level.gameManager_cp = Obj("gameManager_cp");
        var round = level.gameManager_cp.AddComponent<checkpoint_menu>();
        round.timeUp = Obj("timeUp", level.gameManager_cp, active: false);
        round.finished = Obj("finished", level.gameManager_cp, active: false);
        round.time = Add<Image>("time", level.gameManager_cp);
        // collected is a child of finished, so it stays inactive in the hierarchy until finished
        // is activated.
        round.collected = Add<Text>("collected", round.finished);

        // There are 40 checkpoint levels. Level i has 2 + i % 3 point triggers, e.g. level 5 has
        // 4, and Checkpoint.Awake counts them as cp_total when a copy wakes.
        level.lvl_checkpoint = new GameObject[40];
        for (int i = 0; i < level.lvl_checkpoint.Length; i++)
        {
            GameObject cp = Obj("cp_level_" + i);
            cp.AddComponent<Checkpoint>();
            for (int k = 0; k < 2 + i % 3; k++) Trigger("point_" + k, cp, typeof(point));
            level.lvl_checkpoint[i] = Engine.Prefab(cp);
        }
        // The same loop fills two parking levels and two career levels.
        level.lvl_park = new GameObject[2];
        level.lvl_career = new GameObject[2];
        for (int i = 0; i < level.lvl_park.Length; i++)
        {
            GameObject park = Obj("park_level_" + i);
            // The parking obstacle has no script. Only its "fail" tag sets it apart.
            Trigger("engel", park, tag: "fail");
            level.lvl_park[i] = Engine.Prefab(park);
            GameObject career = Obj("career_level_" + i);
            // Each career level gets five triggers, each named after and carrying its sign or
            // light script.
            foreach (Type sign in new[] { typeof(yon_sag), typeof(yon_sol), typeof(yon_ileri), typeof(yon_sign), typeof(t_light_red) })
                Trigger(sign.Name, career, sign);
            level.lvl_career[i] = Engine.Prefab(career);
        }

        GameObject control = Obj("Control");
        control.AddComponent<VehicleStandardInput>();
        var ui = control.AddComponent<button_ic>();
        ui.control = Obj("control", control);
        ui.steer_left = Obj("steer_left", ui.control);
        ui.steer_right = Obj("steer_right", ui.control);
        ui.ok = Obj("ok", ui.control);
        ui.ok.AddComponent<ok_kontrol>();
        ui.tilt = Obj("tilt", ui.control);
        ui.tilt.AddComponent<tilt>();
        ui.stop = Obj("stop", ui.control, active: false);
        // The gear objects are stored in no field, so they can only be found by their tags
        // "vitesd" and "vitesr".
        Obj("vites_d", ui.control, tag: "vitesd");
        Obj("vites_r", ui.control, tag: "vitesr");
        ui.pauseObje = Obj("pauseObje", control, active: false);

        // The four arrows are children of OkManager's object and active at start.
        var arrows = Add<OkManager>("OkManager");
        arrows.sag = Obj("arrow_sag", arrows.gameObject);
        arrows.sol = Obj("arrow_sol", arrows.gameObject);
        arrows.ileri = Obj("arrow_ileri", arrows.gameObject);
        arrows.yon_sign = Obj("arrow_sign", arrows.gameObject);
    }
}
