// The start: does the engine's part for the level scripts, one player's step per argument.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Builds a level select scene, then runs each argument as one player step: "unlock N" clicks a new
// unlock button for level N, "reward" and "all" call the matching level select methods, and any
// other word is printed as unknown. After every step the scene is built again from scratch and its
// open level numbers are printed, so each line shows what a fresh load sees.
var levelSelect = Scene.LoadLevelSelect();
for (int i = 0; i < args.Length; i++)
{
    switch (args[i])
    {
        // The pre-increment reads the next argument as the level number, so the loop skips that
        // argument afterwards.
        case "unlock": Scene.UnlockButton(int.Parse(args[++i])).UI_Button.onClick.Invoke(); break;
        case "reward": levelSelect.RewardComplete(); break;
        case "all": levelSelect.UnlockedAllLevels(); break;
        default: Console.WriteLine("unknown step: " + args[i]); break;
    }
    levelSelect = Scene.LoadLevelSelect();
    Console.WriteLine("open levels: " + Scene.OpenLevels(levelSelect));
}

public static class Scene
{
    // 10 locked level buttons in allLevels; Button_Level_N is the button of level N.
    public static GetUnclockLevel LoadLevelSelect()
    {
        var scene = new GameObject();
        var levelSelect = scene.AddComponent<GetUnclockLevel>();
        levelSelect.allLevels = new GameObject[10];
        for (int i = 0; i < levelSelect.allLevels.Length; i++)
        {
            levelSelect.allLevels[i] = new GameObject();
            var button = levelSelect.allLevels[i].AddComponent<Button>();
            // Level N's button goes into the public field Button_Level_N, so i = 0 fills
            // Button_Level_1; the null-conditional skips any number that has no such field.
            typeof(GetUnclockLevel).GetField("Button_Level_" + (i + 1))?.SetValue(levelSelect, button);
        }
        // Start runs only after all ten buttons exist, so it can reach every one of them.
        scene.SendMessage("Start");
        return levelSelect;
    }

    public static SetUnlockLevel UnlockButton(int level)
    {
        var gameObject = new GameObject();
        var unlock = gameObject.AddComponent<SetUnlockLevel>();
        unlock.UI_Button = gameObject.AddComponent<Button>();
        unlock.level = level;
        unlock.level_name = "level" + level;
        gameObject.SendMessage("Start");
        return unlock;
    }

    /// <summary>
    /// Level n sits at index n - 1, so the list runs from 1 to 10; if no button is interactable the
    /// result is an empty string.
    /// </summary>
    public static string OpenLevels(GetUnclockLevel levelSelect) =>
        string.Join(" ", Enumerable.Range(1, levelSelect.allLevels.Length).Where(n => levelSelect.allLevels[n - 1].GetComponent<Button>().interactable));
}
