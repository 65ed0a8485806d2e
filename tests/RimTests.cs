/*
 * Checks the rim choice in the garage, where only the newest rim stays shown and saved, and in
 * game, where both objects of the saved rim appear.
 */
using UnityEngine;
using Xunit;

public class RimTests : Play
{
    [Fact]
    public void PickingARimInTheGarageTakesTheOldOneOff()
    {
        Do("press Menu.J_0", "press Menu.J_2");
        Assert.Equal(new[] { "jant_2_0" }, ActiveNames("jant_"));
        Assert.Equal(2, PlayerPrefs.GetInt("jant"));
    }

    [Fact]
    public void TheCarInGameWearsOnlyTheSavedRim()
    {
        PlayerPrefs.SetInt("jant", 3);
        Do("press Menu.Free");
        Assert.Equal(new[] { "jant_3_0", "jant_3_1" }, ActiveNames("jant_"));
    }
}
