// The scenes that Unity would load from the game's scene files, built in code by name instead.
using System;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	/// <summary>The game's scripts.</summary>
	public static readonly Assembly game = typeof(Loading).Assembly;

	public static string puzzle = "CatLetters", animal = "Cat", marker = "cat_marker";

	/// <summary>Replaces the objects of the scene before with those of the one named.</summary>
	public static void Load(string scene)
	{
		Engine.Clear();
		switch (scene)
		{
			case "splash":
				new GameObject("splash").AddComponent<LoadingSplash>();
				break;
			case "menu":
				string[] names = { "buy", "free", "ar", "how", "play" };
				for (int i = 0; i < names.Length; i++) Button(names[i], new Vector3(0, 2 - i, 0));
				break;
			case "how":
				Button("back", new Vector3(-3, 2, 0));
				break;
			case "loading":
				new GameObject("loading").AddComponent<Loading>();
				break;
			case "Animals_Bubbles":
				break;
			case "ar":
				break;
			default:
				Console.WriteLine("no scene named " + scene);
				break;
		}
	}

	/// <summary>A button as on the menu: buttonHandlerMenu, and PressEffect with its click sound.</summary>
	static GameObject Button(string name, Vector3 position)
	{
		GameObject button = Make(name, null, position);
		button.AddComponent<AudioSource>();
		button.AddComponent<Collider>();
		button.AddComponent<buttonHandlerMenu>();
		button.AddComponent<PressEffect>().clickSnd = new AudioClip { name = "click" };
		return button;
	}

	static GameObject Make(string name, GameObject parent, Vector3 localPosition)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.localPosition = localPosition;
		return go;
	}
}
