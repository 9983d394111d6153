using UnityEngine;

/// <summary>
/// A world button named "World_N": shows the stars earned in world N, is locked above the saved
/// unlocked world, and a click that is not a swipe opens the world's level picker.
/// </summary>
public class selectingWorld : MonoBehaviour {
	int world;
	bool isLocked;

	void Awake() {
		world = int.Parse (gameObject.name.Split ('_') [1]);
	}
	public void ShowStarsCount() {
		GetComponentInChildren<TextMesh> ().text = BS_Menu.Obj.TotalaStarCount [world - 1].ToString ();
	}
	public void CheckLocks() {
		isLocked = world > PlayerPrefManager.getIntVal (PlayerPrefManager.levels_Wa_Unlocked, 1);
		transform.FindChild ("Lock_N_Unlock").gameObject.SetActive (isLocked);
	}
	void OnMouseDown() {
		BS_Menu.directClick = true;
	}
	void OnMouseUp() {
		if (!isLocked) {
			Invoke ("AfterMouseUp", 0.2f);
		}
	}
	void AfterMouseUp() {
		if (BS_Menu.directClick) {
			SelectWorld_BM.selectedWorld = world;
			BS_Menu.Obj.ShowLevels ();
		}
	}
}
