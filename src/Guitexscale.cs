using UnityEngine;

public class Guitexscale {
	public static float ydashval;
	public static float zval;

	/// <summary>
	/// A w x h inset made for a refWidth x refHeight screen becomes Screen.width / ydashval by
	/// Screen.width / zval on this one.
	/// </summary>
	public static void buttoncalculations(float w, float h, float refWidth, float refHeight) {
		ydashval = refWidth / w;
		zval = Screen.width * refHeight / (h * Screen.height);
	}
}
