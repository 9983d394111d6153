using UnityEngine;

public class LevelSelection_BikeMaster : MonoBehaviour {
	/// <summary>
	/// 1-based number of the level being played.
	/// </summary>
	public static int SelectedLevel = 1;

	public void Open() {
		gameObject.SetActive (true);
	}
}
