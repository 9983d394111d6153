// Stand-in for iTween (a tweening add-on for Unity, not here): a small tween runner of its own.
// Each tween is a component on the object it changes, run every frame; easing is linear.
using System;
using System.Collections;
using System.Globalization;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutBack, easeInOutBack, easeOutSine, easeOutElastic }
	public enum LoopType { none, loop, pingPong }

	string kind;
	Hashtable args;
	float time, delay, elapsed;
	bool realTime, captured, running;
	LoopType loopType;
	Vector3 start, end;
	Vector3[] path;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable h = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
		return h;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args, false); }
	public static void MoveFrom(GameObject target, Hashtable args) { Launch(target, "move", args, true); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args, false); }
	public static void ScaleFrom(GameObject target, Hashtable args) { Launch(target, "scale", args, true); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotate", args, false); }
	public static void RotateBy(GameObject target, Hashtable args) { Launch(target, "rotateby", args, false); }
	public static void FadeTo(GameObject target, Hashtable args) { Launch(target, "fade", args, false); }
	public static void FadeFrom(GameObject target, Hashtable args) { Launch(target, "fade", args, true); }
	public static void AudioTo(GameObject target, Hashtable args) { Launch(target, "audio", args, false); }
	public static void AudioFrom(GameObject target, Hashtable args) { Launch(target, "audio", args, true); }
	public static void ValueTo(GameObject target, Hashtable args) { Launch(target, "value", args, false); }

	public static void Stop(GameObject target)
	{
		foreach (iTween t in target.GetComponents<iTween>())
		{
			t.enabled = false;
			Destroy(t);
		}
	}

	static void Launch(GameObject target, string kind, Hashtable args, bool from)
	{
		iTween t = target.AddComponent<iTween>();
		t.kind = kind;
		t.args = args;
		// Only the time key sets the duration. The speed key, which iTween accepts in its place,
		// is ignored here and leaves the default of 1.
		t.time = t.F("time", 1);
		t.delay = t.F("delay", 0);
		t.realTime = args["ignoretimescale"] is bool && (bool)args["ignoretimescale"];
		t.path = args["path"] as Vector3[];
		if (args.ContainsKey("looptype")) t.loopType = (LoopType)Enum.Parse(typeof(LoopType), args["looptype"].ToString(), true);
		if (from)
		{
			t.end = t.Get();
			t.start = t.Target(t.end);
			t.captured = true;
			t.Set(t.start);
		}
	}

	float F(string key, float value)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key], CultureInfo.InvariantCulture) : value;
	}

	bool Local { get { return args["islocal"] is bool && (bool)args["islocal"]; } }

	Vector3 Get()
	{
		switch (kind)
		{
			case "move": return Local ? transform.localPosition : transform.position;
			case "scale": return transform.localScale;
			case "rotate":
			case "rotateby": return Local ? transform.localEulerAngles : transform.rotation.eulerAngles;
			case "fade":
				GUITexture g = GetComponent<GUITexture>();
				Renderer r = GetComponent<Renderer>();
				return new Vector3(g ? g.color.a : r ? r.material.color.a : 1, 0, 0);
			case "audio": return new Vector3(GetComponent<AudioSource>().volume, 0, 0);
			default: return new Vector3(F("from", 0), 0, 0);
		}
	}

	Vector3 Target(Vector3 v)
	{
		switch (kind)
		{
			case "move":
				if (args["position"] is Transform) return ((Transform)args["position"]).position;
				return args["position"] is Vector3 ? (Vector3)args["position"] : Axes(v);
			case "scale": return args["scale"] is Vector3 ? (Vector3)args["scale"] : Axes(v);
			case "rotate": return Axes(v);
			case "rotateby": return v + new Vector3(F("x", 0), F("y", 0), F("z", 0)) * 360;
			case "fade": return new Vector3(F("alpha", F("a", 0)), 0, 0);
			case "audio": return new Vector3(F("volume", 0), 0, 0);
			default: return new Vector3(F("to", 0), 0, 0);
		}
	}

	Vector3 Axes(Vector3 v) { return new Vector3(F("x", v.x), F("y", v.y), F("z", v.z)); }

	void Set(Vector3 v)
	{
		switch (kind)
		{
			case "move":
				if (Local) transform.localPosition = v; else transform.position = v;
				break;
			case "scale": transform.localScale = v; break;
			case "rotate":
			case "rotateby":
				if (Local) transform.localEulerAngles = v; else transform.rotation = Quaternion.Euler(v);
				break;
			// Fades only this object's own GUITexture and Renderer. iTween's fade also reaches the
			// children unless includechildren is false.
			case "fade":
				GUITexture g = GetComponent<GUITexture>();
				if (g) g.color = new Color(g.color.r, g.color.g, g.color.b, v.x);
				Renderer r = GetComponent<Renderer>();
				if (r) r.material.color = new Color(r.material.color.r, r.material.color.g, r.material.color.b, v.x);
				break;
			case "audio": GetComponent<AudioSource>().volume = v.x; break;
			default:
				GameObject target = args["onupdatetarget"] as GameObject ?? gameObject;
				object value = args["from"] is int && args["to"] is int ? (object)(int)Math.Round(v.x) : v.x;
				if (args.ContainsKey("onupdate")) target.SendMessage((string)args["onupdate"], value, SendMessageOptions.DontRequireReceiver);
				break;
		}
	}

	/// <summary>
	/// A path is walked as straight segments from the start through each node, every segment
	/// getting an equal share of the time. iTween instead moves along a curve fitted through the
	/// nodes.
	/// </summary>
	Vector3 At(float k)
	{
		if (path == null) return Vector3.Lerp(start, end, k);
		Vector3[] points = new Vector3[path.Length + 1];
		points[0] = start;
		path.CopyTo(points, 1);
		float s = k * (points.Length - 1);
		int i = Math.Min((int)s, points.Length - 2);
		return Vector3.Lerp(points[i], points[i + 1], s - i);
	}

	void Update()
	{
		float dt = realTime ? Time.unscaledDeltaTime : Time.deltaTime;
		if (delay > 0)
		{
			delay -= dt;
			if (delay > 0) return;
			dt = -delay;
		}
		if (!running)
		{
			running = true;
			if (!captured)
			{
				start = Get();
				end = path != null ? path[path.Length - 1] : Target(start);
			}
			if (kind != "value")
				foreach (iTween other in GetComponents<iTween>())
					if (other != this && other.running && other.kind == kind) { other.enabled = false; Destroy(other); }
		}
		elapsed += dt;
		float k = time > 0 ? Mathf.Clamp01(elapsed / time) : 1;
		Set(At(k));
		if (k < 1) return;
		if (loopType == LoopType.none)
		{
			enabled = false;
			Destroy(this);
			// The message always goes to this object with no argument. The oncompletetarget and
			// oncompleteparams keys, which iTween honours, are ignored.
			if (args.ContainsKey("oncomplete")) gameObject.SendMessage((string)args["oncomplete"], SendMessageOptions.DontRequireReceiver);
			return;
		}
		elapsed = 0;
		if (loopType == LoopType.pingPong)
		{
			Vector3 s = start;
			start = end;
			end = s;
		}
	}
}
