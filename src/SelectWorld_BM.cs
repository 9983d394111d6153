using UnityEngine;

public class SelectWorld_BM : MonoBehaviour {
	/// <summary>
	/// 1-based world number being played.
	/// </summary>
	public static int selectedWorld = 1;

	public void Open() {
		gameObject.SetActive (true);
	}
}
