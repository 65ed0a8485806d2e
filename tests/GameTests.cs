/*
 * Starts each game mode from the menu and checks what the game scene builds: the active managers,
 * the cloned level and map, the free-mode start spot, the saved car look, the control scheme
 * shown, and how the buttons reach the vehicle input and steering values. Later tests cover pause,
 * signs, obstacles, red lights and the time pickup. Most tests rely on the constructor of Play for
 * a fresh start, and loops call Game.Start again before each case.
 */
using System.Collections.Generic;
using System.Linq;
using EVP;
using UnityEngine;
using Xunit;

public class GameTests : Play
{
    /// <summary>
    /// Names are joined with spaces in scene order, so the expected strings fix both which managers
    /// are on and their order.
    /// </summary>
    static string ManagersOn() { return string.Join(" ", ActiveNames("gameManager_").Concat(ActiveNames("spawner"))); }

    void Mode(string commands, string on, string clones)
    {
        // Restarts the game before each mode, so clones and managers from the previous case cannot
        // leak into the next check.
        Game.Start();
        Do(commands.Split(','));
        Assert.Equal(on, ManagersOn());
        Assert.Equal(clones, string.Join(" ", Engine.objects.Where(g => g.name.EndsWith("(Clone)")).Select(g => g.name)));
    }

    [Fact]
    public void EachModeLoadsItsLevelOnTheMapOfItsParityAndLeavesItsManagersOn()
    {
        // The map follows the level's parity: level 0 loads map_1 and level 1 loads map_0, in
        // checkpoint and career alike, while parking brings its own map_park and no spawner.
        Mode("press Menu.Checkpoint,press Level_Cp.SelectLevel 0", "gameManager_cp spawner", "cp_level_0(Clone) cp_icon(Clone) map_1(Clone)");
        Mode("press Menu.Checkpoint,press Level_Cp.SelectLevel 1", "gameManager_cp spawner", "cp_level_1(Clone) cp_icon(Clone) map_0(Clone)");
        Mode("press Menu.Parking,press Level_Park.SelectLevel 1", "gameManager_park", "map_park(Clone) park_level_1(Clone)");
        Mode("press Menu.Career,press Level_Career.SelectLevel 0", "gameManager_career spawner", "career_level_0(Clone) map_1(Clone)");
        Mode("press Menu.Career,press Level_Career.SelectLevel 1", "gameManager_career spawner", "career_level_1(Clone) map_0(Clone)");
        Game.Start();
        Do("press Menu.Free");
        Assert.Equal("gameManager_free spawner", ManagersOn());
        Assert.NotNull(Obj("addTime(Clone)"));
    }

    [Fact]
    public void FreeModeStartsTheCarOnOneOfItsMapsSpots()
    {
        var seen = new SortedSet<string>();
        // Random is seeded only once, in the constructor of Play, so each of the sixty starts
        // draws new values, yet every run draws the same ones. Sixty starts are expected to reach
        // all seven spots.
        for (int i = 0; i < 60; i++)
        {
            Game.Start();
            Do("press Menu.Free");
            Transform car = Obj("car").transform;
            seen.Add((Obj("map_0(Clone)") != null ? "map_0 " : "map_1 ") + car.position + " " + car.rotation.eulerAngles.y);
        }
        // Three spots are expected on map_0 and four on map_1, each as a map, a position and a y
        // angle.
        Assert.Equal(new SortedSet<string> {
            "map_0 (-105.00, 0.00, 215.00) 180", "map_0 (66.00, 0.00, 120.00) 0", "map_0 (141.00, 0.00, 119.00) 45",
            "map_1 (216.00, 0.00, 120.00) 0", "map_1 (65.00, 0.00, 141.00) -90", "map_1 (45.00, 0.00, 194.00) 90", "map_1 (60.00, 0.00, 141.00) -90" }, seen);
    }

    [Fact]
    public void TheCarInGameWearsTheSavedLook()
    {
        PlayerPrefs.SetInt("renk", 6);
        PlayerPrefs.SetInt("renkCam", 1);
        PlayerPrefs.SetInt("spoyler", 4);
        PlayerPrefs.SetFloat("sus_on", 0.1f);
        PlayerPrefs.SetFloat("sus_arka", 0.3f);
        PlayerPrefs.SetString("plaka", "35 K 7");
        Do("press Menu.Free");
        Assert.Equal(C(0, 160, 140, 255), Paint("govde2", "_DiffuseColor"));
        Assert.Equal(C(100, 100, 100, 80), Paint("cam", "_Color"));
        Assert.Equal(new[] { "spoyler_4" }, ActiveNames("spoyler_"));
        Assert.Equal(new[] { 0.1f, 0.1f, 0.3f, 0.3f }, Wheels());
        Assert.Equal("35 K 7", Obj("plaka").GetComponent<TextMesh>().text);
    }

    [Fact]
    public void TheSavedSchemeChoosesTheControlsShown()
    {
        // Schemes 0 to 3 each show their own control, and the out-of-range 7 falls back to the
        // same control as 0.
        foreach (var (scheme, shown) in new[] { (0, "steer_left"), (1, "steer_right"), (2, "ok"), (3, "tilt"), (7, "steer_left") })
        {
            Game.Start();
            PlayerPrefs.SetInt("control", scheme);
            Do("press Menu.Free");
            Assert.Equal(shown, string.Join(" ", new[] { "steer_left", "steer_right", "ok", "tilt" }.Where(Active)));
        }
    }

