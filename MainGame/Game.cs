/*
 * Turns text commands into frames of the loaded MainGame scene and reports what happened. Start
 * registers the scene builder and loads it, so it must run before Run, Status or Find, which all
 * search Engine.objects. Run splits a command into a verb and its arguments, captures console
 * output while Press, Frames, Show or Send run, and then folds repeated output lines together.
 * Status reads the scene's shown labels, scripts and PlayerPrefs into one summary line.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// What the Unity player does around the scene: loads MainGame, runs frames with the mouse input of
/// each command, and reports what the scripts computed.
/// </summary>
public static class Game
{
	/// <summary>
	/// Order matters: Status names the first model in this list that is active, so if two were
	/// shown, the earlier one wins.
	/// </summary>
	static readonly string[] Cats = { "OrangePlayer", "BluePlayer", "GreyPlayer", "PinkPlayer", "GoldPlayer", "PurplePlayer", "GreenPlayer", "BlackPlayer" };

	/// <summary>Loads the scene at normal speed; PlayerPrefs come from the file if one is named.</summary>
	public static void Start(string prefsFile)
	{
		// Engine.Load looks the level up in this table, so the builder must be registered before
		// Load is called.
		Engine.scenes["MainGame"] = MainGameScene.Build;
		PlayerPrefs.Open(prefsFile);
		Time.timeScale = 1;
		Engine.Load("MainGame");
	}

	/// <summary>Runs one command and returns what the game printed meanwhile, each line once with its count.</summary>
	public static string Run(string command)
	{
		string[] words = command.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string verb = words.Length == 0 ? "" : words[0];
		string rest = string.Join(" ", words.Skip(1));
		// For "hold Main Camera 0.5" the words are hold, Main, Camera and 0.5, so last is "0.5"
		// and middle is "Main Camera"; object names may therefore hold spaces. With two words or
		// fewer, both last and middle are empty.
		string last = words.Length > 2 ? words[words.Length - 1] : "";
		string middle = string.Join(" ", words.Skip(1).Take(words.Length - 2));
		TextWriter console = Console.Out;
		StringWriter printed = new StringWriter();
		// The finally block puts the old writer back even when a command throws, so later output
		// still reaches the real console.
		Console.SetOut(printed);
		try
		{
			float seconds;
			if (verb == "tap")
				Press(rest, Engine.FrameTime);
			else if (verb == "hold" && float.TryParse(last, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
				Press(middle, seconds);
			else if (verb == "wait" && float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
				Frames(seconds);
			else if (verb == "show")
				Show(rest);
			else if (verb == "send" && words.Length > 2)
				Send(middle, last);
			else
				Console.WriteLine("unknown command: " + command.Trim() + " (tap NAME, hold NAME SECONDS, wait SECONDS, show NAME, send NAME MESSAGE, quit)");
		}
		finally
		{
			Console.SetOut(console);
		}
		List<string> lines = new List<string>();
		Dictionary<string, int> counts = new Dictionary<string, int>();
		// Lines keep the order in which they first appear; a line printed three times comes out
		// once as "LINE (x3)". Blank lines and trailing carriage returns are dropped.
		foreach (string line in printed.ToString().Split('\n').Select(l => l.TrimEnd('\r')).Where(l => l.Length > 0))
		{
			if (!counts.ContainsKey(line))
				lines.Add(line);
			counts[line] = counts.GetValueOrDefault(line) + 1;
		}
		return string.Concat(lines.Select(line => line + (counts[line] > 1 ? " (x" + counts[line] + ")" : "") + "\n"));
	}

	/// <summary>The object of that name, the active one if there is one.</summary>
	public static GameObject Find(string name)
	{
		// Active objects sort first, and OrderBy is stable, so ties keep scene order; returns null
		// when nothing has the name.
		return Engine.objects.Where(go => go.name == name).OrderBy(go => go.active ? 0 : 1).FirstOrDefault();
	}

	/// <summary>
	/// The start label counts as up only while its object is active and its renderer is enabled;
	/// empty meter text is reported as 0.
	/// </summary>
	public static string Status()
	{
		GameObject player = Find("Player");
		GameObject label = Find("TapToStart");
		CoinsNumberEngine coins = Find("Meters").GetComponent<CoinsNumberEngine>();
		GameObject cat = Cats.Select(Find).FirstOrDefault(model => model.activeSelf);
		return string.Format(CultureInfo.InvariantCulture,
			"meters {0} | coins {1} | total {2} | best {3} | speed {4:F2} | player {5} {6} | cat {7} | start label {8} | pause menu {9} | game over {10} | store {11}",
			coins.MetersText.text.Length == 0 ? "0" : coins.MetersText.text, coins.CoinsNumber, PlayerPrefs.GetInt("AllCoins"), PlayerPrefs.GetInt("highScore"),
			Find("_Scripts").GetComponent<GameEngine>().moveSpeed, player.active ? "at" : "hidden at", player.transform.position,
			cat == null ? "none" : cat.name.Replace("Player", ""), YesNo(label.active && label.renderer.enabled), YesNo(Find("PauseMenu").active),
			YesNo(Find("GameOver").active), YesNo(Find("StoreBack").active));
	}

	static string YesNo(bool shown)
	{
		return shown ? "up" : "no";
	}

	/// <summary>The mouse pressed over the object for the given time, then released for a frame.</summary>
	static void Press(string name, float seconds)
	{
		GameObject target = Find(name);
		if (target == null || !target.active)
		{
			Console.WriteLine("no active object named " + name);
			return;
		}
		// The mouse sits at the target's position, and Engine.Frame picks whatever collider the
		// camera ray there hits, which can be an object in front of the target.
		Input.SetMouse(target.transform.position, true);
		Frames(seconds);
		Input.SetMouse(target.transform.position, false);
		// This extra frame gives Engine.Frame a frame in which to see the release and send
		// OnMouseUp to the object picked at press time.
		Engine.Frame();
	}

	static void Frames(float seconds)
	{
		// The frame count is seconds / 0.02 rounded, with at least one: wait 0.5 runs 25 frames, a
		// tap runs 1, and wait 0.001 still runs 1.
		for (int frame = 0; frame < Math.Max(1, (int) Math.Round(seconds / Engine.FrameTime)); frame++)
			Engine.Frame();
	}

	static void Show(string name)
	{
		GameObject go = Find(name);
		if (go == null)
			Console.WriteLine("no object named " + name);
		else
		{
			TextMesh text = go.GetComponent<TextMesh>();
			Console.WriteLine(name + ": " + (go.active ? "active" : "inactive") + " at " + go.transform.position + (text == null ? "" : ", text \"" + text.text.Trim() + "\""));
		}
	}

	static void Send(string name, string message)
	{
		GameObject go = Find(name);
		if (go == null)
			Console.WriteLine("no object named " + name);
		else
			go.SendMessage(message);
	}
}
