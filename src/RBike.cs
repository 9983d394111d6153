using UnityEngine;

/// <summary>
/// The bike: a crash offers the continue countdown in single player and puts the bike back at
/// the last race save point in a race.
/// </summary>
public class RBike : MonoBehaviour {
	public static RBike obj;
	public Vector3 SafePointPos_MultiPlayer;
	public SavePointPanel savePointPanel;

	void Awake() {
		obj = this;
	}
	void Start() {
		SafePointPos_MultiPlayer = transform.position;
		if (GameController.startFromSavePoint) {
			transform.position = GameController.savepoint;
		}
	}
	public void Exploid() {
		if (Menu_BikeMaster.IsMultiPlayer) {
			transform.position = SafePointPos_MultiPlayer;
		} else {
			savePointPanel.gameObject.SetActive (true);
		}
	}
	public void ClearBikeSet() {
		gameObject.SetActive (false);
	}
	public void HideControls() {
		GameObject controls = GameObject.Find ("UICamera(Controls)(Clone)");
		if (controls) {
			controls.SetActive (false);
		}
	}
}
