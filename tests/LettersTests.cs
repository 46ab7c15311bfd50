/*
 * Checks the letter-bubble puzzle. Each test picks a puzzle through Scenes.puzzle, loads the
 * Animals_Bubbles scene and taps bubbles by name. It then checks which letter and bubble objects
 * are active, where the bubbles sit, how large they are, and whether the completion sound played.
 * A bubble and its letter share a suffix naming the letter, doubled or tripled for later
 * occurrences, e.g. bubbleNN and letterNN. Bubbles turns a word into the tap order, and Named
 * collects all objects of either kind.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class LettersTests
{
	/// <summary>The bubbles to tap for the word: the second of a letter is bubbleNN, the third bubbleNNN.</summary>
	static string[] Bubbles(string word) =>
		word.Select((c, i) => "bubble" + new string(c, word.Take(i + 1).Count(x => x == c))).ToArray();

	/// <summary>
	/// A name counts when everything after the prefix is upper-case, so bubbleNN matches. The bare
	/// prefix also matches, because All is true for an empty rest.
	/// </summary>
	static IEnumerable<GameObject> Named(string prefix) =>
		Engine.Objects.Where(go => go.name.StartsWith(prefix) && go.name.Substring(prefix.Length).All(char.IsUpper));

	/// <summary>
	/// Each bubble is pressed, released and given 0.1 seconds; a final 2 seconds let the last
	/// letter land and completion run.
	/// </summary>
	static string Spell(string word) =>
		Play.Commands(Bubbles(word).SelectMany(b => new[] { "press " + b, "release " + b, "wait 0.1" }).Concat(new[] { "wait 2" }).ToArray());

	static string Load(string puzzle)
	{
		Scenes.puzzle = puzzle;
		return Play.Scene("Animals_Bubbles", "wait 0.1");
	}

	/// <summary>
	/// The number of active letters must equal the word's length, no bubble may remain active, and
	/// the completion line naming the puzzle must appear exactly once.
	/// </summary>
	static void AssertSpelled(string output, int letters)
	{
		Assert.Equal(letters, Named("letter").Count(go => go.activeSelf));
		Assert.DoesNotContain(Named("bubble"), go => go.activeSelf);
		Assert.Equal(1, Play.Count(output, "sound: gameCompleted (" + Scenes.puzzle + ")"));
	}

	/// <summary>
	/// Each word is what that puzzle's bubbles spell, which need not match the puzzle's name;
	/// CatLetters and OwlLetters both spell PIG.
	/// </summary>
	public static readonly TheoryData<string, string> Puzzles = new TheoryData<string, string>
	{
		{ "BearLetters", "BEAR" },
		{ "CatLetters", "PIG" },
		{ "CheetahLetters", "CHEETAH" },
		{ "CrocodileLetters", "CROCODILE" },
		{ "DilophosaurusLetters", "DILOPHOSAURUS" },
		{ "DogLetters", "DOG" },
		{ "DolphinLetters", "ANTILOP" },
		{ "DonkeyLetters", "DONKEY" },
		{ "DuckLetters", "BEAR" },
		{ "EagleLetters", "EAGLE" },
		{ "ElephantLetters", "ELEPHANT" },
		{ "GazelleLetters", "GAZELLE" },
		{ "GiraffeLetters", "GIRAFFE" },
		{ "GorillaLetters", "GORILLA" },
		{ "HorseLetters", "HORSE" },
		{ "LionLetters", "BEAR" },
		{ "OwlLetters", "PIG" },
		{ "ParasaurolophusLetters", "PARASAUROLOPHUS" },
		{ "PigLetters", "PIG" },
		{ "RhinocerosLetters", "RHINOCEROS" },
		{ "RoosterLetters", "ROOSTER" },
		{ "SharkLetters", "HORSE" },
		{ "SheepLetters", "SHEEP" },
		{ "SwanLetters", "BEAR" },
		{ "TigerLetters", "HORSE" },
		{ "TrexLetters", "BEAR" },
		{ "TriceratopsLetters", "TRICERATOPS" },
		{ "TyrannosaurusLetters", "TYRANNOSAURUS" },
		{ "VelociraptorLetters", "VELOCIRAPTOR" },
		{ "ZebraLetters", "HORSE" },
		{ "petrodactylLetters", "PTERODACTYL" },
	};

	[Theory]
	[MemberData(nameof(Puzzles))]
	public void EveryPuzzleSpellsItsWord(string puzzle, string word)
	{
		Load(puzzle);
		AssertSpelled(Spell(word), word.Length);
	}

	/// <summary>
	/// Two right bubbles, then a wrong one while they still slide to their slots: the board is put
	/// back and drifts again, and nothing of that round shows up once the first letter is popped
	/// again.
	/// </summary>
	[Theory]
	[MemberData(nameof(Puzzles))]
	public void AWrongBubbleRightAfterRightOnesPutsTheBoardBackForGood(string puzzle, string word)
	{
		Load(puzzle);
		// Each letter name reuses its bubble's suffix after the six characters of "bubble", e.g.
		// bubbleNN gives letterNN.
		string[] bubbles = Bubbles(word), letters = bubbles.Select(b => "letter" + b.Substring(6)).ToArray();
		// wrong is the first bubble whose letter differs from the third expected letter and which
		// isn't the second bubble. For PIG, word[2] is G, so bubbleP is chosen: already tapped,
		// but still wrong as the third tap.
		string wrong = bubbles.First(b => b[6] != word[2] && b != bubbles[1]);
		Dictionary<string, (Vector3, Vector3)> start = Named("bubble").ToDictionary(b => b.name, b => (b.transform.position, b.transform.localScale));
		// There are no waits between the presses, so the two right bubbles are still sliding to
		// their slots when the wrong one is tapped.
		Play.Commands("press " + bubbles[0], "press " + bubbles[1], "press " + wrong);
		Assert.DoesNotContain(Named("letter"), go => go.activeSelf);
		// PigLetters' ResetAll shrinks the bubble tapped wrongly, so its size is not compared.
		Assert.All(Named("bubble"), go => Assert.True(go.activeSelf && go.transform.position == start[go.name].Item1
			&& (go.name == wrong || go.transform.localScale == start[go.name].Item2), go.name));
		// The 1.1 second wait lets the first letter land; anything left over from the reset round
		// would show up as a second active letter.
		Play.Commands("press " + bubbles[0], "wait 1.1");
		Assert.True(Play.Find(letters[0]).activeSelf);
		Assert.False(Play.Find(letters[1]).activeSelf);
		GameObject second = Play.Find(bubbles[1]);
		Assert.True(second.activeSelf);
		// The second bubble drifts sideways only: same height as at start, different x, original
		// size.
		Assert.Equal(start[bubbles[1]].Item1.y, second.transform.position.y);
		Assert.NotEqual(start[bubbles[1]].Item1.x, second.transform.position.x);
		Assert.Equal(start[bubbles[1]].Item2, second.transform.localScale);
	}

	[Fact]
	public void AWrongBubbleResetsTheWordWhichCanThenBeSpelled()
	{
		Load("TyrannosaurusLetters");
		Dictionary<string, (Vector3, Vector3)> start = Named("bubble").ToDictionary(b => b.name, b => (b.transform.position, b.transform.localScale));
		// Waiting 25 seconds first makes every bubble drift, so the reset below must bring each
		// one back exactly.
		Play.Commands("wait 25");
		Assert.All(Named("bubble"), go => Assert.NotEqual(start[go.name].Item1, go.transform.position));
		// TYRAN is right so far, but the sixth letter should be N, so tapping bubbleS is wrong.
		Spell("TYRAN");
		Play.Commands("press bubbleS");
		Assert.DoesNotContain(Named("letter"), go => go.activeSelf);
		Assert.All(Named("bubble"), go => Assert.True(go.activeSelf && (go.transform.position, go.transform.localScale) == start[go.name], go.name));
		// After 1.5 more seconds, still no letter may reappear.
		Play.Commands("wait 1.5");
		Assert.DoesNotContain(Named("letter"), go => go.activeSelf);
		AssertSpelled(Spell("TYRANNOSAURUS"), 13);
	}

	[Fact]
	public void ARepeatedLetterFillsItsSlotsInOrderWhicheverBubbleIsTapped()
	{
		Load("TyrannosaurusLetters");
		// After TYRA, the next expected letter is N. Tapping the second N bubble still fills
		// letterN, and the first N bubble then fills letterNN.
		Spell("TYRA");
		Play.Commands("press bubbleNN", "wait 1.1");
		Assert.True(Play.Find("letterN").activeSelf);
		Assert.False(Play.Find("letterNN").activeSelf);
		Assert.False(Play.Find("bubbleNN").activeSelf);
		Play.Commands("press bubbleN", "wait 1.1");
		Assert.True(Play.Find("letterNN").activeSelf);
	}
}
