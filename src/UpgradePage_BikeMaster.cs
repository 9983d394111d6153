using UnityEngine;

/// <summary>
/// The upgrade stage page; its Ride button plays the chosen level.
/// </summary>
public class UpgradePage_BikeMaster : MonoBehaviour {
	public static UpgradePage_BikeMaster instance;

	void Awake() {
		instance = this;
	}
	public void Open() {
		gameObject.SetActive (true);
	}
	public void GotoLevel(GameObject button) {
		LevelSelection_BikeMaster.SelectedLevel = LevelsManager.levelToLoad + 1;
		PlayerPrefs.SetInt ("SelectedLevel", LevelSelection_BikeMaster.SelectedLevel);
		loading.LoadTheLevel ("InGameNew");
	}
}
