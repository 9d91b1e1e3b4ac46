/*
 * Checks the level select and unlock components through the Scene helpers by comparing open level
 * lists and saved PlayerPrefs values.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class LevelTests
{
    /// <summary>
    /// xUnit creates a new instance for each test, so every test starts from empty PlayerPrefs.
    /// </summary>
    public LevelTests() => PlayerPrefs.DeleteAll();

    [Fact]
    public void LoadOpensSavedCountAndLevelKeysHoldingTheirOwnNumber()
    {
        PlayerPrefs.SetInt("LevelsUnlocked", 2);
        PlayerPrefs.SetInt("level5", 5);
        // The test expects a level key to open its level only when it holds that level's own
        // number: level5 holds 5 and opens, while level7 holds 6 and stays closed.
        PlayerPrefs.SetInt("level7", 6);
        Assert.Equal("1 2 5", Scene.OpenLevels(Scene.LoadLevelSelect()));
    }

    [Fact]
    public void FreshInstallOpensOnlyLevelOne() => Assert.Equal("1", Scene.OpenLevels(Scene.LoadLevelSelect()));

    [Fact]
    public void UnlockClickSavesTheFieldsAsTheyAreAtTheClick()
    {
        var unlock = Scene.UnlockButton(3);
        // The fields change after Start but before the click, so the saved level4 key shows that
        // the click reads their values at click time.
        unlock.level = 4;
        unlock.level_name = "level4";
        unlock.UI_Button.onClick.Invoke();
        Assert.Equal(4, PlayerPrefs.GetInt("level4", 0));
        Assert.Equal("1 2 3 4", Scene.OpenLevels(Scene.LoadLevelSelect()));
        // Clicking a lower level afterwards must leave the open list unchanged.
        Scene.UnlockButton(2).UI_Button.onClick.Invoke();
        Assert.Equal("1 2 3 4", Scene.OpenLevels(Scene.LoadLevelSelect()));
    }

    [Fact]
    public void RewardOpensOneMoreLevelAndLogsTheEvent()
    {
        PlayerPrefs.SetInt("LevelsUnlocked", 3);
        var levelSelect = Scene.LoadLevelSelect();
        var output = new StringWriter();
        // Analytics events are printed to the console, so redirecting it captures the reward
        // event.
        Console.SetOut(output);
        levelSelect.RewardComplete();
        Assert.Equal("1 2 3 4", Scene.OpenLevels(levelSelect));
        // The saved count grows by one, from 3 to 4.
        Assert.Equal(4, PlayerPrefs.GetInt("LevelsUnlocked", 1));
        Assert.Contains("ShowReward RewardGive=RewardComplete", output.ToString());
    }

    [Fact]
    public void RewardWithAllLevelsOpenSavesNothingAndLogsNoEvent()
    {
        PlayerPrefs.SetInt("LevelsUnlocked", 10);
        var levelSelect = Scene.LoadLevelSelect();
        var output = new StringWriter();
        Console.SetOut(output);
        levelSelect.RewardComplete();
        Assert.Equal(10, PlayerPrefs.GetInt("LevelsUnlocked", 1));
        Assert.Equal("", output.ToString());
    }

    [Fact]
    public void UnlockAllOpensEveryLevelAndSavesTheFullCount()
    {
        var levelSelect = Scene.LoadLevelSelect();
        levelSelect.UnlockedAllLevels();
        Assert.Equal("1 2 3 4 5 6 7 8 9 10", Scene.OpenLevels(levelSelect));
        Assert.Equal(10, PlayerPrefs.GetInt("LevelsUnlocked", 1));
        // A reward with all ten levels already open must leave the saved count at 10.
        levelSelect.RewardComplete();
        Assert.Equal(10, PlayerPrefs.GetInt("LevelsUnlocked", 1));
    }
}
