// Stand-in for the game's level server (not rebuilt): keeps each level it is given for the run and
// answers the code it is kept under.
using System.Collections.Generic;

public static class LevelServer
{
	static List<string> levels = new List<string>();

	public static string Save(string level)
	{
		if (!levels.Contains(level)) levels.Add(level);
		return "LVL" + (levels.IndexOf(level) + 1).ToString("D4");
	}
}
