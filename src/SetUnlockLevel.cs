using UnityEngine;
using UnityEngine.UI;

public class SetUnlockLevel : MonoBehaviour {
	public Button UI_Button;

	public string level_name;
	public int level;

	// Use this for initialization
	private void Start() {
		// Fields are read when clicked, so values changed after Start still apply.
		UI_Button.onClick.AddListener(() => Set_Unlock_Level(level_name, level));   
	}

	/// <summary>
	/// Sets level as Unlocked in PlayerPrefs
	/// </summary>
	public void Set_Unlock_Level(string levelName, int levelNumber) {
		PlayerPrefs.SetInt(levelName, levelNumber);
		// Keeps stored progress that is already past this button's number.
		PlayerPrefs.SetInt("LevelsUnlocked", System.Math.Max(levelNumber, PlayerPrefs.GetInt("LevelsUnlocked", 1)));
		PlayerPrefs.Save();
	}
}
