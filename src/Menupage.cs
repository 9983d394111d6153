/// <summary>
/// Holds one static bool, false until set, kept across scene loads.
/// </summary>
public class Menupage {
	public static bool fromLevelComplete;
}
