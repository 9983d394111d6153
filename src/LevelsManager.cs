public class LevelsManager {
	/// <summary>
	/// 0-based index of the level to play in the selected world.
	/// </summary>
	public static int levelToLoad;
}
