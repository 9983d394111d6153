/*
 * Awake stores the latest instance in mee; currentValue is only held here.
 */
using UnityEngine;

public class SwipeControl : MonoBehaviour {
	public static SwipeControl mee;
	public float currentValue;

	void Awake() {
		mee = this;
	}
}
