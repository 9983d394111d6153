// The game's scenes, built in code from the game's scripts: the fewest objects, components and
// field values those scripts need, registered by name in build order.
using UnityEngine;
using UnityEngine.UI;

static class Scenes
{
	public static void Register()
	{
	}
}
