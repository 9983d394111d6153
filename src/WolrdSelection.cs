using UnityEngine;

/// <summary>
/// The world picker's own page; obj is set on wake.
/// </summary>
public class WolrdSelection : MonoBehaviour {
	public static WolrdSelection obj;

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
