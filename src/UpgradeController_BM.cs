using UnityEngine;

/// <summary>
/// Shows one bike at a time on the upgrade stage.
/// </summary>
public class UpgradeController_BM : MonoBehaviour {
	public static UpgradeController_BM obj;
	public GameObject[] bikes;
	int current;

	void Awake() {
		obj = this;
	}
	public void NextItem() {
		ShowBike ((current + 1) % bikes.Length);
	}
	public void PrevItem() {
		ShowBike ((current + bikes.Length - 1) % bikes.Length);
	}
	void ShowBike(int index) {
		bikes [current].SetActive (false);
		current = index;
		bikes [current].SetActive (true);
	}
}
