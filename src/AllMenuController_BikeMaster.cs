using UnityEngine;

/// <summary>
/// Opens the main menu at the page asked for by the scene that went there: 2 the user levels, 3
/// the race worlds.
/// </summary>
public class AllMenuController_BikeMaster : MonoBehaviour {
	public static int startwithPage;

	void Start() {
		if (startwithPage == 2) {
			Menu_BikeMaster.instance.OpenUserLevels ();
		} else if (startwithPage == 3) {
			Menu_BikeMaster.instance.OpenWorldSelection (true);
		}
		startwithPage = 0;
	}
}
