// The start: does the engine's part for the game. It loads "Menu", reads one command a line from
// standard input until `quit` or the end of input, then saves the prefs to the file given.
using System;
using System.Globalization;
using System.Text;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

namespace Example
{
	public static class Program
	{
		public static void Main(string[] args)
		{
			// The first argument, if there is one, names the prefs file that is loaded before any
			// scene is built. With no arguments nothing is loaded, but PlayerPrefs.Save still runs
			// at the end.
			Start(args.Length > 0 ? args[0] : null);
			string line;
			// The loop ends in one of three ways: game code sets Engine.quit, standard input runs
			// out (ReadLine gives null), or Run returns false. The prefs are saved afterwards in
			// every case.
			while (!Engine.quit && (line = Console.ReadLine()) != null && Run(line)) { }
			PlayerPrefs.Save();
		}

		public static void Start(string prefsFile)
		{
			if (prefsFile != null) PlayerPrefs.Load(prefsFile);
			Scenes.Register();
			Engine.LoadScene("Menu");
		}

		/// <summary>
		/// Number parses only the last word, so "slide ses_slider 0.5" gives 0.5. The invariant
		/// culture makes '.' the decimal point whatever the machine's locale, and a last word that
		/// is not a number makes float.Parse throw.
		/// </summary>
		static float Number(string[] words) { return float.Parse(words[words.Length - 1], CultureInfo.InvariantCulture); }

		// Runs one command and then one frame (show only prints); false once the player quits.
		public static bool Run(string line)
		{
			// RemoveEmptyEntries keeps doubled spaces from producing empty words. A blank line
			// therefore has no words and returns true without running a frame.
			string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) return true;
			// The target is null when the line has only one word or no object has that name. The
			// null-conditional GetComponent calls below then give null, and the command falls
			// through to its "no active" message.
			GameObject target = words.Length > 1 ? GameObject.Find(words[1]) : null;
			switch (words[0])
			{
				case "show": Show(); return true;
				case "quit": return false;
				case "click":
					Button button = target?.GetComponent<Button>();
					// A button that exists but is not interactable is reported like a missing one
					// and is never clicked.
					if (button != null && button.interactable) button.onClick.Invoke();
					else Console.WriteLine("no active button " + words[1]);
					break;
				case "toggle":
					Toggle toggle = target?.GetComponent<Toggle>();
					if (toggle != null) toggle.isOn = true;
					else Console.WriteLine("no active toggle " + words[1]);
					break;
				case "slide":
					Slider slider = target?.GetComponent<Slider>();
					if (slider != null) slider.value = Number(words);
					else Console.WriteLine("no active slider " + words[1]);
					break;
				// Any argument is ignored. The command always releases Escape for this one frame.
				case "key": Input.SetKeyUp(KeyCode.Escape); break;
				// This is one moving touch at (540, 960) whose horizontal delta is the last word,
				// so "swipe -40" drags 40 pixels to the left.
				case "swipe": Input.SetTouch(new Touch { position = new Vector2(540, 960), deltaPosition = new Vector2(Number(words), 0), phase = TouchPhase.Moved }); break;
				case "gas": Input.SetAxis("Vertical", Number(words)); break;
				case "steer": Input.SetAxis("Horizontal", Number(words)); break;
				// Only the x tilt is set. CarController reads it as steering when "kontrol_tipi"
				// is 1.
				case "tilt": Input.acceleration = new Vector3(Number(words), 0, 0); break;
				case "wait":
					for (int i = (int)Math.Round(Number(words) / Time.fixedDeltaTime); i > 1; i--) Engine.Frame();
					break;
				default: Console.WriteLine("unknown command: " + line); return true;
			}
			Engine.Frame();
			// This also reports false when game code run during the frame has set Engine.quit.
			return !Engine.quit;
		}

		// The screen: the scene name, each active object indented under its parent with its state.
		public static void Show()
		{
			Console.WriteLine("scene " + SceneManager.GetActiveScene().name);
			// Only the root objects are passed here; the overload walks their children.
			foreach (GameObject o in SceneManager.GetActiveScene().GetRootGameObjects()) Show(o, "");
			Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "volume {0}, quality {1}, time scale {2}{3}",
				AudioListener.volume, QualitySettings.GetQualityLevel(), Time.timeScale, Advertisement.Banner.isShowing ? ", banner shown" : ""));
		}

		static void Show(GameObject o, string indent)
		{
			// An object that is inactive in the hierarchy has no active descendants, so returning
			// here prunes its whole subtree.
			if (!o.activeInHierarchy) return;
			StringBuilder s = new StringBuilder(indent + o.name);
			Text text = o.GetComponent<Text>();
			if (text != null) s.Append(" \"" + text.text + "\"");
			Button button = o.GetComponent<Button>();
			if (button != null) s.Append(button.interactable ? " [button]" : " [button, locked]");
			Toggle toggle = o.GetComponent<Toggle>();
			if (toggle != null) s.Append(toggle.isOn ? " [on]" : " [off]");
			Slider slider = o.GetComponent<Slider>();
			if (slider != null) s.Append(" = " + slider.value.ToString(CultureInfo.InvariantCulture));
			Image image = o.GetComponent<Image>();
			if (image != null) s.Append(" fill " + image.fillAmount.ToString("0.00", CultureInfo.InvariantCulture));
			Animator animator = o.GetComponent<Animator>();
			string flags = animator == null ? "" : string.Join(", ", animator.trueBools);
			if (flags != "") s.Append(" {" + flags + "}");
			AudioSource audio = o.GetComponent<AudioSource>();
			if (audio != null && audio.isPlaying) s.Append(" playing " + audio.clip.name);
			if (o.GetComponent<Tonemapping>() != null) s.Append(o.GetComponent<Tonemapping>().enabled ? " effects on" : " effects off");
			Vector3 at = o.transform.position;
			// The position is printed for any object with a Collider, or for one that is off the
			// origin in x or z, or turned about y. Height is left out, so a car at (0, 0, 5)
			// prints " at (0.0, 5.0) facing 0.0".
			if (o.GetComponent<Collider>() != null || at.x != 0 || at.z != 0 || o.transform.eulerAngles.y != 0)
				s.Append(string.Format(CultureInfo.InvariantCulture, " at ({0:0.0}, {1:0.0}) facing {2:0.0}", at.x, at.z, o.transform.eulerAngles.y));
			Console.WriteLine(s);
			// Each level of children is indented two more spaces than its parent.
			for (int i = 0; i < o.transform.childCount; i++) Show(o.transform.GetChild(i).gameObject, indent + "  ");
		}
	}
}
