/*
 * Each test class inherits from Play, whose constructor resets the saves, the time scale, the
 * sound pause, the random seed and the static flags and input values before starting the game
 * again. The helpers then issue commands and look up objects in scene order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EVP;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game anew in the menu and plays it through the example's scenes and
/// commands. The engine stand-in is static, so what a new start of the game has empty is emptied.
/// </summary>
public abstract class Play
{
    protected readonly StringWriter output = new StringWriter();

    protected Play()
    {
        // Console output goes into this writer, so tests can read lines such as OpenURL.
        Console.SetOut(output);
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        AudioListener.pause = false;
        // A fixed seed makes every random pick repeat from run to run.
        UnityEngine.Random.InitState(1);
        Menu.free = Yardimci.Checkpoint = Yardimci.Parking = Yardimci.Carrier = false;
        steer.wheelAngle = 0;
        ok_kontrol.sol_deger2 = ok_kontrol.sag_deger2 = false;
        VehicleStandardInput.gaz = VehicleStandardInput.fren = VehicleStandardInput.elFreni = 0;
        Game.Start();
    }

    protected static void Do(params string[] commands) { foreach (string c in commands) Game.Do(c); }
    protected static GameObject Obj(string name) { return Engine.objects.FirstOrDefault(g => g.name == name); }
    /// <summary>
    /// Throws if no object has that name, because Obj returns null then.
    /// </summary>
    protected static bool Active(string name) { return Obj(name).activeInHierarchy; }
    protected static string Scene() { return SceneManager.GetActiveScene().name; }
    protected static float X(string name) { return Obj(name).transform.localPosition.x; }
    /// <summary>
    /// The bytes are scaled to 0..1 through the Color32 conversion, so C(255, 0, 0, 255) is opaque
    /// red.
    /// </summary>
    protected static Color C(byte r, byte g, byte b, byte a) { return new Color32(r, g, b, a); }
    protected static Color Paint(string material, string property) { return Scenes.materials[material].GetColor(property); }

    protected static IEnumerable<string> ActiveNames(string prefix)
    {
        return Engine.objects.Where(g => g.name.StartsWith(prefix) && g.activeInHierarchy).Select(g => g.name);
    }

    protected static IEnumerable<float> Wheels()
    {
        // Wheels are read from wheel_0 to wheel_3; the tests expect the front setting on the first
        // two.
        return Enumerable.Range(0, 4).Select(i => Obj("wheel_" + i).GetComponent<WheelCollider>().suspensionDistance);
    }
}
