using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The engine stand-in and the console are shared by the whole run.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the example as a user would: a scene loaded by name, then typed commands.</summary>
static class Play
{
	/// <summary>Loads the scene, runs the commands, and returns what they printed.</summary>
	public static string Scene(string scene, params string[] commands)
	{
		Engine.levelToLoad = null;
		Scenes.Load(scene);
		return Commands(commands);
	}

	public static string Commands(params string[] commands)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			foreach (string command in commands) Program.Execute(command);
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString();
	}

	public static GameObject Find(string name) => Engine.Objects.FirstOrDefault(go => go.name == name);

	public static int Count(string output, string line) => Regex.Matches(output, "^" + Regex.Escape(line) + "$", RegexOptions.Multiline).Count;
}
