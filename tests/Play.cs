using System;
using System.IO;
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
		GAHelper.Events.Clear();
		Social.Achievements.Clear();
		Social.Scores.Clear();
		UnityEngine.Random.seed = 7;
		Program.Start();
	}

	protected void Do(params string[] lines)
	{
		foreach (var line in lines) Program.Do(line);
	}

	protected string Printed => output.ToString();

	protected static GameObject Find(string name) => Engine.Find(name);
}
