// Stand-in for the Unity engine: time, mouse input, saved preferences, random numbers, logging and
// the application calls.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	/// <summary>A frame is 0.02 s of game time scaled by timeScale; timeScale survives a level load.</summary>
	public static class Time
	{
		internal static double now;
		public static float timeScale = 1;

		public static float time { get { return (float) now; } }
		public static float deltaTime { get; internal set; }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Input
	{
		static bool held, wasHeld;
		static bool pressed;
		internal static bool released;

		public static Vector3 mousePosition { get; private set; }
		public static bool anyKey { get { return held; } }

		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && pressed; }

		/// <summary>For the host: where the mouse is and whether button 0 is held, from the next frame on.</summary>
		public static void SetMouse(Vector3 position, bool down)
		{
			mousePosition = position;
			held = down;
		}

		internal static void NextFrame()
		{
			pressed = held && !wasHeld;
			released = wasHeld && !held;
			wasHeld = held;
		}
	}

	/// <summary>Kept in memory, and in a file when the host names one.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();
		static string file;

		/// <summary>For the host: forgets all keys, then reads them from the file if there is one (null: none).</summary>
		public static void Open(string path)
		{
			values.Clear();
			file = path;
			if (path != null && File.Exists(path))
				foreach (string line in File.ReadAllLines(path))
				{
					string[] pair = line.Split('\t');
					values[pair[0]] = int.Parse(pair[1]);
				}
		}

		public static int GetInt(string key) { return GetInt(key, 0); }

		public static int GetInt(string key, int defaultValue)
		{
			int value;
			return values.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			int old;
			if (values.TryGetValue(key, out old) && old == value)
				return;
			values[key] = value;
			if (file != null)
				File.WriteAllLines(file, values.Select(pair => pair.Key + "\t" + pair.Value));
		}
	}

	public static class Random
	{
		static System.Random generator = new System.Random();

		public static int seed { set { generator = new System.Random(value); } }

		/// <summary>The maximum is left out.</summary>
		public static int Range(int min, int max) { return generator.Next(min, max); }

		/// <summary>Both ends are included; min may be above max.</summary>
		public static float Range(float min, float max) { return min + (max - min) * generator.Next(16777217) / 16777216f; }
	}

	public static class Debug
	{
		public static void Log(object message) { System.Console.WriteLine(message); }
	}

	public static class Application
	{
		/// <summary>The level is loaded at the end of the frame.</summary>
		public static void LoadLevel(string name) { Engine.nextLevel = name; }

		public static void OpenURL(string url) { Debug.Log("open URL: " + url); }
	}
}
