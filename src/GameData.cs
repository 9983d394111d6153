/// <summary>
/// PlayerPrefs key names of the chosen outfit.
/// </summary>
public class GameData {
	public static string selectedHelmet = "SelectedHelmet";
	public static string selectedJacket = "SelectedJacket";
	public static string selectedTrouser = "SelectedTrouser";
}
