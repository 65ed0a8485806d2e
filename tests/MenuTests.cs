/*
 * Drives the main menu: the sliding panels, the outside links, quitting, the garage choices, the
 * settings and the mode buttons. The garage and settings tests check both the change shown at once
 * and the saved value. A reload of the menu is checked to restore the car's look from the saves.
 * The last test opens a scene that erases all saves.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void PanelsSlideInAndBack()
    {
        Do("press Menu.Play", "wait 1");
        // One second after Play, the main panel has slid out to -1000 and the modes panel has slid
        // in to 0.
        Assert.Equal((-1000f, 0f), (X("ana_menu"), X("modes")));
        Do("press Menu.Modes_back", "wait 1");
        Assert.Equal((0f, 1000f), (X("ana_menu"), X("modes")));
    }

    [Fact]
    public void LinksOpenTheirPages()
    {
        Do("press Menu.Facebook", "press Menu.youtube", "press Menu.More");
        // Opening a link writes an OpenURL line to the console, which Play redirects into output.
        Assert.Contains("OpenURL https://www.facebook.com/", output.ToString());
        Assert.Contains("OpenURL https://www.youtube.com/", output.ToString());
        Assert.Contains("OpenURL https://play.google.com/", output.ToString());
    }

    [Fact]
    public void QuitAndBackWithNoAdEndTheGame()
    {
        // With no ad to show, the back key quits right away.
        Do("back");
        Assert.True(Game.quit);
        Game.Start();
        Do("press Menu.Quit");
        Assert.True(Game.quit);
    }

    [Fact]
    public void GarageChoicesShowAndAreSavedAtOnce()
    {
        // slid_left sets the front suspension and slid_right the rear one, so wheels 0 and 1 take
        // 0.3 and wheels 2 and 3 take 0.1.
        Do("press Menu.R_2", "press Menu.Cam_5", "press Menu.S_3", "set slid_left 0.3", "set slid_right 0.1", "set plakaField 34 XY 99");
        // Colour 2 paints both body materials the same.
        Assert.Equal(C(255, 0, 0, 255), Paint("govde", "_DiffuseColor"));
        Assert.Equal(C(255, 0, 0, 255), Paint("govde2", "_DiffuseColor"));
        Assert.Equal(C(90, 75, 255, 60), Paint("cam", "_Color"));
        Assert.Equal(new[] { "spoyler_3" }, ActiveNames("spoyler_"));
        Assert.Equal(new[] { 0.3f, 0.3f, 0.1f, 0.1f }, Wheels());
        Assert.Equal("34 XY 99", Obj("plaka").GetComponent<TextMesh>().text);
        // Every choice is already saved while the garage is still open, before any mode is
        // started.
        Assert.Equal((2, 5, 3, 0.3f, 0.1f, "34 XY 99"), (PlayerPrefs.GetInt("renk"), PlayerPrefs.GetInt("renkCam"), PlayerPrefs.GetInt("spoyler"),
            PlayerPrefs.GetFloat("sus_on"), PlayerPrefs.GetFloat("sus_arka"), PlayerPrefs.GetString("plaka")));
    }

    [Fact]
    public void SettingsSaveSteeringAndSoundForTheGame()
    {
        Do("press Menu.Tilt", "set sound 0.8", "wait 1");
        // The Tilt choice slides the selection box to x 300 over about a second.
        Assert.Equal(300, X("kutu_"));
        Assert.Equal((3, 0.8f), (PlayerPrefs.GetInt("control"), PlayerPrefs.GetFloat("sound")));
        Do("press Menu.Free");
        Assert.Equal(0.8f, AudioListener.volume);
        Assert.True(Active("tilt"));
    }

    [Fact]
    public void MenuStartRestoresTheSavedChoices()
    {
        PlayerPrefs.SetInt("renk", 4);
        PlayerPrefs.SetInt("renkCam", 3);
        PlayerPrefs.SetInt("jant", 1);
        PlayerPrefs.SetInt("spoyler", 2);
        PlayerPrefs.SetFloat("sus_on", 0.2f);
        PlayerPrefs.SetFloat("sus_arka", 0.25f);
        PlayerPrefs.SetFloat("sound", 0.3f);
        PlayerPrefs.SetString("plaka", "06 AB 1");
        PlayerPrefs.SetInt("control", 1);
        Level_Cp.selectedLeveL_cp = 5;
        // Reloads the menu scene, and the extra 0.1 second lets the selection box finish sliding.
        Do("press OpenLevel.openScene Menu", "wait 1.1");
        Assert.Equal(C(0, 120, 200, 255), Paint("govde", "_DiffuseColor"));
        Assert.Equal(C(255, 255, 130, 50), Paint("cam", "_Color"));
        Assert.Equal(new[] { "jant_1_0", "jant_1_1" }, ActiveNames("jant_"));
        Assert.Equal(new[] { "spoyler_2" }, ActiveNames("spoyler_"));
        Assert.Equal(new[] { 0.2f, 0.2f, 0.25f, 0.25f }, Wheels());
        Assert.Equal(0.3f, Obj("sound").GetComponent<Slider>().value);
        Assert.Equal("06 AB 1", Obj("plaka").GetComponent<TextMesh>().text);
        // Control scheme 1 puts the box at -100.
        Assert.Equal(-100, X("kutu_"));
        // The menu start resets the chosen checkpoint level to -1.
        Assert.Equal(-1, Level_Cp.selectedLeveL_cp);
    }

    [Fact]
    public void ModeButtonsOpenTheirLevelSelectsAndALevelLeavesFreeMode()
    {
        foreach (var (button, scene) in new[] { ("Checkpoint", "Checkpoint"), ("Parking", "Parking"), ("Career", "Career"), ("Free", "Game") })
        {
            Game.Start();
            Do("press Menu." + button);
            Assert.Equal(scene, Scene());
        }
        // Free mode was entered last, so a parking level loaded afterwards must show no time
        // pickup.
        Do("press button_ic.Ana_Menu", "press Menu.Parking", "press Level_Park.SelectLevel 1");
        Assert.NotNull(Obj("park_level_1(Clone)"));
        Assert.Null(Obj("addTime(Clone)"));
    }

    [Fact]
    public void OpenLevelLoadsTheClearSceneWhichErasesTheSaves()
    {
        Do("press Menu.R_3", "press OpenLevel.openScene Clear");
        Assert.Equal("Clear", Scene());
        Assert.Empty(PlayerPrefs.saved);
        // An unknown scene name leaves the current scene loaded.
        Do("press OpenLevel.openScene Nowhere");
        Assert.Equal("Clear", Scene());
    }
}
