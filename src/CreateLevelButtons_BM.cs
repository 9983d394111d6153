/// <summary>
/// Holds three static level counts, each starting at BS_Menu.totallevels.
/// </summary>
public class CreateLevelButtons_BM {
	public static int totalLevelsInGame = BS_Menu.totallevels;
	public static int totalLevelsInGameW1 = BS_Menu.totallevels;
	public static int totalLevelsInGameW2 = BS_Menu.totallevels;
}
