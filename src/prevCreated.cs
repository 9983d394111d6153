/// <summary>
/// Holds one static bool, false until set, shared across scenes.
/// </summary>
public class prevCreated {
	public static bool lvledit;
}
