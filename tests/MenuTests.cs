/*
 * Checks the buttons and timers of the splash, menu, how, loading and puzzle scenes through Play.
 * Level loads and opened links show up as printed lines, and an object looked up afterwards
 * confirms which scene followed.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void SplashLoadsTheMenuAfterEightTenthsOfASecond()
	{
		// Nothing loads by 0.7 seconds, yet the menu has loaded by 0.85, so the splash delay falls
		// between the two.
		Assert.DoesNotContain("load level", Play.Scene("splash", "wait 0.7"));
		Assert.Contains("load level: menu", Play.Commands("wait 0.15"));
		Assert.NotNull(Play.Find("play"));
	}

	/// <summary>
	/// Each row gives the scene, the button tapped, the line it must print and an object that must
	/// exist afterwards. Null means the puzzle object named by Scenes.puzzle, since reset reloads
	/// the bubbles scene.
	/// </summary>
	[Theory]
	[InlineData("menu", "buy", "open url: https://shop.example/p/product/", "buy")]
	[InlineData("menu", "free", "open url: http://www.markers-site.example/free_markers.pdf", "free")]
	[InlineData("menu", "ar", "load level: ar", "ARCamera")]
	[InlineData("menu", "how", "load level: how", "back")]
	[InlineData("menu", "play", "load level: loading", "loading")]
	[InlineData("how", "back", "load level: menu", "play")]
	[InlineData("Animals_Bubbles", "reset", "load level: Animals_Bubbles", null)]
	public void EachButtonDoesItsAction(string scene, string button, string printed, string objectAfter)
	{
		string output = Play.Scene(scene, "press " + button, "release " + button);
		Assert.Contains(printed, output);
		Assert.NotNull(Play.Find(objectAfter ?? Scenes.puzzle));
	}

	[Fact]
	public void LoadingLoadsTheBubblesAfterHalfASecond()
	{
		// The same check as the splash, with bounds of 0.4 and 0.55 seconds.
		Assert.DoesNotContain("load level", Play.Scene("loading", "wait 0.4"));
		Assert.Contains("load level: Animals_Bubbles", Play.Commands("wait 0.15"));
		Assert.NotNull(Play.Find(Scenes.puzzle));
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void APressedButtonShrinksAndClicksUnlessTheSoundIsOff(bool soundOff)
	{
		// PlayerPrefs outlives a single test, so the key is deleted in finally.
		if (soundOff) PlayerPrefs.SetString("sound_off", "1");
		try
		{
			string output = Play.Scene("menu", "press free");
			// While held, the button is scaled to one over 1.2 of full size; releasing it restores
			// full size.
			Assert.Equal(Vector3.one / 1.2f, Play.Find("free").transform.localScale);
			Assert.Equal(soundOff ? 0 : 1, Play.Count(output, "sound: click (free)"));
			Play.Commands("release free");
			Assert.Equal(Vector3.one, Play.Find("free").transform.localScale);
		}
		finally
		{
			PlayerPrefs.DeleteKey("sound_off");
		}
	}
}
