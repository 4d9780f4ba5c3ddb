// Stand-in for the Unity engine's object model: Object, GameObject, Component, Behaviour,
// MonoBehaviour and Transform, with messages found by name as Unity sends them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		/// <summary>
		/// Only names, tags, layers, the hierarchy, local positions and angles are copied here.
		/// Unity's Instantiate also clones every component, and accepts any Object, not just a
		/// GameObject.
		/// </summary>
		public static T Instantiate<T>(T original) where T : Object
		{
			GameObject go = original as GameObject;
			GameObject copy = Copy(go, null);
			copy.name = go.name + "(Clone)";
			copy.SetActive(true);
			return copy as T;
		}

		// Copies the hierarchy of a placeholder; a copy is made inactive, then activated.
		static GameObject Copy(GameObject go, Transform parent)
		{
			GameObject copy = new GameObject(go.name) { tag = go.tag, layer = go.layer, active = false };
			copy.transform.SetParent(parent);
			copy.transform.localPosition = go.transform.localPosition;
			copy.transform.localEulerAngles = go.transform.localEulerAngles;
			foreach (Transform child in go.transform.children.ToArray())
				Copy(child.gameObject, copy.transform).active = child.gameObject.active;
			return copy;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		public readonly Transform transform;
		internal bool active = true;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name = "New Game Object")
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Engine.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			if (active == value) return;
			bool was = activeInHierarchy;
			active = value;
			foreach (MonoBehaviour b in GetComponentsInChildren<MonoBehaviour>(true))
			{
				if (value && b.gameObject.activeInHierarchy) Engine.Wake(b);
				else if (!value && was) b.StopAllCoroutines();
			}
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T { gameObject = this };
			foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				if (f.FieldType == typeof(string) && f.GetValue(c) == null) f.SetValue(c, "");
				else if (f.FieldType.IsArray && f.GetValue(c) == null) f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
			}
			components.Add(c);
			if (c is MonoBehaviour b)
			{
				Engine.behaviours.Add(b);
				if (activeInHierarchy) Engine.Wake(b);
			}
			return c;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (c is T t) return t;
			return default(T);
		}

		public T GetComponentInChildren<T>(bool includeInactive = false)
		{
			foreach (T t in GetComponentsInChildren<T>(includeInactive)) return t;
			return default(T);
		}

		public List<T> GetComponentsInChildren<T>(bool includeInactive = false)
		{
			List<T> list = new List<T>();
			if (!includeInactive && !activeInHierarchy) return list;
			foreach (Component c in components)
				if (c is T t) list.Add(t);
			foreach (Transform child in transform.children)
				list.AddRange(child.gameObject.GetComponentsInChildren<T>(includeInactive));
			return list;
		}

		public T GetComponentInParent<T>()
		{
			for (Transform t = transform; t != null; t = t.parent)
			{
				T found = t.gameObject.GetComponent<T>();
				if (found != null) return found;
			}
			return default(T);
		}

		public void SendMessage(string methodName) { Engine.SendToObject(this, methodName); }

		/// <summary>
		/// The name must match exactly here, while Unity also accepts a path with '/' separators.
		/// </summary>
		public static GameObject Find(string name)
		{
			return Engine.objects.Find(o => o.name == name && o.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.objects.Find(o => o.tag == tag && o.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public T GetComponentInChildren<T>(bool includeInactive = false) { return gameObject.GetComponentInChildren<T>(includeInactive); }
		public T GetComponentInParent<T>() { return gameObject.GetComponentInParent<T>(); }
		public void SendMessage(string methodName) { gameObject.SendMessage(methodName); }
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value) return;
				isEnabled = value;
				if (value && this is MonoBehaviour b && gameObject.activeInHierarchy) Engine.Wake(b);
			}
		}

		public bool isActiveAndEnabled { get { return isEnabled && gameObject.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public static void print(object message) { Debug.Log(message); }

		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine, null); }

		public Coroutine StartCoroutine(string methodName, object value = null)
		{
			MethodInfo m = Engine.Find(GetType(), methodName, value == null ? 0 : 1);
			if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started"); return null; }
			return Engine.StartCoroutine(this, (IEnumerator)m.Invoke(this, value == null ? null : new[] { value }), methodName);
		}

		public void StopCoroutine(string methodName)
		{
			foreach (Coroutine c in Engine.coroutines)
				if (c.owner == this && c.name == methodName) c.done = true;
		}

		public void StopAllCoroutines()
		{
			foreach (Coroutine c in Engine.coroutines)
				if (c.owner == this) c.done = true;
		}
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal string name;
		internal double resumeAt;
		internal int frame;
		internal bool done;
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public enum Space { World, Self }

	public class Transform : Component
	{
		public Transform parent { get; private set; }
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		Vector3 euler;

		public void SetParent(Transform newParent)
		{
			parent?.children.Remove(this);
			parent = newParent;
			newParent?.children.Add(this);
		}

		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }

		// World position is the parent's position plus the local one; the parent's rotation is ignored.
		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		// Euler angles are kept in [0, 360): a y of -143.54 reads back as 216.46.
		public Vector3 localEulerAngles
		{
			get { return euler; }
			set { euler = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z)); }
		}

		/// <summary>
		/// Here the world angles equal the local ones, while in Unity the parent's rotation is
		/// included.
		/// </summary>
		public Vector3 eulerAngles { get { return localEulerAngles; } set { localEulerAngles = value; } }

		public Vector3 forward
		{
			// Only the y angle counts here, while Unity's forward also follows the x and z
			// rotation.
			get { float y = euler.y * Mathf.Deg2Rad; return new Vector3(Mathf.Sin(y), 0, Mathf.Cos(y)); }
		}

		/// <summary>
		/// relativeTo is ignored and the angles are simply added to the Euler angles. Unity
		/// composes the rotation in the given space.
		/// </summary>
		public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo = Space.Self)
		{
			localEulerAngles = euler + new Vector3(xAngle, yAngle, zAngle);
		}

		static float Wrap(float angle)
		{
			float a = angle % 360f;
			if (a < 0) a += 360f;
			return a >= 360f ? 0 : a;
		}
	}
}
