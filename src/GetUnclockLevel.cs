/*
 * Turns saved progress into clickable level buttons. Start reads the stored "LevelsUnlocked" count
 * and enables that many entries of allLevels from the front. It then enables each of the nine
 * named buttons whose own key holds its level number. RewardComplete raises the stored count by
 * one and reapplies it, and UnlockedAllLevels sets the count to the array length. Both write
 * PlayerPrefs, and the LevelsUnlocked field mirrors the stored count.
 */
using UnityEngine;
using UnityEngine.UI;
using Firebase.Analytics;

public class GetUnclockLevel : MonoBehaviour {
    public Button Button_Level_2;
    public Button Button_Level_3;
    public Button Button_Level_4;
    public Button Button_Level_5;
    public Button Button_Level_6;
    public Button Button_Level_7;
    public Button Button_Level_8;
    public Button Button_Level_9;
    public Button Button_Level_10;

    private int level2;
    private int level3;
    private int level4;
    private int level5;
    private int level6;
    private int level7;
    private int level8;
    private int level9;
    private int level10;

    private string level_name2 = "level2";
    private string level_name3 = "level3";
    private string level_name4 = "level4";
    private string level_name5 = "level5";
    private string level_name6 = "level6";
    private string level_name7 = "level7";
    private string level_name8 = "level8";
    private string level_name9 = "level9";
    private string level_name10 = "level10";

    /// <summary>
    /// Index i is the button for level i+1. Every entry must carry a Button, since GetComponent's
    /// result is used unchecked.
    /// </summary>
    public GameObject[] allLevels;

    public int LevelsUnlocked;
    public void UnlockedAllLevels()
    {
        // Saving the full array length, in the field too, makes the guard in RewardComplete stop any further rewards.
        LevelsUnlocked = allLevels.Length;
        PlayerPrefs.SetInt("LevelsUnlocked", LevelsUnlocked);

        for (int i = 0; i < allLevels.Length; i++)
        {
            allLevels[i].GetComponent<Button>().interactable = true;
        }
    }
    // Start is called before the first frame update
    void Start()
    {
        // A first run has no key, so the default 1 enables only index 0. A stored 3 enables
        // indices 0, 1 and 2.
        LevelsUnlocked = PlayerPrefs.GetInt("LevelsUnlocked", 1);
        for (int i = 0; i < LevelsUnlocked; i++)
        {
            allLevels[i].GetComponent<Button>().interactable = true;
        }

        // The fallback is the field's current value, 0 here, so a missing key leaves that button
        // as it was.
        level2 = PlayerPrefs.GetInt(level_name2, level2);
        level3 = PlayerPrefs.GetInt(level_name3, level3);
        level4 = PlayerPrefs.GetInt(level_name4, level4);
        level5 = PlayerPrefs.GetInt(level_name5, level5);
        level6 = PlayerPrefs.GetInt(level_name6, level6);
        level7 = PlayerPrefs.GetInt(level_name7, level7);
        level8 = PlayerPrefs.GetInt(level_name8, level8);
        level9 = PlayerPrefs.GetInt(level_name9, level9);
        level10 = PlayerPrefs.GetInt(level_name10, level10);
        // Only an exact match counts: "level4" must hold 4 to enable Button_Level_4.
        if (level2 == 2)
        {
            Button_Level_2.interactable = true;
        }
        if (level3 == 3)
        {
            Button_Level_3.interactable = true;
        }
        if (level4 == 4)
        {
            Button_Level_4.interactable = true;
        }
        if (level5 == 5)
        {
            Button_Level_5.interactable = true;
        }
        if (level6 == 6)
        {
            Button_Level_6.interactable = true;
        }
        if (level7 == 7)
        {
            Button_Level_7.interactable = true;
        }
        if (level8 == 8)
        {
            Button_Level_8.interactable = true;
        }
        if (level9 == 9)
        {
            Button_Level_9.interactable = true;
        }
        if (level10 == 10)
        {
            Button_Level_10.interactable = true;
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// reward level increament
    /// </summary>
    public void RewardComplete()
    {
        if (LevelsUnlocked < allLevels.Length)
        {
            Debug.Log("RewardComplete" + PlayerPrefs.GetInt("LevelsUnlocked", 1));
            // The increment starts from the stored value, not the field, and the field is reloaded
            // afterwards so both agree. With a stored 3 and ten levels, this writes 4 and enables
            // indices 0 to 3.
            PlayerPrefs.SetInt("LevelsUnlocked", PlayerPrefs.GetInt("LevelsUnlocked", 1) + 1);
            Debug.Log("afterRewardComplete" + PlayerPrefs.GetInt("LevelsUnlocked", 1));
            LevelsUnlocked = PlayerPrefs.GetInt("LevelsUnlocked", 1);
            Debug.Log(LevelsUnlocked);
            for (int i = 0; i < LevelsUnlocked; i++)
            {
                allLevels[i].GetComponent<Button>().interactable = true;
            }

            // Logged only when a reward actually raised the count.
            FirebaseAnalytics.LogEvent("ShowReward", "RewardGive", "RewardComplete");
        }
    }
}
