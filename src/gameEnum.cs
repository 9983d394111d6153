/// <summary>
/// PlayerPrefs key names of the old menu and its level complete screen.
/// </summary>
public class gameEnum {
	/// <summary>
	/// Each key string equals its field name, so a key in PlayerPrefs names its field.
	/// </summary>
	public static string Earnedcash = "Earnedcash";
	public static string Bikesunlocked = "Bikesunlocked";
	public static string Helmetsunlocked = "Helmetsunlocked";
	public static string Jerseyunlocked = "Jerseyunlocked";
	public static string Packsunlocked = "Packsunlocked";
	public static string Trouserunlocked = "Trouserunlocked";
	public static string Score = "Score";
	/// <summary>
	/// These are static fields, not constants, so assigning one changes the key every later read or
	/// write uses.
	/// </summary>
	public static string LevelsUnlocked = "LevelsUnlocked";
	public static string Likeus = "Likeus";
	public static string Share = "Share";
	public static string Download = "Download";
	public static string Booster = "Booster";
	public static string Pro = "Pro";
	public static string Super = "Super";
	public static string Mega = "Mega";
}
