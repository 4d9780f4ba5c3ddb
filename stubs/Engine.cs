// Stand-in for the Unity player loop: frames of 0.02 s, scenes built by registered builders,
// messages, coroutines and the circle-on-the-ground physics step.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<MonoBehaviour> starting = new List<MonoBehaviour>();
		static readonly List<string> sceneNames = new List<string>();
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
		internal static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static bool building;
		static string pending;
		internal static string sceneName;
		public static bool quit;

		public static void AddScene(string name, Action build)
		{
			sceneNames.Add(name);
			builders[name] = build;
		}

		internal static string SceneAt(int index) { return index >= 0 && index < sceneNames.Count ? sceneNames[index] : "#" + index; }

		internal static void Request(string name) { pending = name; }

		// Back to a new start: no scene, no prefs, time running, no input.
		public static void Reset()
		{
			Clear();
			sceneNames.Clear();
			builders.Clear();
			pending = sceneName = null;
			quit = false;
			Time.Reset();
			AudioListener.volume = 1f;
			QualitySettings.SetQualityLevel(0);
			Input.Clear();
			Input.ResetAxes();
			PlayerPrefs.DeleteAll();
		}

		static void Clear()
		{
			foreach (GameObject o in objects) o.destroyed = true;
			objects.Clear();
			behaviours.Clear();
			coroutines.Clear();
			starting.Clear();
			touching.Clear();
		}

		public static void LoadScene(string name)
		{
			if (!builders.ContainsKey(name)) { Debug.LogError("Scene '" + name + "' couldn't be loaded"); return; }
			Clear();
			sceneName = name;
			building = true;
			try { builders[name](); }
			finally { building = false; }
			foreach (MonoBehaviour b in behaviours.ToArray())
				if (b.gameObject.activeInHierarchy) Wake(b);
		}

		// Awake once, then OnEnable, then Start before the behaviour's first Update.
		internal static void Wake(MonoBehaviour b)
		{
			// Behaviours added while a builder runs get no Awake until LoadScene wakes them after
			// the builder returns, unlike Unity, where AddComponent on an active object calls
			// Awake immediately.
			if (building) return;
			if (!b.awoken)
			{
				b.awoken = true;
				Send(b, "Awake");
			}
			if (b.isActiveAndEnabled)
			{
				Send(b, "OnEnable");
				if (!b.started && !starting.Contains(b)) starting.Add(b);
			}
		}

		public static void Frame()
		{
			Time.Advance();
			while (starting.Count > 0)
			{
				MonoBehaviour[] now = starting.ToArray();
				starting.Clear();
				foreach (MonoBehaviour b in now)
				{
					if (b.started || !b.isActiveAndEnabled) continue;
					b.started = true;
					Send(b, "Start");
				}
			}
			if (Time.timeScale != 0) Physics.Step(() => Each("FixedUpdate"));
			Each("Update");
			foreach (Coroutine c in coroutines.ToArray())
			{
				if (c.done || c.frame == Time.frameCount || Time.timeAsDouble < c.resumeAt) continue;
				Step(c);
			}
			coroutines.RemoveAll(c => c.done);
			Each("LateUpdate");
			if (pending != null)
			{
				string name = pending;
				pending = null;
				LoadScene(name);
			}
			Input.Clear();
		}

		static void Each(string message)
		{
			foreach (MonoBehaviour b in behaviours.ToArray())
				if (b.started && b.isActiveAndEnabled) Send(b, message);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
		{
			if (!owner.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + owner.gameObject.name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine { owner = owner, routine = routine, name = name };
			coroutines.Add(c);
			Step(c);
			return c;
		}

		// Runs a coroutine to its next yield: null waits a frame, WaitForSeconds counts scaled time.
		static void Step(Coroutine c)
		{
			bool more;
			try { more = c.routine.MoveNext(); }
			catch (Exception e) { Debug.LogException(e); more = false; }
			if (!more) { c.done = true; return; }
			WaitForSeconds wait = c.routine.Current as WaitForSeconds;
			c.frame = wait == null ? Time.frameCount : -1;
			c.resumeAt = wait == null ? 0 : Time.timeAsDouble + wait.seconds - 1e-6;
		}

		internal static MethodInfo Find(Type type, string name, int parameters)
		{
			var key = (type, name, parameters);
			if (methods.TryGetValue(key, out MethodInfo found)) return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length == parameters) { found = m; break; }
			return methods[key] = found;
		}

		// Sends a message by name, private methods too; an exception is logged as Unity does.
		internal static void Send(MonoBehaviour b, string message, object argument = null)
		{
			MethodInfo m = Find(b.GetType(), message, argument == null ? 0 : 1);
			if (m == null) return;
			try { m.Invoke(b, argument == null ? null : new[] { argument }); }
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
		}

		internal static void SendToObject(GameObject go, string message, object argument = null)
		{
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour b) Send(b, message, argument);
		}

		internal static IEnumerable<T> All<T>() where T : Component
		{
			foreach (GameObject o in objects.ToArray())
				foreach (Component c in o.components)
					if (c is T t) yield return t;
		}
	}
}
