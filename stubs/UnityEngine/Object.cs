// Stand-in for the Unity engine (not here, not rebuilt): objects, components, the transform
// hierarchy and the behaviours' life cycle, with only what the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }

		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		public static bool operator ==(Object a, Object b)
		{
			if (!a || !b) return !a && !b;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return this == o as Object; }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		public static Object Instantiate(Object original) { return Host.Clone(original); }
		public static T Instantiate<T>(T original) where T : Object { return (T)Host.Clone(original); }
		/// <summary>
		/// A Component passed as original fails the cast to GameObject here, whereas Unity returns
		/// the placed copy of that component.
		/// </summary>
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			GameObject g = (GameObject)Host.Clone(original);
			g.transform.position = position;
			g.transform.rotation = rotation;
			return g as T;
		}
		public static void Destroy(Object obj, float t = 0) { Host.Destroy(obj, t); }
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool active = true;
		internal bool isPrefab;
		public string tag = "Untagged";
		public Transform transform;

		public GameObject(string name = "New Game Object") : this(name, false) { }
		internal GameObject(string name, bool prefab)
		{
			this.name = name;
			isPrefab = prefab;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			if (!prefab) Host.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy
		{
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (active == value) return;
			bool was = activeInHierarchy;
			active = value;
			if (value && activeInHierarchy) Host.Activate(this);
			else if (!value && was) Host.Deactivate(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			if (activeInHierarchy && !isPrefab) Host.Activate(this);
			return c;
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
		public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }
		public T GetComponentInChildren<T>() { return GetComponentsInChildren<T>().FirstOrDefault(); }
		public T[] GetComponentsInChildren<T>()
		{
			return Host.Tree(this).Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray();
		}

		public void SendMessage(string methodName, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			Host.Send(this, methodName, null, false, options);
		}
		public void SendMessage(string methodName, object value, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			Host.Send(this, methodName, value, true, options);
		}
		public void SendMessageUpwards(string methodName, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			// Never reports a missing receiver, whatever options say, unlike Unity, where
			// RequireReceiver logs an error when no object on the path has the method.
			for (Transform t = transform; t != null; t = t.parent) Host.Send(t.gameObject, methodName, null, false, SendMessageOptions.DontRequireReceiver);
		}

		public static GameObject Find(string name)
		{
			return Host.objects.FirstOrDefault(g => g.activeInHierarchy && Host.PathMatches(g, name));
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }
		public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>() { return gameObject.GetComponentsInChildren<T>(); }
		public void SendMessage(string methodName, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			gameObject.SendMessage(methodName, options);
		}
		public void SendMessageUpwards(string methodName, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			gameObject.SendMessageUpwards(methodName, options);
		}
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain field: changing it calls neither OnEnable nor OnDisable, unlike Unity's enabled
		/// property.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started, onEnabled;

		public static void print(object message) { Debug.Log(message); }
		public void Invoke(string methodName, float time) { Host.invokes.Add(new Host.Invocation { target = this, method = methodName, due = Time.time + time }); }
		public void CancelInvoke() { Host.invokes.RemoveAll(i => i.target == this); }
		public void CancelInvoke(string methodName) { Host.invokes.RemoveAll(i => i.target == this && i.method == methodName); }
		public Coroutine StartCoroutine(IEnumerator routine) { return Host.StartRoutine(this, routine); }
	}

	public class Transform : Component, IEnumerable
	{
		Transform parentT;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Vector3 localEulerAngles;

		public Transform parent
		{
			get { return parentT; }
			set
			{
				if (parentT != null) parentT.children.Remove(this);
				parentT = value;
				if (value != null) value.children.Add(this);
			}
		}
		public Vector3 position
		{
			// World position is parent position plus local position, ignoring parent rotation and
			// scale, unlike Unity's full transform.
			get { return parentT != null ? parentT.position + localPosition : localPosition; }
			set { localPosition = parentT != null ? value - parentT.position : value; }
		}
		public Quaternion rotation
		{
			// Rotation adds Euler angles down the chain instead of composing rotations as Unity
			// does.
			get { return Quaternion.Euler(parentT != null ? parentT.rotation.eulerAngles + localEulerAngles : localEulerAngles); }
			set { localEulerAngles = parentT != null ? value.eulerAngles - parentT.rotation.eulerAngles : value.eulerAngles; }
		}
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }
		public Transform FindChild(string n) { return children.FirstOrDefault(c => c.name == n); }
		public void Rotate(float xAngle, float yAngle, float zAngle) { localEulerAngles += new Vector3(xAngle, yAngle, zAngle); }
		public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
	public enum KeyCode { None, Escape, Space, Return }

	public class HideInInspector : Attribute { }
}
