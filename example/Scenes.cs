// The scenes that Unity would load from the game's scene files, built in code by name instead.
using System;
using System.Reflection;
using UnityEngine;
using Vuforia;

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
				Bubbles();
				break;
			case "ar":
				Ar();
				break;
			default:
				Console.WriteLine("no scene named " + scene);
				break;
		}
	}

	/// <summary>
	/// The puzzle with every public field filled: letters, bubbles (bubbleNN's letter is N), the
	/// burst that it clones, its GUITextures, Textures and sounds; then the back and reset buttons.
	/// </summary>
	static void Bubbles()
	{
		GameObject board = new GameObject(puzzle);
		board.AddComponent<AudioSource>();
		Component script = board.AddComponent(game.GetType(puzzle));
		int bubbles = 0;
		foreach (FieldInfo field in script.GetType().GetFields())
		{
			object value;
			if (field.FieldType == typeof(GameObject))
			{
				GameObject go = new GameObject(field.Name);
				if (field.Name.StartsWith("bubble"))
				{
					go.transform.position = new Vector3(0.1f + 0.06f * bubbles++, 0.6f, 0);
					go.transform.localScale = new Vector3(0.1f, 0.15f, 0);
					Bubble bubble = go.AddComponent<Bubble>();
					bubble.letter = field.Name.Substring(6, 1);
					bubble.puzzle = board;
					go.AddComponent<RandomPosition>();
					go.AddComponent<Collider>();
				}
				else if (!field.Name.StartsWith("letter"))
				{
					go.SetActive(false);
				}
				value = go;
			}
			else if (field.FieldType == typeof(GUITexture)) value = new GameObject(field.Name).AddComponent<GUITexture>();
			else if (field.FieldType == typeof(Texture)) value = new Texture { name = field.Name };
			else if (field.FieldType == typeof(AudioClip)) value = new AudioClip { name = field.Name };
			else continue;
			field.SetValue(script, value);
		}
		Button("back", new Vector3(-3, 2, 0));
		Button("reset", new Vector3(3, 2, 0));
	}

	/// <summary>
	/// The marker (its placeholder mesh, tracking and event handler) and under it the animal with
	/// its handler, its food items and its buttons; then the back button and the AR camera. What is
	/// under the marker is hidden until the camera finds it.
	/// </summary>
	static void Ar()
	{
		GameObject target = new GameObject(marker);
		target.AddComponent<MeshRenderer>();
		target.AddComponent<MeshFilter>();
		target.AddComponent<TurnOffBehaviour>();
		target.AddComponent<TrackableBehaviour>().TrackableName = marker;
		target.AddComponent<WireframeTrackableEventHandler>();
		GameObject center = Make("center", target, Vector3.zero);
		GameObject body = Make(animal, target, new Vector3(0, 0, 1));
		body.AddComponent<Renderer>();
		Animation clips = body.AddComponent<Animation>();
		Component handler = body.AddComponent(game.GetType(animal + "Handler"));
		foreach (FieldInfo field in handler.GetType().GetFields())
		{
			if (field.FieldType == typeof(Transform)) field.SetValue(handler, center.transform);
			else if (field.FieldType == typeof(Animation)) field.SetValue(handler, clips);
			else if (field.FieldType == typeof(GameObject)) field.SetValue(handler, Make(field.Name, body, Vector3.zero));
		}
		GameObject food = Make("foodItems", target, new Vector3(0.5f, 0, 0.5f));
		food.AddComponent<Renderer>();
		food.SetActive(false);
		string[] names = { "walk", "quadu", "talk", "food", "camera" };
		for (int i = 0; i < names.Length; i++)
		{
			GameObject button = Make(names[i], target, new Vector3(i - 2, 0, -1));
			button.AddComponent<AudioSource>();
			button.AddComponent<Renderer>();
			button.AddComponent<Collider>();
			Component script = button.AddComponent(game.GetType("Button" + animal));
			foreach (FieldInfo field in script.GetType().GetFields())
			{
				if (field.FieldType == typeof(AudioClip)) field.SetValue(script, new AudioClip { name = field.Name });
				else if (field.FieldType == typeof(GameObject)) field.SetValue(script, field.Name == "foodItems" ? food : body);
			}
		}
		foreach (Renderer part in target.GetComponentsInChildren<Renderer>(true)) part.enabled = false;
		foreach (Collider part in target.GetComponentsInChildren<Collider>(true)) part.enabled = false;
		Button("back", new Vector3(-3, 2, 0));
		new GameObject("ARCamera").AddComponent<VideoBackgroundBehaviour>();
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
