/*
 * Checks the AR scene end to end. Each test picks an animal and a marker through the static Scenes
 * fields and loads the "ar" scene. It then drives tracking ("found", "lost") and the buttons
 * through Play's typed commands, and reads back animation clips, object state, printed lines and
 * written files. Scenes and PlayerPrefs are static, so each test sets what it needs before Load.
 * Later helpers read those same values: Clips looks up the object named by Scenes.animal.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Vuforia;
using Xunit;

public class ArTests
{
	/// <summary>
	/// Sets the animal and marker before the scene loads, then lets 0.1 seconds pass so the scene's
	/// start-up runs; returns whatever loading printed.
	/// </summary>
	static string Load(string animal, string marker)
	{
		Scenes.animal = animal;
		Scenes.marker = marker;
		return Play.Scene("ar", "wait 0.1");
	}

	/// <summary>
	/// Looked up anew on each access, so it always follows the animal of the most recent Load.
	/// </summary>
	static Animation Clips => Play.Find(Scenes.animal).GetComponent<Animation>();

	/// <summary>
	/// The clip name doubles as the failure message; the speed is compared exactly, as a float.
	/// </summary>
	static void AssertPlays(string clip, float speed)
	{
		Assert.True(Clips.IsPlaying(clip), clip);
		Assert.Equal(speed, Clips[clip].speed);
	}

	/// <summary>
	/// Each row gives the animal object, its marker, the clip playing after load, then the clips
	/// expected after walking, after releasing walk (idle), for quadu with its speed, for talk with
	/// its speed, and after the second food press. Names may repeat across columns, e.g. Duck's
	/// quadu is Walk. Swan and Shark end on an eat clip that differs from their start clip.
	/// </summary>
	[Theory]
	[InlineData("Antilope", "deer_marker", "idle_eat", "walk", "idle_01", "attack_01", 1, "roar", 0.6f, "idle_eat")]
	[InlineData("Bear", "bear_marker", "Eat", "Walk", "Idle", "Attack", 1, "Roar", 0.6f, "Eat")]
	[InlineData("Bronto", "bronto_marker", "eat", "walk", "idle", "attack", 1.5f, "talk", 1.5f, "eat")]
	[InlineData("Cat", "cat_marker", "eat", "walk", "idle", "attack", 1, "roar", 0.6f, "eat")]
	[InlineData("Cheetah", "cheetah_marker", "Eat", "Walk", "Idle", "Attack", 1, "SitIdle", 0.6f, "Eat")]
	[InlineData("Chimp", "chimp_marker", "Eating", "Walk", "Idled", "Attack", 1, "Barking", 0.6f, "Eating")]
	[InlineData("Croc", "croc_marker", "idle_eat", "walk", "turn", "attack_01", 1, "roar", 0.6f, "idle_eat")]
	[InlineData("Dilophosaurus", "dilophosaurus_marker", "eat", "walk", "idle", "attack", 1, "threat", 0.6f, "eat")]
	[InlineData("Dog", "dog_marker", "Eating", "Walk", "Idled", "Attack", 1, "Barking", 0.6f, "Eating")]
	[InlineData("Dolphin", "dolphin_marker", "HeadOut", "Swim", "Swim", "JumpOut", 0.7f, "Talk", 0.6f, "HeadOut")]
	[InlineData("Donkey", "donkey_marker", "Eat", "Walk", "Idle", "FrontAttack", 1, "Attack", 0.6f, "Eat")]
	[InlineData("Duck", "duck_marker", "Eat", "Walk", "Idle", "Walk", 1, "Idle", 0.6f, "Eat")]
	[InlineData("Eagle", "eagle_marker", "Eat", "Flap", "Idle", "Glide", 1, "Attack", 0.6f, "Eat")]
	[InlineData("Elephant", "elephant_marker", "idle_eat", "walk", "idle_02", "roar", 0.25f, "roar", 0.6f, "idle_eat")]
	[InlineData("Giraffe", "giraffe_marker", "idle_eat", "walk", "idle_02", "kick", 1, "roar", 0.6f, "idle_eat")]
	[InlineData("Gorilla", "gorilla_marker", "Eat", "Walk", "Idle", "Attack", 1, "Talk", 0.6f, "Eat")]
	[InlineData("Horse", "horse_marker", "Eat", "walk", "Idle", "BackKick01", 1, "FrontKick", 1, "Eat")]
	[InlineData("Kangaroo", "kangaroo_marker", "Eat", "Walk", "Idle", "Talk", 1, "Talk", 0.6f, "Eat")]
	[InlineData("Lion", "lion_marker", "Bite02", "Walk", "Idle", "Attack01", 1, "Roar", 0.6f, "Bite02")]
	[InlineData("Owl", "owl_marker", "owl_eat", "owl_fly", "owl_idle", "owl_turn", 1, "owl_turn", 0.6f, "owl_eat")]
	[InlineData("Parasaurolophus", "parasaurolophus_marker", "eat", "walk", "idle", "attack", 1, "talk", 0.6f, "eat")]
	[InlineData("Pig", "pig_marker", "idleEat", "walk", "idle", "damaged", 1, "attack", 0.6f, "idleEat")]
	[InlineData("Pterodactyle", "pterodactyl_marker", "idleBark", "fly", "idleFlap", "dieAndFall", 1, "soar", 0.6f, "idleBark")]
	[InlineData("Rhino", "rhino_marker", "idle_eat", "walk", "idle_02", "attack_02", 1, "roar", 0.6f, "idle_eat")]
	[InlineData("Rooster", "rooster_marker", "eat", "walk", "idle", "idle", 1, "talk", 0.6f, "eat")]
	[InlineData("Shark", "shark_marker", "Swim", "Swim", "Swim", "Jump", 1, "Bite", 0.6f, "HeadOut")]
	[InlineData("Sheep", "sheep_marker", "Eat", "Walk", "Idle02", "Idle01", 1.5f, "Talk", 1.5f, "Eat")]
	[InlineData("Swan", "swan_marker", "Idle", "Swim", "Idle", "Wing", 1, "Swim", 0.6f, "Water")]
	[InlineData("Tiger", "tiger_marker", "Eat", "Walk", "Idle", "Attack", 1, "Roar", 0.6f, "Eat")]
	[InlineData("Trex", "trex_marker", "Eating", "Walk", "Idle", "Fight Idle", 1, "Roar", 0.6f, "Eating")]
	[InlineData("Triceratops", "tricerotops_marker", "eat", "walk", "idle", "attack", 1, "roar", 0.6f, "eat")]
	[InlineData("Velociraptor", "velociraptor_marker", "eat", "walk", "idle", "attack", 1, "talk", 0.6f, "eat")]
	[InlineData("Wolf", "wolf_marker", "Eating", "Walk", "Idled", "Attack", 1, "Howling", 0.6f, "Eating")]
	[InlineData("Zebra", "zebra_marker", "idle_eat", "walk", "idle_02", "kick_z", 1, "roar", 0.6f, "idle_eat")]
	public void EveryAnimalAnswersItsButtons(string animal, string marker, string startClip, string walk, string idle,
		string quadu, float quaduSpeed, string talk, float talkSpeed, string eat)
	{
		Load(animal, marker);
		Assert.True(Clips.IsPlaying(startClip), startClip);
		// center is the point the walking animal must circle.
		Transform body = Play.Find(animal).transform, center = Play.Find("center").transform;
		Vector3 before = body.position;
		// The 0.5 second wait gives the walk time to carry the body well past the 0.05 threshold
		// checked below.
		Play.Commands("found", "press food", "release food", "press walk", "wait 0.5");
		Assert.True(Clips.IsPlaying(walk), walk);
		Assert.False(Play.Find("foodItems").activeSelf);
		Assert.True((body.position - before).magnitude > 0.05f, "circles");
		// The distance to center is the same before and after, to 4 decimal places, so the body
		// moved along a circle around center rather than in a straight line.
		Assert.Equal((before - center.position).magnitude, (body.position - center.position).magnitude, 4);
		Play.Commands("release walk", "wait 0.1");
		Assert.True(Clips.IsPlaying(idle), idle);
		Play.Commands("press quadu");
		AssertPlays(quadu, quaduSpeed);
		Play.Commands("release quadu");
		// Only this command's output is kept, so the count below covers this one talk press.
		string sounds = Play.Commands("press talk");
		AssertPlays(talk, talkSpeed);
		// Lines are matched by prefix, so any animal's talk sound counts; it must appear exactly
		// once, neither missing nor repeated.
		Assert.Equal(1, sounds.Split('\n').Count(line => line.StartsWith("sound: talkSound")));
		// This second food press, after walking, shows the food again and switches to the eat
		// clip.
		Play.Commands("release talk", "press food");
		Assert.True(Play.Find("foodItems").activeSelf);
		Assert.True(Clips.IsPlaying(eat), eat);
	}

	/// <summary>
	/// The Cat scene is loaded with either its own marker or another animal's; the cat's talk sound
	/// must play only in the first case.
	/// </summary>
	[Theory]
	[InlineData("cat_marker", 1)]
	[InlineData("dog_marker", 0)]
	public void TalkSoundsOnlyWhenTheFoundMarkerIsTheAnimals(string marker, int sounds)
	{
		// The load output is included, so a sound printed during start-up would also be counted.
		string output = Load("Cat", marker) + Play.Commands("found", "press talk", "release talk");
		// Loading stores the chosen marker name in PlayerPrefs under selected_animal.
		Assert.Equal(marker, PlayerPrefs.GetString("selected_animal"));
		Assert.Equal(sounds, Play.Count(output, "sound: talkSoundCat (talk)"));
	}

	[Fact]
	public void FoundShowsTheAnimalAndLostHidesIt()
	{
		Load("Cat", "cat_marker");
		GameObject marker = Play.Find("cat_marker");
		// Before any tracking, the marker object itself carries no mesh renderer or mesh filter.
		Assert.Null(marker.GetComponent<MeshRenderer>());
		Assert.Null(marker.GetComponent<MeshFilter>());
		Assert.Contains("Trackable cat_marker found", Play.Commands("found"));
		// Passing true includes inactive children, so every renderer and collider under the marker
		// must be on.
		Assert.All(marker.GetComponentsInChildren<Renderer>(true), r => Assert.True(r.enabled));
		Assert.All(marker.GetComponentsInChildren<Collider>(true), c => Assert.True(c.enabled));
		Assert.Contains("Trackable cat_marker lost", Play.Commands("lost"));
		Assert.All(marker.GetComponentsInChildren<Renderer>(true), r => Assert.False(r.enabled));
		// Once the marker is lost, the walk button can't be tapped, so the cat keeps its load
		// clip, eat.
		Assert.Contains("nothing to tap named walk", Play.Commands("press walk"));
		Assert.True(Clips.IsPlaying("eat"));
	}

	[Fact]
	public void TheElephantsCameraSavesAScreenshot()
	{
		// The current directory is shared by the whole process. Moving into a fresh temp folder
		// means MyScreenshots is created there and starts empty. Restoring the directory in
		// finally keeps later tests unaffected.
		string folder = Directory.GetCurrentDirectory();
		Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
		try
		{
			string output = Load("Elephant", "elephant_marker") + Play.Commands("found", "press camera", "release camera");
			// Assert.Single fails on zero or several screenshots and otherwise returns the one
			// path.
			string shot = Assert.Single(Directory.GetFiles("MyScreenshots", "Screenshot*.png"));
			// The file's first four bytes must match the fixed header bytes given here.
			Assert.Equal(new byte[] { 137, 80, 78, 71 }, File.ReadAllBytes(shot).Take(4));
			// The printed path must equal the full path of the file that was found.
			Assert.Contains("screenshot saved: " + Path.GetFullPath(shot), output);
			Assert.Equal(1, Play.Count(output, "sound: cameraSound (camera)"));
		}
		finally
		{
			Directory.SetCurrentDirectory(folder);
		}
	}

	[Fact]
	public void TurnOffWordBehaviourRemovesTheMeshAndTheText()
	{
		// The removals are checked straight after AddComponent, with no wait. Adding the behaviour
		// alone must therefore strip the MeshRenderer and the child named Text.
		GameObject word = new GameObject("word");
		word.AddComponent<MeshRenderer>();
		new GameObject("Text").transform.parent = word.transform;
		word.AddComponent<TurnOffWordBehaviour>();
		Assert.Null(word.GetComponent<MeshRenderer>());
		Assert.Null(word.transform.FindChild("Text"));
	}
}
