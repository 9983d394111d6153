// Stand-in for PlayerPrefsX (a PlayerPrefs add-on for Unity, not here): an int array kept under a
// PlayerPrefs key, as its numbers separated by commas.
using System.Linq;
using UnityEngine;

public class PlayerPrefsX
{
	public static void SetIntArray(string key, int[] intArray)
	{
		PlayerPrefs.SetString(key, string.Join(",", intArray));
	}

	public static int[] GetIntArray(string key)
	{
		string s = PlayerPrefs.GetString(key);
		return s == "" ? new int[0] : s.Split(',').Select(int.Parse).ToArray();
	}

	public static int[] GetIntArray(string key, int defaultValue, int defaultSize)
	{
		return PlayerPrefs.HasKey(key) ? GetIntArray(key) : Enumerable.Repeat(defaultValue, defaultSize).ToArray();
	}
}
