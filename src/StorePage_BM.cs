/*
 * Open activates the object; used when coins can't pay a race fee.
 */
using UnityEngine;

public class StorePage_BM : MonoBehaviour {
	public void Open() {
		gameObject.SetActive (true);
	}
}
