using UnityEngine;

/// <summary>
/// The level picker's own page; obj is set on wake.
/// </summary>
public class LevelSelection : MonoBehaviour {
	public static LevelSelection obj;
	public Menu_BikeMaster menuScriptRef;

	void Awake() {
		obj = this;
	}
	public void Open() {
		gameObject.SetActive (true);
	}
	public void Close() {
		gameObject.SetActive (false);
	}
}
