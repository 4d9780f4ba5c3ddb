// Stand-in for Unity's runtime services: Time, Input, Application, Screen, QualitySettings,
// PlayerPrefs (typed keys in memory, loaded from and saved to a file), Debug and SceneManager.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>
		/// A constant in this stub, while Unity's fixedDeltaTime is a settable property.
		/// </summary>
		public const float fixedDeltaTime = 0.02f;
		static double now;
		public static float timeScale = 1f;
		public static float deltaTime { get; private set; }
		public static double timeAsDouble { get { return now; } }
		public static int frameCount { get; private set; }

		internal static void Advance()
		{
			frameCount++;
			// In this stub deltaTime is this fixed step times timeScale, not measured frame time
			// as in Unity, so at timeScale 1 each Advance adds 0.02 seconds.
			deltaTime = fixedDeltaTime * timeScale;
			now += deltaTime;
		}

		internal static void Reset() { now = 0; timeScale = 1; deltaTime = 0; }
	}

	public enum KeyCode { Escape }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position, deltaPosition;
		public TouchPhase phase;
	}

	// The example sets the input: a key or a touch lasts one frame, the axes and tilt until changed.
	public static class Input
	{
		static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode>();
		static readonly List<Touch> touches = new List<Touch>();
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static Vector3 acceleration;

		public static bool GetKeyUp(KeyCode key) { return keysUp.Contains(key); }
		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float v) ? v : 0; }

		public static void SetKeyUp(KeyCode key) { keysUp.Add(key); }
		public static void SetTouch(Touch touch) { touches.Add(touch); }
		public static void SetAxis(string axisName, float value) { axes[axisName] = value; }

		internal static void Clear() { keysUp.Clear(); touches.Clear(); }
		internal static void ResetAxes() { axes.Clear(); acceleration = Vector3.zero; }
	}

	public enum RuntimePlatform { Android, IPhonePlayer, OSXPlayer }

	public static class Application
	{
		/// <summary>
		/// Always Android in this stub, while Unity reports the platform the player actually runs
		/// on.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		/// <summary>
		/// Only logs the address here; Unity opens it.
		/// </summary>
		public static void OpenURL(string url) { Debug.Log("OpenURL: " + url); }

		public static void Quit()
		{
			Debug.Log("Quit");
			PlayerPrefs.Save();
			Engine.quit = true;
		}

		public static void LoadLevel(int index) { SceneManagement.SceneManager.LoadScene(index); }
		public static void LoadLevel(string name) { SceneManagement.SceneManager.LoadScene(name); }
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class QualitySettings
	{
		static int level;
		public static int GetQualityLevel() { return level; }
		public static void SetQualityLevel(int index) { level = index; }
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		static string file;

		public static int GetInt(string key, int defaultValue = 0) { return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
		public static float GetFloat(string key, float defaultValue = 0f) { return values.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
		public static string GetString(string key, string defaultValue = "") { return values.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void DeleteKey(string key) { values.Remove(key); }
		public static void DeleteAll() { values.Clear(); }

		// One key a line: name, type (int, float or string) and value, separated by tabs.
		public static void Load(string path)
		{
			file = path;
			if (!File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path))
			{
				string[] p = line.Split('\t');
				if (p.Length != 3) continue;
				if (p[1] == "int") values[p[0]] = int.Parse(p[2], CultureInfo.InvariantCulture);
				else if (p[1] == "float") values[p[0]] = float.Parse(p[2], CultureInfo.InvariantCulture);
				else values[p[0]] = p[2];
			}
		}

		public static void Save()
		{
			if (file == null) return;
			List<string> lines = new List<string>();
			foreach (var kv in values)
				lines.Add(kv.Key + "\t" + (kv.Value is int ? "int" : kv.Value is float ? "float" : "string") + "\t" + Convert.ToString(kv.Value, CultureInfo.InvariantCulture));
			File.WriteAllLines(file, lines);
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
		public static void LogException(Exception exception) { Console.WriteLine("Exception: " + exception); }
	}

	public class HideInInspector : Attribute { }
	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }

	[AttributeUsage(AttributeTargets.Class)]
	public class RequireComponent : Attribute
	{
		/// <summary>
		/// The type is ignored in this stub, so nothing adds the required component as Unity does.
		/// </summary>
		public RequireComponent(Type requiredComponent) { }
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
		public GameObject[] GetRootGameObjects() { return Engine.objects.FindAll(o => o.transform.parent == null).ToArray(); }
	}

	// Loads at the end of the frame; the builder registered under the name makes the objects.
	public static class SceneManager
	{
		public static Scene GetActiveScene() { return new Scene { name = Engine.sceneName }; }

		public static void LoadScene(string sceneName) { Engine.Request(sceneName); }
		public static void LoadScene(int sceneBuildIndex) { Engine.Request(Engine.SceneAt(sceneBuildIndex)); }
	}
}
