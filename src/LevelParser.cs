using UnityEngine;

/// <summary>
/// The editor's level: its objects, marked with LevelObject, are written as text and saved to the
/// level server.
/// </summary>
public class LevelParser : MonoBehaviour {
	public static LevelParser mee;
	public GameObject loadingscreen;

	void Awake() {
		mee = this;
	}
	/// <summary>
	/// Saves the level; the code the server answers is shown unless only saving was asked for.
	/// </summary>
	public void saveToServer(bool onlySave) {
		loadingscreen.SetActive (true);
		string level = string.Empty;
		foreach (LevelObject levelObject in GetComponentsInChildren<LevelObject>()) {
			level += levelObject.name + " " + levelObject.transform.position + "\n";
		}
		string code = LevelServer.Save (level);
		loadingscreen.SetActive (false);
		if (!onlySave) {
			LevelEditorController.instance.ShowPublish (code);
		}
	}
}
