// The start: a console program that does the engine's part. It loads the game's scenes (built in
// code by Scenes), runs frames and takes one command a line from standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
	/// <summary>
	/// Scenes must be registered before the first load, and the two frames after loading MainMenu
	/// let that scene run before any command is read. The loop ends when standard input closes.
	/// </summary>
	static void Main()
	{
		Scenes.Register();
		Application.LoadLevel("MainMenu");
		Frames(2);
		string line;
		while ((line = Console.ReadLine()) != null) Execute(line);
	}

	internal static void Execute(string line)
	{
		// Splits the line into words, keeping quoted text as one word without its quotes: button
		// "Menu Set" SetActive true gives button, Menu Set, SetActive, true.
		List<string> w = Regex.Matches(line, "\"([^\"]*)\"|(\\S+)").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToList();
		if (w.Count == 0) return;
		GameObject g = null;
		// For every command but load, wait and key, the second word names an object, and a name
		// that finds nothing stops the command. With only one word, g stays null.
		if (w.Count > 1 && w[0] != "load" && w[0] != "wait" && w[0] != "key" && (g = Find(w[1])) == null)
		{
			Console.WriteLine("no object " + w[1]);
			return;
		}
		switch (w[0])
		{
			case "load":
				Application.LoadLevel(w[1]);
				Frames(2);
				break;
			case "wait":
				// Seconds become frames at 30 a second: wait 0.5 runs 15 frames, and wait 0.01
				// rounds to none.
				Frames((int)Math.Round(float.Parse(w[1], CultureInfo.InvariantCulture) * 30));
				break;
			case "click":
			case "drag":
				Image image = g.GetComponent<Image>();
				Vector3 at = ScreenPoint(g);
				// An object whose Image has raycastTarget off is pressed as null, so the press
				// lands at the point without that object.
				Host.Press(image && !image.raycastTarget ? null : g, at);
				Host.Frame();
				float dx = w[0] == "drag" ? float.Parse(w[2], CultureInfo.InvariantCulture) : 0;
				// A drag moves the pointer along x in ten equal steps, with a frame after each:
				// drag Slider 100 moves it by 10, 20, up to 100. A click has dx 0 and skips the
				// loop.
				for (int i = 1; dx != 0 && i <= 10; i++)
				{
					Host.MovePointer(at + new Vector3(dx * i / 10, 0, 0));
					Host.Frame();
				}
				Host.Release();
				Host.Frame();
				break;
			case "button":
				// SetActive is applied directly. Any other word is sent as a message, with a
				// fourth word turned into an argument by Arg, and a false result from Send is
				// reported.
				if (w[2] == "SetActive") g.SetActive(w[3] == "true");
				else if (!Host.Send(g, w[2], w.Count > 3 ? Arg(w[3]) : null, w.Count > 3, SendMessageOptions.DontRequireReceiver))
					Console.WriteLine("no " + w[2] + " on " + w[1]);
				Host.Frame();
				break;
			case "touch":
				GameObject other = Find(w[2]);
				if (other == null)
				{
					Console.WriteLine("no object " + w[2]);
					return;
				}
				// The second object lends its Collider2D, one being added if it has none, and an
				// optional fourth word sets its tag before g gets OnTriggerEnter2D.
				Collider2D collider = other.GetComponent<Collider2D>() ?? other.AddComponent<Collider2D>();
				if (w.Count > 3) other.tag = w[3];
				Host.Send(g, "OnTriggerEnter2D", collider, true, SendMessageOptions.DontRequireReceiver);
				Host.Frame();
				break;
			case "key":
				// The word must be a KeyCode member name, since Enum.Parse throws on any other.
				Host.Key((KeyCode)Enum.Parse(typeof(KeyCode), w[1]));
				Host.Frame();
				break;
			case "show":
				Console.WriteLine(Describe(g));
				break;
			case "prefs":
				foreach (KeyValuePair<string, object> p in PlayerPrefs.All) Console.WriteLine(p.Key + " = " + p.Value);
				break;
			default:
				Console.WriteLine("unknown command " + w[0]);
				break;
		}
	}

	static void Frames(int count)
	{
		for (int i = 0; i < count; i++) Host.Frame();
	}

	static GameObject Find(string path)
	{
		// Among objects whose path matches, active ones come first. OrderBy is stable, so ties
		// keep the order of Host.Objects, and no match gives null.
		return Host.Objects.Where(o => Host.PathMatches(o, path)).OrderBy(o => o.activeInHierarchy ? 0 : 1).FirstOrDefault();
	}

	static object Arg(string s)
	{
		int i;
		float f;
		// Int is tried before float so that 3 stays an int: 3 gives 3, 3.5 gives a float, true
		// gives a bool, and anything else stays a string.
		if (int.TryParse(s, out i)) return i;
		if (float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out f)) return f;
		if (s == "true" || s == "false") return s == "true";
		return s;
	}

	static Vector3 ScreenPoint(GameObject g)
	{
		GUITexture t = g.GetComponent<GUITexture>();
		// Without a GUITexture the screen centre is used; integer division makes a width of 1025
		// give 512.
		if (!t) return new Vector3(Screen.width / 2, Screen.height / 2, 0);
		Rect r = t.GetScreenRect();
		return new Vector3(r.x + r.width / 2, r.y + r.height / 2, 0);
	}

	static string V(Vector3 v)
	{
		// Prints at most two decimals in invariant culture: (1.234, 0, -2) prints as (1.23, 0,
		// -2).
		return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", v.x, v.y, v.z);
	}

	static string Describe(GameObject g)
	{
		Transform t = g.transform;
		List<string> parts = new List<string> { g.name + ": " + (g.activeInHierarchy ? "active" : g.activeSelf ? "active, parent inactive" : "inactive"),
			"position " + V(t.position), "rotation " + V(t.rotation.eulerAngles), "scale " + V(t.localScale) };
		foreach (Component c in g.GetComponents<Component>())
		{
			if (c is Text) parts.Add("text \"" + ((Text)c).text + "\"");
			if (c is TextMesh) parts.Add("text \"" + ((TextMesh)c).text + "\"");
			if (c is GUIText) parts.Add("text \"" + ((GUIText)c).text + "\"");
			GUITexture gt = c as GUITexture;
			if (gt) parts.Add("texture " + (gt.texture ? gt.texture.name : "none") + ", alpha " + gt.color.a.ToString("0.##", CultureInfo.InvariantCulture));
			Image im = c as Image;
			if (im) parts.Add("image fill " + im.fillAmount.ToString("0.###", CultureInfo.InvariantCulture) + ", takes clicks " + im.raycastTarget
				+ (im.overrideSprite ? ", shows " + im.overrideSprite.texture.width + "x" + im.overrideSprite.texture.height + " picture" : "")
				+ (im.sprite ? ", sprite " + im.sprite.name : ""));
			Camera cam = c as Camera;
			if (cam) parts.Add("field of view " + cam.fieldOfView);
			AudioSource a = c as AudioSource;
			if (a) parts.Add("sound " + (a.isPlaying ? "playing" : "stopped") + (a.mute || !a.enabled ? ", off" : "") + ", volume " + a.volume.ToString("0.##", CultureInfo.InvariantCulture));
			Renderer r = c as Renderer;
			if (r) parts.Add("renderer " + (r.enabled ? "on" : "off") + ", color " + r.material.color + (r.material.mainTexture ? ", texture " + r.material.mainTexture.name : ""));
			Light l = c as Light;
			if (l) parts.Add("light " + l.color);
			Button b = c as Button;
			if (b) parts.Add("button " + (b.enabled ? "enabled" : "disabled") + (b.interactable ? "" : ", not interactable"));
			Toggle tg = c as Toggle;
			if (tg) parts.Add("toggle " + (tg.isOn ? "on" : "off"));
			ScrollRect sr = c as ScrollRect;
			if (sr) parts.Add("scroll " + (sr.enabled ? "enabled" : "disabled"));
			Rigidbody2D rb = c as Rigidbody2D;
			if (rb) parts.Add("kinematic " + rb.isKinematic);
			Collider2D col = c as Collider2D;
			if (col) parts.Add("collider " + (col.enabled ? "enabled" : "disabled"));
			Animator an = c as Animator;
			if (an) parts.Add("animator trigger " + (an.trigger ?? "none"));
		}
		return string.Join("; ", parts);
	}
}
