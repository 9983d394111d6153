using UnityEngine;

public class Menu_Vallavex {
	/// <summary>
	/// The old menu's level buttons slide down off the screen.
	/// </summary>
	public static void levelSelectionDown() {
		iTween.MoveTo (GameObject.Find ("Levelselection"), iTween.Hash ("y", -1, "time", 0.5, "easeType", "easeInExpo"));
	}
	/// <summary>
	/// The old menu's upgrade page slides up onto the screen.
	/// </summary>
	public static void upgradePageUp() {
		iTween.MoveTo (GameObject.Find ("Upgradepage"), iTween.Hash ("y", 0, "time", 0.5, "delay", 0.5, "easeType", "easeOutExpo"));
	}
}
