// Stand-in for the game's level server (not rebuilt): keeps each level it is given for the run and
// answers the code it is kept under.
using System.Collections.Generic;
using UnityEngine;

public static class LevelServer
{
	static List<string> levels = new List<string>();

	public static string Save(string level)
	{
		if (!levels.Contains(level)) levels.Add(level);
		string code = "LVL" + (levels.IndexOf(level) + 1).ToString("D4");
		Debug.Log("level server stand-in: level kept as " + code);
		return code;
	}
}
