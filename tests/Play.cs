using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the example as a player would and keeps what it printed.</summary>
public abstract class Play
{
	StringWriter output;

	protected Play()
	{
		output = new StringWriter();
		Console.SetOut(output);
		Restart();
	}

	/// <summary>A fresh run of the program: its statics as a new process has them, then the start.</summary>
	protected static void Restart()
	{
		GAHelper.Events.Clear();
		Social.Achievements.Clear();
		Social.Scores.Clear();
		PistonComressor.IsTriggered = LIFTmoveMent.Lifted = false;
		GamePlayButtons.Hvale = 0;
		UnityEngine.Random.seed = 7;
		Program.Start();
	}

	protected void Do(params string[] lines)
	{
		foreach (var line in lines) Program.Do(line);
	}

	/// <summary>Taps play and lands the ball on the start platform.</summary>
	protected void Game(int ball = 0)
	{
		PlayerPrefs.SetInt("Selected Ball", ball);
		Do("click PlayBtn", "wait 1.5", "hit Ball StartPlatform", "wait 0.02");
	}

	protected string Printed => output.ToString();
	protected int Count(string text) => Regex.Matches(Printed, Regex.Escape(text)).Count;
	protected static int Coins => PlayerPrefs.GetInt("MyCoins");
	protected static GameObject Find(string name) => Engine.Find(name);
	protected static float X(string name) => Find(name).transform.position.x;
	protected static float Y(string name) => Find(name).transform.position.y;
	protected static bool Shown(string name) => Find(name).activeSelf;
	protected static string[] Clones() => Engine.Live().Where(g => g.name.EndsWith("(Clone)")).Select(g => g.name).ToArray();
}