    [Fact]
    public void PedalsAndGearFeedTheVehicleInput()
    {
        Do("press Menu.Free", "press button_ic.Gaz");
        // Before any gear button, Gaz drives gaz to 1 and leaves fren at 0.
        Assert.Equal((1f, 0f), (VehicleStandardInput.gaz, VehicleStandardInput.fren));
        Do("press button_ic.Gaz_Cek", "press button_ic.Vites_D", "press button_ic.Gaz");
        // After Vites_D the same pedal feeds fren instead of gaz, and the vites_r marker is shown.
        Assert.Equal((0f, 1f), (VehicleStandardInput.gaz, VehicleStandardInput.fren));
        Assert.Equal((false, true), (Active("vites_d"), Active("vites_r")));
        Do("press button_ic.Gaz_Cek", "press button_ic.Vites_R", "press button_ic.Gaz");
        Assert.Equal((1f, 0f), (VehicleStandardInput.gaz, VehicleStandardInput.fren));
        Do("press button_ic.Fren", "press button_ic.El_Fren");
        // The brake and handbrake buttons each set their input to 1, and the handbrake also lights
        // the stop marker.
        Assert.Equal((1f, 1f, true), (VehicleStandardInput.brake, VehicleStandardInput.elFreni, Active("stop")));
        Do("press button_ic.Fren_Cek", "press button_ic.El_Fren_Cek");
        Assert.Equal((0f, 0f, false), (VehicleStandardInput.brake, VehicleStandardInput.elFreni, Active("stop")));
    }

    [Fact]
    public void ArrowButtonsRampTheWheelToItsStopAndBack()
    {
        PlayerPrefs.SetInt("control", 2);
        Do("press Menu.Free", "press button_ic.Sol");
        // The first frame of a held arrow already turns the wheel by 18.
        Assert.Equal(18, steer.wheelAngle, 3);
        Do("wait 1");
        // One second later the wheel has reached its stop of 500.
        Assert.Equal(500, steer.wheelAngle);
        Do("press button_ic.Sol_Cek", "wait 1");
        // Releasing the arrow brings the angle back to 0 within a second and clears the held flag.
        Assert.Equal((0f, false), (steer.wheelAngle, ok_kontrol.sol_deger2));
        Do("press button_ic.Sag", "wait 1");
        Assert.Equal(-500, steer.wheelAngle);
        Do("press button_ic.Sag_Cek", "wait 1");
        Assert.Equal((0f, false), (steer.wheelAngle, ok_kontrol.sag_deger2));
    }

    [Fact]
    public void TiltSteersByTheAccelerometer()
    {
        PlayerPrefs.SetInt("control", 3);
        Do("press Menu.Free", "tilt 0.5");
        // A tilt of 0.5 gives -250, which is half of the 500 stop, with the sign opposite to the
        // tilt.
        Assert.Equal(-250, steer.wheelAngle);
    }

    [Fact]
    public void PauseStopsAndContinueResumesAndItsButtonsLeave()
    {
        Do("press Menu.Free", "press button_ic.Pause");
        // Pause stops time and sound and swaps the control panel for the pause panel.
        Assert.Equal((true, false, 0f, true), (Active("pauseObje"), Active("control"), Time.timeScale, AudioListener.pause));
        Do("press button_ic.Continue");
        Assert.Equal((false, true, 1f, false), (Active("pauseObje"), Active("control"), Time.timeScale, AudioListener.pause));
        Do("press button_ic.TogglePause");
        Assert.Equal(0, Time.timeScale);
        // Each exit from pause must restore timeScale to 1 and unpause the sound; otherwise the
        // next scene would start frozen.
        foreach (var (button, scene) in new[] { ("Restart_Pause", "Game"), ("Garaj_Pause", "Checkpoint"), ("Ana_Menu_Pause", "Menu") })
        {
            Game.Start();
            Do("press Menu.Free", "press button_ic.Pause", "press button_ic." + button);
            Assert.Equal((scene, 1f, false), (Scene(), Time.timeScale, AudioListener.pause));
        }
    }

    [Fact]
    public void SignsLightTheirArrowWhileInsideAndFireOnce()
    {
        Do("press Menu.Career", "press Level_Career.SelectLevel 0");
        foreach (string sign in new[] { "sag", "sol", "ileri", "sign" })
        {
            Do("enter yon_" + sign);
            Assert.True(Active("arrow_" + sign));
            Do("exit yon_" + sign);
            Assert.False(Active("arrow_" + sign));
            // After the exit the sign object is gone, so it cannot fire a second time.
            Assert.Null(Obj("yon_" + sign));
        }
    }

    [Fact]
    public void AnObstacleFailsTheParkAndARedLightIsCaught()
    {
        Do("press Menu.Parking", "press Level_Park.SelectLevel 0", "enter engel");
        Assert.True(mission_failed.m_failed);
        Do("press button_ic.Restart");
        Assert.False(mission_failed.m_failed);
        Do("press button_ic.Ana_Menu", "press Menu.Career", "press Level_Career.SelectLevel 1", "enter t_light_red");
        Assert.True(t_light_red.kirmizi);
    }

    [Fact]
    public void TheTimePickupSpinsAndBobs()
    {
        Do("press Menu.Free", "wait 1.25");
        // After 1.25 seconds the pickup has turned to about 45 degrees and its lower part sits
        // near -0.6, checked with ranges.
        Assert.InRange(Obj("addTime(Clone)").transform.rotation.eulerAngles.y, 35, 55);
        Assert.InRange(Obj("addTime_alt").transform.localPosition.y, -0.65f, -0.55f);
    }
}
