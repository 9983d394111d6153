using UnityEngine;

/// <summary>
/// Starts the movers beside it once when the bike enters; Reset arms it again.
/// </summary>
public class Checktriggeraction : MonoBehaviour {
	bool isTriggered;

	void OnTriggerEnter2D(Collider2D col) {
		if (col.name == "BikeCollisionBody" && !isTriggered) {
			isTriggered = true;
			foreach (Transform mover in transform.parent) {
				mover.SendMessage ("Startnow", SendMessageOptions.DontRequireReceiver);
			}
		}
	}
	void Reset() {
		isTriggered = false;
	}
}
