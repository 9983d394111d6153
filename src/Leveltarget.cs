/// <summary>
/// Holds static score, time and reset values, with no logic.
/// </summary>
public class Leveltarget {
	public static int Scoretoassign;
	public static int Timetoassign;
	public static int roundedRestSeconds;
	public static bool isreset;
}
