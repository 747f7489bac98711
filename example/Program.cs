// The example does the engine's part: it builds the levels (Levels.cs), starts the first one, or
// the one named by its argument, and plays frames as the commands on standard input say.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		Player.Run(args.Length > 0 ? args[0] : "Loader", Console.In);
	}
}

public static class Player
{
	/// <summary>Starts the game afresh at a level (saved preferences are read back) and carries
	/// out each command, one a line.</summary>
	public static void Run(string level, TextReader commands)
	{
		Start(level);
		string line;
		while ((line = commands.ReadLine()) != null) Do(line);
	}

	public static void Start(string level)
	{
		Levels.Register();
		Engine.Reset(false);
		Engine.Start(level);
	}

	/// <summary>Carries out one command line; a blank line or one starting with # is skipped.</summary>
	public static void Do(string line)
	{
		line = line.Trim();
		if (line.Length > 0 && !line.StartsWith("#")) Do(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
	}

	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	/// <summary>A screen pixel counted from the top left, as a touch counts it, from the bottom left.</summary>
	static Vector2 Point(string x, string y) { return new Vector2(Number(x), Screen.height - Number(y)); }

	static void Do(string[] w)
	{
		switch (w[0])
		{
		case "frames":
			for (int i = int.Parse(w[1]); i > 0; i--) Engine.Frame();
			break;
		case "key":
			Input.PressKey(w[1]);
			break;
		case "tilt":
			Input.acceleration = new Vector3(0, Number(w[1]), 0);
			break;
		case "tap":
			Input.AddTouch(0, Point(w[1], w[2]), TouchPhase.Began);
			Input.AddTouch(1, Point(w[1], w[2]), TouchPhase.Ended);
			break;
		case "swipe":
			Input.AddTouch(0, Point(w[1], w[2]), TouchPhase.Began);
			Input.AddTouch(1, Point(w[3], w[4]), TouchPhase.Moved);
			Input.AddTouch(2, Point(w[3], w[4]), TouchPhase.Ended);
			break;
		case "show":
			Show();
			break;
		default:
			Console.WriteLine("unknown command " + w[0]);
			break;
		}
	}

	static void Show()
	{
		Console.WriteLine("level " + Application.loadedLevelName);
		foreach (GameObject go in Engine.Objects)
		{
			Vector3 p = go.transform.position;
			Renderer r = go.renderer;
			string texture = r != null && r.material.mainTexture != null ? " " + r.material.mainTexture.name : "";
			Console.WriteLine("object " + go.name + " " + GUI.Format(p.x) + " " + GUI.Format(p.y) + " " + GUI.Format(p.z) + texture);
		}
		foreach (string call in GUI.Calls) Console.WriteLine(call);
	}
}
