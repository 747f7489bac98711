// Plays the example as a player does, from a fresh start, and keeps what the game prints.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
	static StringWriter output;

	public static string Output { get { return output.ToString(); } }

	/// <summary>A new run of the example; saved preferences are forgotten unless kept.</summary>
	public static void Begin(string level = "Loader", bool keepPreferences = false)
	{
		if (!keepPreferences) Engine.Reset(true);
		output = new StringWriter();
		Console.SetOut(output);
		Player.Start(level);
	}

	public static void Do(params string[] commands)
	{
		foreach (string command in commands) Player.Do(command);
	}

	public static void Frames(int count) { Do("frames " + count); }

	public static void Until(Func<bool> done, int most = 6000)
	{
		for (int frames = 0; !done(); frames++)
		{
			Assert.True(frames < most, "not reached in " + most + " frames");
			Frames(1);
		}
	}

	public static void UntilLevel(string level) { Until(() => Application.loadedLevelName == level); }

	/// <summary>What a show command prints now.</summary>
	public static string Show()
	{
		int start = Output.Length;
		Do("show");
		return Output.Substring(start);
	}

	/// <summary>How many times the game has printed a text.</summary>
	public static int Printed(string text) { return Output.Split(text).Length - 1; }

	public static GameObject Find(string name) { return GameObject.Find(name); }

	public static T Script<T>(string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }

	public static void ToFrontend()
	{
		Begin();
		UntilLevel("Frontend");
		Frames(1);
	}

	public static void ToGame()
	{
		ToFrontend();
		Do("tap 480 265");
		UntilLevel("Game01");
	}

	public static GameManager Manager { get { return Script<GameManager>("GameManager"); } }
	public static Transform Tyre { get { return Find("Tyre").transform; } }
	public static UpdateTyre TyreScript { get { return Script<UpdateTyre>("Tyre"); } }
	public static int Score { get { return Script<ScoreManagerScript>("ScoreManager").GetScore(); } }
	public static float TimeLeft { get { return Script<TimerScript>("Timer").TimeRemaining; } }

	/// <summary>Revs the given number of times in the countdown, then plays on to go.</summary>
	public static void Launch(int revs)
	{
		Until(() => Manager.GetState() == GameManager.eGameState.eGameState_START);
		for (int i = 0; i < revs; i++) Do("key r", "frames 2");
		Until(() => Manager.GetState() == GameManager.eGameState.eGameState_PLAY);
	}

	/// <summary>Tilts the tyre toward lane z and holds it there.</summary>
	public static void Steer(float z)
	{
		Do("tilt " + (z > Tyre.position.z ? "-0.3" : "0.3"));
		Until(() => Math.Abs(Tyre.position.z - z) < 0.1f);
		Do("tilt " + (z > Tyre.position.z ? "-0.03" : "0.03"));
		Until(() => Math.Abs(Tyre.position.z - z) < 0.01f);
		Do("tilt 0");
	}
}
