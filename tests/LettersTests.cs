using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class LettersTests
{
	/// <summary>The bubbles to tap for the word: the second of a letter is bubbleNN, the third bubbleNNN.</summary>
	static string[] Bubbles(string word) =>
		word.Select((c, i) => "bubble" + new string(c, word.Take(i + 1).Count(x => x == c))).ToArray();

	static IEnumerable<GameObject> Named(string prefix) =>
		Engine.Objects.Where(go => go.name.StartsWith(prefix) && go.name.Substring(prefix.Length).All(char.IsUpper));

	static string Spell(string word) =>
		Play.Commands(Bubbles(word).SelectMany(b => new[] { "press " + b, "release " + b, "wait 0.1" }).Concat(new[] { "wait 2" }).ToArray());

	static string Load(string puzzle)
	{
		Scenes.puzzle = puzzle;
		return Play.Scene("Animals_Bubbles", "wait 0.1");
	}

	static void AssertSpelled(string output, int letters)
	{
		Assert.Equal(letters, Named("letter").Count(go => go.activeSelf));
		Assert.DoesNotContain(Named("bubble"), go => go.activeSelf);
		Assert.Equal(1, Play.Count(output, "sound: gameCompleted (" + Scenes.puzzle + ")"));
	}

	[Theory]
	[InlineData("BearLetters", "BEAR")]
	[InlineData("CatLetters", "PIG")]
	[InlineData("CheetahLetters", "CHEETAH")]
	[InlineData("CrocodileLetters", "CROCODILE")]
	[InlineData("DilophosaurusLetters", "DILOPHOSAURUS")]
	[InlineData("DogLetters", "DOG")]
	[InlineData("DolphinLetters", "ANTILOP")]
	[InlineData("DonkeyLetters", "DONKEY")]
	[InlineData("DuckLetters", "BEAR")]
	[InlineData("EagleLetters", "EAGLE")]
	[InlineData("ElephantLetters", "ELEPHANT")]
	[InlineData("GazelleLetters", "GAZELLE")]
	[InlineData("GiraffeLetters", "GIRAFFE")]
	[InlineData("GorillaLetters", "GORILLA")]
	[InlineData("HorseLetters", "HORSE")]
	[InlineData("LionLetters", "BEAR")]
	[InlineData("OwlLetters", "PIG")]
	[InlineData("ParasaurolophusLetters", "PARASAUROLOPHUS")]
	[InlineData("PigLetters", "PIG")]
	[InlineData("RhinocerosLetters", "RHINOCEROS")]
	[InlineData("RoosterLetters", "ROOSTER")]
	[InlineData("SharkLetters", "HORSE")]
	[InlineData("SheepLetters", "SHEEP")]
	[InlineData("SwanLetters", "BEAR")]
	[InlineData("TigerLetters", "HORSE")]
	[InlineData("TrexLetters", "BEAR")]
	[InlineData("TriceratopsLetters", "TRICERATOPS")]
	[InlineData("TyrannosaurusLetters", "TYRANNOSAURUS")]
	[InlineData("VelociraptorLetters", "VELOCIRAPTOR")]
	[InlineData("ZebraLetters", "HORSE")]
	[InlineData("petrodactylLetters", "PTERODACTYL")]
	public void EveryPuzzleSpellsItsWord(string puzzle, string word)
	{
		Load(puzzle);
		AssertSpelled(Spell(word), word.Length);
	}

	[Fact]
	public void AWrongBubbleResetsTheWordWhichCanThenBeSpelled()
	{
		Load("TyrannosaurusLetters");
		Dictionary<string, (Vector3, Vector3)> start = Named("bubble").ToDictionary(b => b.name, b => (b.transform.position, b.transform.localScale));
		Play.Commands("wait 25");
		Assert.All(Named("bubble"), go => Assert.NotEqual(start[go.name].Item1, go.transform.position));
		Spell("TYRAN");
		Play.Commands("press bubbleS");
		Assert.DoesNotContain(Named("letter"), go => go.activeSelf);
		Assert.All(Named("bubble"), go => Assert.True(go.activeSelf && (go.transform.position, go.transform.localScale) == start[go.name], go.name));
		Play.Commands("wait 1.5");
		Assert.DoesNotContain(Named("letter"), go => go.activeSelf);
		AssertSpelled(Spell("TYRANNOSAURUS"), 13);
	}

	[Fact]
	public void ARepeatedLetterFillsItsSlotsInOrderWhicheverBubbleIsTapped()
	{
		Load("TyrannosaurusLetters");
		Spell("TYRA");
		Play.Commands("press bubbleNN", "wait 1.1");
		Assert.True(Play.Find("letterN").activeSelf);
		Assert.False(Play.Find("letterNN").activeSelf);
		Assert.False(Play.Find("bubbleNN").activeSelf);
		Play.Commands("press bubbleN", "wait 1.1");
		Assert.True(Play.Find("letterNN").activeSelf);
	}
}
