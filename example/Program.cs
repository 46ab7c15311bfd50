// Plays Unity's part for the game's scripts: loads each scene by name (built in code by Scenes),
// runs frames at a fixed step, and routes the typed commands: taps, waits and the marker's tracking.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Vuforia;

public static class Program
{
	/// <summary>The game time of one frame, in seconds.</summary>
	public const float step = 0.02f;

	/// <summary>Arguments: the letters puzzle, the AR animal, and that animal's marker name.</summary>
	public static int Main(string[] args)
	{
		if (args.Length > 0) Scenes.puzzle = args[0];
		if (args.Length > 1) { Scenes.animal = args[1]; Scenes.marker = args[1].ToLowerInvariant() + "_marker"; }
		if (args.Length > 2) Scenes.marker = args[2];
		foreach (string script in new[] { Scenes.puzzle, Scenes.animal + "Handler", "Button" + Scenes.animal })
		{
			if (Scenes.game.GetType(script) == null)
			{
				Console.Error.WriteLine("no script named " + script);
				return 2;
			}
		}
		Console.WriteLine("commands: press NAME, release NAME, wait SECONDS, show, found, lost, quit");
		Scenes.Load("splash");
		string line;
		while ((line = Console.ReadLine()) != null && Execute(line)) { }
		return 0;
	}

	/// <summary>Runs one typed command; false when it is quit.</summary>
	public static bool Execute(string line)
	{
		string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
		string argument = words.Length > 1 ? words[1].Trim() : "";
		switch (words.Length == 0 ? "" : words[0])
		{
			case "":
				break;
			case "press":
				Frame(() => Tap(argument, "OnMouseDown"));
				break;
			case "release":
				Frame(() => Tap(argument, "OnMouseUp"));
				break;
			case "wait":
				float seconds;
				if (!float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
					Console.WriteLine("wait takes a number of seconds");
				for (float t = step / 2; t < seconds; t += step) Frame(null);
				break;
			case "show":
				Show();
				break;
			case "found":
				Frame(() => Track(TrackableBehaviour.Status.TRACKED));
				break;
			case "lost":
				Frame(() => Track(TrackableBehaviour.Status.NOT_FOUND));
				break;
			case "quit":
				return false;
			default:
				Console.WriteLine("unknown command: " + line.Trim());
				break;
		}
		return true;
	}

	/// <summary>One frame with the command as its input; a level asked for during it loads after it.</summary>
	static void Frame(Action input)
	{
		Engine.Step(step, input);
		if (Engine.levelToLoad != null)
		{
			string level = Engine.levelToLoad;
			Engine.levelToLoad = null;
			Scenes.Load(level);
		}
	}

	/// <summary>As Unity does, the mouse message goes to the active object of that name whose collider is on.</summary>
	static void Tap(string name, string message)
	{
		GameObject target = Engine.Objects.FirstOrDefault(go => go.name == name && go.activeInHierarchy
			&& go.GetComponent<Collider>() is Collider collider && collider.enabled);
		if (target == null) Console.WriteLine("nothing to tap named " + name);
		else target.SendMessage(message, SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>Plays the camera: sets the status of the scene's marker.</summary>
	static void Track(TrackableBehaviour.Status status)
	{
		TrackableBehaviour marker = Engine.Objects.Select(go => go.GetComponent<TrackableBehaviour>()).FirstOrDefault(t => t != null);
		if (marker == null) Console.WriteLine("no marker in this scene");
		else marker.SetStatus(status);
	}

	static void Show()
	{
		foreach (GameObject go in Engine.Objects.Where(o => o.activeInHierarchy))
		{
			string line = go.name + " at " + go.transform.position + " scale " + go.transform.localScale;
			Animation animation = go.GetComponent<Animation>();
			if (animation != null)
				line += ", plays " + (animation.Cast<AnimationState>().Select(s => s.name).FirstOrDefault(animation.IsPlaying) ?? "nothing");
			GUITexture texture = go.GetComponent<GUITexture>();
			if (texture != null) line += ", texture " + (texture.texture ? texture.texture.name : "none");
			Console.WriteLine(line);
		}
	}
}
