/*
 * Plays whole games through Player's text commands and checks the state lines it prints. Each test
 * calls Start first, which reopens the title scene and clears the sound log, but PlayerPrefs and
 * the random source keep their state between tests.
 */
using UnityEngine;
using Xunit;
using static Player;

// The engine's state is static, so the plays stay in one class.
public class Tests {
	[Fact]
	public void WindowAndTitle () {
		Assert.Equal ("window 540x980 windowed 60 Hz", Start ());
		Assert.Equal ("GameScene, Text , sounds: TitleScene", Play ("click"));
	}

	[Fact]
	public void SpawnDragRotateDropAndScore () {
		Start ();
		Play ("click");
		Play ("400 300 down");
		Assert.Contains (" 0 2 0 Kinematic", Play ("400 300 down"));
		Assert.Contains (" 2.1 2 ", Play ("500 600 down"));
		Assert.Contains (" -2.1 2 ", Play ("0 600 down"));
		// With 980 screen pixels over 10 units, a unit is 98 pixels, so (400 − 270) / 98 prints
		// 1.33.
		Assert.Contains (" 1.33 2 0 ", Play ("400 300 down"));
		Assert.EndsWith (" 1.33 2 -45 Kinematic, sounds: TitleScene GameScene", Play ("click"));
		Assert.Contains (" 1.33 2 -45 Dynamic", Play ("270 300"));
		Play ("click");
		Assert.EndsWith (" 1.33 2 -45 Dynamic, sounds: TitleScene GameScene", Play ("270 600 down"));
		Assert.DoesNotContain ("Kinematic", Play ("wait 1.9"));
		Assert.Contains ("Text 1, ", Play ("wait 0.2"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Point"));
	}

	[Fact]
	public void GameOverResultAndBack () {
		Start ();
		// Dragging to x 500 holds a piece at 2.1, past the stub's 1.5 edge, so once released it
		// falls at 5 units a second.
		foreach (var line in new[] { "click", "270 600 down", "270 600 down", "270 600", "wait 2.1", "500 600 down", "500 600" })
			Play (line);
		Assert.StartsWith ("ResultScene, Result 1,", Play ("wait 1"));
		Play ("270 400 down");
		Assert.StartsWith ("TitleScene", Play ("270 400"));
	}

	[Fact]
	public void AllSevenPiecesSpawn () {
		Start ();
		Play ("click");
		Play ("wait 0.1");
		for (int i = 0; i < 100; i++) {
			Play ("270 600 down");
			Play ("270 600");
			Play ("wait 2.1");
		}
		for (int i = 1; i <= 7; i++)
			Assert.Contains (Engine.objects, o => o.name == "Kinoko" + i);
	}
}
