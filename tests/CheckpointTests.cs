/*
 * Plays checkpoint rounds from the menu through the level select and checks the round's rules.
 * Touching every point finishes the round and saves the level. An emptied time bar ends the round
 * with nothing saved. Pause freezes the bar, and the end menu moves between levels.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CheckpointTests : Play
{
    /// <summary>
    /// The fill of the time image is read as the share of round time still left.
    /// </summary>
    static float Bar() { return Obj("time").GetComponent<Image>().fillAmount; }

    void StartLevel(int level) { Do("press Menu.Checkpoint", "press Level_Cp.SelectLevel " + level); }

    [Fact]
    public void PassingEveryPointFinishesTheRoundAndSavesTheLevel()
    {
        StartLevel(0);
        Assert.Equal(2, Checkpoint.cp_total);
        // Entering the same point twice counts once, so cp_point stays at 1.
        Do("enter point_0", "enter point_0");
        Assert.Equal(1, Checkpoint.cp_point);
        Assert.False(Active("finished"));
        // Leaving point_0 adds nothing; entering point_1, the second distinct point, reaches level
        // 0's cp_total of 2 and finishes.
        Do("exit point_0", "enter point_1");
        Assert.True(Active("finished"));
        Assert.Equal(1, PlayerPrefs.GetInt("cp_0"));
        Assert.Equal("Collected 2", Obj("collected").GetComponent<Text>().text);
        Assert.False(Active("Control"));
    }

    [Fact]
    public void AnEmptyBarEndsTheRoundWithNothingSaved()
    {
        StartLevel(0);
        // The bar is not empty after 89 seconds but is empty by 91, and a point touched after that
        // no longer finishes the round.
        Do("enter point_0", "wait 89");
        Assert.False(Active("timeUp"));
        Do("wait 2");
        Assert.True(Active("timeUp"));
        Assert.False(Active("Control"));
        Do("enter point_1");
        Assert.False(Active("finished"));
        Assert.DoesNotContain(PlayerPrefs.saved.Keys, k => k.StartsWith("cp_"));
    }

    [Fact]
    public void PauseStopsTheTimerAndContinueRestartsIt()
    {
        StartLevel(0);
        Do("press button_ic.Pause");
        float bar = Bar();
        Do("wait 5");
        Assert.Equal(bar, Bar());
        // After Continue the bar drains again, so nine seconds take about a tenth of the full bar,
        // compared to three decimals.
        Do("press button_ic.Continue", "wait 9");
        Assert.Equal(bar - 9.02f / 90, Bar(), 3);
    }

    [Fact]
    public void NextLevelLevelSelectAndTheLastLevel()
    {
        StartLevel(0);
        Do("press checkpoint_menu.NextLevel");
        Assert.NotNull(Obj("cp_level_1(Clone)"));
        Assert.Equal(3, Checkpoint.cp_total);
        Do("press checkpoint_menu.LevelSelect");
        Assert.Equal("Checkpoint", Scene());
        // Level 39 has no next level, so NextLevel goes back to the menu.
        Do("press Level_Cp.SelectLevel 39", "press checkpoint_menu.NextLevel");
        Assert.Equal("Menu", Scene());
    }
}
