using UnityEngine;

/// <summary>
/// The rider's outfit models on the upgrade stage, one of each kind shown at a time.
/// </summary>
public class MenuCharacterOutFit : MonoBehaviour {
	public static MenuCharacterOutFit _instance;
	public GameObject[] helmetModels;
	public GameObject[] jacketModels;
	public GameObject[] trouserModels;

	void Awake() {
		_instance = this;
	}
	public void HideAllHelmets() {
		HideAll (helmetModels);
	}
	public void HideAllJackets() {
		HideAll (jacketModels);
	}
	public void HideAllTrousers() {
		HideAll (trouserModels);
	}
	void HideAll(GameObject[] models) {
		foreach (GameObject model in models) {
			model.SetActive (false);
		}
	}
}
