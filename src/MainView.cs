using UnityEngine;

/// <summary>
/// The level editor's view: editing, or riding the level to test it.
/// </summary>
public class MainView : MonoBehaviour {
	public static MainView mee;
	public static bool nowinTestMode;
	public GameObject editView;

	void Awake() {
		mee = this;
	}
	public void gotoEditScene() {
		nowinTestMode = false;
		editView.SetActive (true);
	}
}
