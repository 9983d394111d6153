using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The phone's back key: the open pages are kept in order, and Escape runs backClose on the top
/// one still open.
/// </summary>
public class BackNavController : MonoBehaviour {
	public static string pageNavigationStr = "";
	public delegate void backFunction();
	public static event backFunction backfunctionEvent;
	public static BackNavController Instance;
	List<GameObject> pages = new List<GameObject>();

	void Awake() {
		Instance = this;
		pageNavigationStr = "";
	}
	public void Checklist(GameObject page) {
		pages.Add (page);
	}
	public static void BackNavigationCheck() {
		Instance.pages.RemoveAll (page => !page || !page.activeSelf);
		pageNavigationStr = "";
		foreach (GameObject page in Instance.pages) {
			pageNavigationStr += "_" + page.name;
		}
	}
	void Update() {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			BackNavigationCheck ();
			if (pages.Count > 0) {
				pages [pages.Count - 1].SendMessage ("backClose", SendMessageOptions.DontRequireReceiver);
			}
		}
	}
}
