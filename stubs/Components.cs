// Stand-in for Unity's built-in components: Animator, AudioSource, AudioClip, AudioListener,
// Light, Camera, MeshRenderer and Material. They keep their state; nothing is drawn or heard.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		internal readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { return bools.TryGetValue(name, out bool v) && v; }
		public void SetFloat(string name, float value) { floats[name] = value; }
		public IEnumerable<string> trueBools { get { foreach (var kv in bools) if (kv.Value) yield return kv.Key; } }
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public class Light : Behaviour
	{
		public int cullingMask = -1;
	}

	public class Camera : Behaviour
	{
		/// <summary>
		/// The screen point is ignored: the ray always runs forward from the camera, unlike Unity,
		/// which casts through the given point.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 pos) { return new Ray(transform.position, transform.forward); }
	}

	public class Material
	{
		public Color color = Color.white;
	}

	public class MeshRenderer : Component
	{
		public Material material = new Material();
	}
}
