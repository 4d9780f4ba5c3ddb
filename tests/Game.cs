// Drives the example as a player would: a new install with the given prefs, typed commands,
// and what the program printed since the last look.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
	static StringWriter output;

	public static void Start(Action prefs = null)
	{
		Engine.Reset();
		prefs?.Invoke();
		output = new StringWriter();
		Console.SetOut(output);
		Example.Program.Start(null);
	}

	// Runs the commands and returns what they printed; "show" prints the screen.
	public static string Run(params string[] commands)
	{
		foreach (string command in commands) Example.Program.Run(command);
		string text = output.ToString();
		output.GetStringBuilder().Clear();
		Assert.DoesNotContain("Exception", text);
		return text;
	}

	public static GameObject Find(string name) { return GameObject.Find(name); }
	public static T Find<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }
	public static string Scene { get { return UnityEngine.SceneManagement.SceneManager.GetActiveScene().name; } }

	// Opens the story level select and presses the level's button.
	public static void Level(int level, Action prefs = null)
	{
		Start(() => { prefsMGS.SetInt("mevcut_seviye", level); prefsMGS.SetInt("seviye_durumu", level); prefs?.Invoke(); });
		Run("click oyna", "wait 0.5", "click hikaye", "wait 0.5", "click seviye_" + level);
	}

	// Puts the car where the player drove it: stopped on the park spot, facing the given way.
	public static void Place(float x, float z, float facing)
	{
		Transform car = GameObject.FindGameObjectWithTag("Player").transform;
		car.position = new Vector3(x, 0, z);
		car.eulerAngles = new Vector3(0, facing, 0);
		Run("wait 0.1");
	}

	public static void Park(float facing)
	{
		Vector3 spot = Find("park_alani").transform.position;
		Place(spot.x, spot.z, facing);
	}
}
