using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;

/// Runs the player on commands: in a process of its own, as started, or in this process after a
/// test has set saved values (the tests that do share this process and run one at a time).
static class Play
{
	public static readonly string[] ToLevel1 = { "wait 4", "click playBtn", "click World_1", "wait 1", "click Level_1", "wait 1", "click Ride", "wait 1" };

	public static string Run(params string[] commands)
	{
		ProcessStartInfo start = new ProcessStartInfo("dotnet", "\"" + Path.Combine(AppContext.BaseDirectory, "Player.dll") + "\"")
		{
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
			UseShellExecute = false
		};
		using (Process p = Process.Start(start))
		{
			p.StandardInput.Write(string.Join("\n", commands) + "\n");
			p.StandardInput.Close();
			string output = p.StandardOutput.ReadToEnd();
			p.WaitForExit();
			return output;
		}
	}

	public static string RunAfter(string[] first, params string[] commands)
	{
		return Run(first.Concat(commands).ToArray());
	}

	static bool registered;

	public static string InProcess(params string[] commands)
	{
		if (!registered) Scenes.Register();
		registered = true;
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			foreach (string c in commands) Program.Execute(c);
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString();
	}

	/// The lines `show NAME` printed, in order.
	public static List<string> Shown(string output, string name)
	{
		return output.Split('\n').Where(l => l.StartsWith(name + ": ")).ToList();
	}

	public static string Pref(string output, string key)
	{
		Match m = Regex.Match(output, "^" + Regex.Escape(key) + " = (.*)$", RegexOptions.Multiline);
		return m.Success ? m.Groups[1].Value.Trim() : null;
	}
}
