// Stand-in for the Unity engine (not here, not rebuilt): the frame loop, scene loading, messages,
// Invoke, coroutines, input, time, PlayerPrefs and Resources. Host is what the player drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		/// <summary>
		/// Every frame advances time by exactly this much, scaled by timeScale, whereas Unity's
		/// deltaTime measures the real time since the last frame.
		/// </summary>
		public const float FrameTime = 1f / 30;
		internal class Invocation { public MonoBehaviour target; public string method; public float due; }
		class Routine { public MonoBehaviour owner; public IEnumerator it; public object wait; public float until; }

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Invocation> invokes = new List<Invocation>();
		static List<Routine> routines = new List<Routine>();
		static List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
		internal static List<string> sceneNames = new List<string>();
		static Dictionary<string, Action> builders = new Dictionary<string, Action>();
		static string pendingScene;
		static bool building;
		internal static GameObject pointer;

		public static IEnumerable<GameObject> Objects { get { return objects.Where(g => !g.destroyed); } }

		public static void Register(string sceneName, Action build)
		{
			sceneNames.Add(sceneName);
			builders[sceneName] = build;
		}

		internal static void RequestLoad(string sceneName)
		{
			if (!builders.ContainsKey(sceneName))
			{
				Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			pendingScene = sceneName;
		}

		static void LoadNow(string sceneName)
		{
			foreach (GameObject g in objects.Where(g => g.transform.parent == null).ToList()) DestroyNow(g);
			objects.Clear(); invokes.Clear(); routines.Clear(); destroys.Clear();
			pointer = null;
			Application.loadedLevelName = sceneName;
			Application.loadedLevel = sceneNames.IndexOf(sceneName);
			Console.WriteLine("-- scene " + sceneName);
			building = true;
			try { builders[sceneName](); } finally { building = false; }
			foreach (GameObject g in objects.Where(g => g.transform.parent == null).ToList())
				if (g.activeInHierarchy) Activate(g);
		}

		public static GameObject Prefab(string name) { return new GameObject(name, true); }

		public static void Press(GameObject target, Vector3 at)
		{
			pointer = target;
			Input.mousePosition = at;
			Input.down = true;
		}
		public static void MovePointer(Vector3 at) { Input.mousePosition = at; }
		public static void Release() { Input.up = true; }
		public static void Key(KeyCode key) { Input.key = key; }

		public static void Frame()
		{
			Time.unscaledDeltaTime = FrameTime;
			Time.deltaTime = FrameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour b in Behaviours())
				if (!b.started && b.awoken && b.enabled && Live(b)) { b.started = true; Call(b, "Start"); }
			// OnMouseDown and OnMouseUp go to whatever object Press named, with no collider or
			// raycast needed, unlike Unity, which sends them only to objects whose collider is
			// under the pointer.
			if (Input.down && pointer) Send(pointer, "OnMouseDown", null, false, SendMessageOptions.DontRequireReceiver);
			if (Input.up && pointer) Send(pointer, "OnMouseUp", null, false, SendMessageOptions.DontRequireReceiver);
			foreach (MonoBehaviour b in Behaviours())
				if (b.started && b.enabled && Live(b)) Call(b, "Update");
			foreach (Invocation i in invokes.Where(i => i.due <= Time.time).OrderBy(i => i.due).ToList())
			{
				invokes.Remove(i);
				if (i.target) Call(i.target, i.method);
			}
			foreach (Routine r in routines.ToList())
				if (r.wait == null || (r.wait is WaitForSeconds && Time.time >= r.until)) Step(r);
			foreach (MonoBehaviour b in Behaviours())
				if (b.started && b.enabled && Live(b)) Call(b, "OnGUI");
			foreach (Routine r in routines.ToList())
				if (r.wait is WaitForEndOfFrame) Step(r);
			foreach (KeyValuePair<Object, float> d in destroys.ToList())
				if (d.Value <= Time.time) { destroys.Remove(d); DestroyNow(d.Key); }
			Input.down = Input.up = false;
			Input.key = KeyCode.None;
			if (pendingScene != null)
			{
				string s = pendingScene;
				pendingScene = null;
				LoadNow(s);
			}
		}

		static List<MonoBehaviour> Behaviours()
		{
			return objects.ToList().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
		}
		static bool Live(MonoBehaviour b) { return !b.destroyed && b.gameObject.activeInHierarchy; }

		internal static IEnumerable<GameObject> Tree(GameObject root)
		{
			yield return root;
			foreach (Transform c in root.transform.children.ToList())
				foreach (GameObject g in Tree(c.gameObject)) yield return g;
		}

		public static bool PathMatches(GameObject g, string path)
		{
			string[] parts = path.Split('/');
			Transform t = g.transform;
			for (int i = parts.Length - 1; i >= 0; i--, t = t.parent)
				if (t == null || t.name != parts[i]) return false;
			return true;
		}

		internal static void Activate(GameObject root)
		{
			if (building) return;
			foreach (GameObject g in Tree(root).ToList())
				foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList())
				{
					if (!g.activeInHierarchy || b.destroyed) continue;
					if (!b.awoken) { b.awoken = true; Call(b, "Awake"); }
					if (g.activeInHierarchy && b.enabled && !b.onEnabled && !b.destroyed) { b.onEnabled = true; Call(b, "OnEnable"); }
				}
		}

		internal static void Deactivate(GameObject root)
		{
			foreach (GameObject g in Tree(root).ToList())
				foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList())
					if (b.onEnabled && !g.activeInHierarchy)
					{
						b.onEnabled = false;
						routines.RemoveAll(r => r.owner == b);
						Call(b, "OnDisable");
					}
		}

		internal static void Destroy(Object obj, float t)
		{
			if (obj) destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
		}

		/// <summary>
		/// Destroying never calls OnDestroy on any behaviour, unlike Unity, which sends OnDestroy
		/// as objects are destroyed.
		/// </summary>
		static void DestroyNow(Object obj)
		{
			if (!obj) return;
			GameObject g = obj as GameObject;
			if (g != null)
			{
				if (g.activeInHierarchy) { g.active = false; Deactivate(g); }
				foreach (GameObject d in Tree(g).ToList())
				{
					d.destroyed = true;
					foreach (Component c in d.components) c.destroyed = true;
					objects.Remove(d);
				}
				g.transform.parent = null;
				return;
			}
			Component comp = (Component)obj;
			MonoBehaviour m = comp as MonoBehaviour;
			if (m != null && m.onEnabled) { m.onEnabled = false; routines.RemoveAll(r => r.owner == m); Call(m, "OnDisable"); }
			comp.destroyed = true;
			comp.gameObject.components.Remove(comp);
		}

		internal static Object Clone(Object original)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject src = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = CloneTree(src, null, map);
			copy.name = src.name + "(Clone)";
			foreach (KeyValuePair<Object, Object> p in map)
				if (p.Key is Component && !(p.Key is Transform)) CopyFields(p.Key, p.Value, map);
			if (copy.activeInHierarchy) Activate(copy);
			return map[original];
		}

		static GameObject CloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject g = new GameObject(src.name);
			g.active = src.active;
			g.tag = src.tag;
			g.transform.parent = parent;
			g.transform.localPosition = src.transform.localPosition;
			g.transform.localEulerAngles = src.transform.localEulerAngles;
			g.transform.localScale = src.transform.localScale;
			map[src] = g;
			map[src.transform] = g.transform;
			foreach (Component c in src.components.Where(c => !(c is Transform)))
			{
				Component n = (Component)Activator.CreateInstance(c.GetType());
				n.gameObject = g;
				g.components.Add(n);
				map[c] = n;
			}
			foreach (Transform child in src.transform.children) CloneTree(child.gameObject, g.transform, map);
			return g;
		}

		/// <summary>
		/// Copies every instance field, private and non-serialized ones included, unlike Unity's
		/// Instantiate, which copies only serialized fields and leaves the rest at their defaults.
		/// </summary>
		static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
		{
			for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object v = f.GetValue(from);
					Object o = v as Object;
					if (o != null && map.ContainsKey(o)) v = map[o];
					f.SetValue(to, v);
				}
		}

		static MethodInfo FindMethod(Type type, string name, bool withArg)
		{
			for (Type t = type; t != null; t = t.BaseType)
			{
				MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(x => x.Name == name && x.GetParameters().Length <= 1)
					.OrderBy(x => x.GetParameters().Length == (withArg ? 1 : 0) ? 0 : 1).FirstOrDefault();
				if (m != null) return m;
			}
			return null;
		}

		internal static bool Call(MonoBehaviour b, string method, object arg = null, bool hasArg = false)
		{
			MethodInfo m = FindMethod(b.GetType(), method, hasArg);
			if (m == null) return false;
			try
			{
				ParameterInfo[] ps = m.GetParameters();
				object[] args = ps.Length == 0 ? null : new[] { ConvertArg(arg, ps[0]) };
				IEnumerator routine = m.Invoke(b, args) as IEnumerator;
				if (routine != null) StartRoutine(b, routine);
			}
			catch (TargetInvocationException e)
			{
				Report(e.InnerException);
			}
			return true;
		}

		static object ConvertArg(object value, ParameterInfo p)
		{
			Type to = p.ParameterType;
			if (value == null) return p.HasDefaultValue ? p.DefaultValue : (to.IsValueType ? Activator.CreateInstance(to) : null);
			if (to.IsInstanceOfType(value)) return value;
			if (to.IsEnum) return Enum.Parse(to, value.ToString());
			return Convert.ChangeType(value, to, CultureInfo.InvariantCulture);
		}

		static void Report(Exception e)
		{
			string at = (e.StackTrace ?? "").Split('\n').FirstOrDefault() ?? "";
			Console.WriteLine(e.GetType().Name + ": " + e.Message + " " + at.Trim());
		}

		public static bool Send(GameObject g, string method, object value, bool hasValue, SendMessageOptions options)
		{
			bool received = false;
			foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList())
				received |= Call(b, method, value, hasValue);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + method + " has no receiver!");
			return received;
		}

		internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator it)
		{
			Step(new Routine { owner = owner, it = it });
			return new Coroutine();
		}

		static void Step(Routine r)
		{
			routines.Remove(r);
			try
			{
				if (!r.it.MoveNext()) return;
			}
			catch (Exception e)
			{
				Report(e);
				return;
			}
			r.wait = r.it.Current;
			WaitForSeconds w = r.wait as WaitForSeconds;
			if (w != null) r.until = Time.time + w.seconds;
			if (r.owner && r.owner.gameObject.activeInHierarchy) routines.Add(r);
		}
	}

	public class YieldInstruction { }
	public sealed class Coroutine : YieldInstruction { }
	public sealed class WaitForEndOfFrame : YieldInstruction { }
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }
		public static void LoadLevel(string name) { Host.RequestLoad(name); }
		public static void LoadLevel(int index) { Host.RequestLoad(Host.sceneNames[index]); }
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public static class Screen
	{
		/// <summary>
		/// Screen size is fixed at 1280 by 720 here, whereas Unity reports the real screen or
		/// window size.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	public static class Input
	{
		internal static bool down, up;
		internal static KeyCode key;
		public static Vector3 mousePosition { get; internal set; }
		/// <summary>
		/// Only the left button (0) can ever report down or up; Unity also reports buttons 1 and 2.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
		public static bool GetKeyDown(KeyCode k) { return k != KeyCode.None && key == k; }
	}

	public static class Physics
	{
		/// <summary>
		/// Ignores the ray and distance and hits whatever object Press last named, unlike Unity,
		/// which tests colliders along the ray.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit { transform = Host.pointer ? Host.pointer.transform : null };
			return Host.pointer;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live only in memory for the run, while Unity's PlayerPrefs are saved to disk and
		/// survive a restart.
		/// </summary>
		static SortedDictionary<string, object> values = new SortedDictionary<string, object>(StringComparer.Ordinal);
		public static IEnumerable<KeyValuePair<string, object>> All { get { return values; } }
		public static int GetInt(string key, int defaultValue = 0)
		{
			object v;
			return values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue;
		}
		public static void SetInt(string key, int value) { values[key] = value; }
		public static string GetString(string key, string defaultValue = "")
		{
			object v;
			return values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue;
		}
		public static void SetString(string key, string value) { values[key] = value; }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class Resources
	{
		static Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		public static Object Load(string path)
		{
			string key = path.ToLowerInvariant();
			Object found;
			if (loaded.TryGetValue(key, out found)) return found;
			string dir = Path.Combine(AppContext.BaseDirectory, "Resources");
			string file = Directory.GetFiles(dir, "*", SearchOption.AllDirectories).FirstOrDefault(f =>
				Path.ChangeExtension(Path.GetRelativePath(dir, f), null).Replace('\\', '/').ToLowerInvariant() == key);
			if (file == null) return null;
			string name = Path.GetFileNameWithoutExtension(file);
			switch (Path.GetExtension(file).ToLowerInvariant())
			{
				// Only the asset's file name is used: a texture of size zero, a bare prefab object
				// or an empty font, not the file's contents as Unity loads them.
				case ".png": found = new Texture2D(0, 0) { name = name }; break;
				case ".prefab": found = Host.Prefab(name); break;
				case ".ttf": found = new Font { name = name }; break;
			}
			loaded[key] = found;
			return found;
		}
	}
}
