/// <summary>
/// Holds one static bool, false until set, kept across scene loads.
/// </summary>
public class biketexturechange {
	public static bool isbikeclicked;
}
