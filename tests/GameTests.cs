/*
 * Drives the scene with the same commands that Host reads from standard input, then checks the
 * console log that Host and the stubs print. For each test the constructor points Console at a new
 * StringWriter; LoadLevel("Game") then clears the scene and pending invokes, and BuildScene fills
 * the scene again. Time.time, PlayerPrefs and other statics are not reset there, so they carry
 * over between tests unless some Start resets them.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class GameTests {
	StringWriter output = new StringWriter();

	public GameTests () {
		Console.SetOut(output);
		Application.LoadLevel("Game");
		Host.BuildScene();
	}

	static GameObject Newest (string tag) {
		return GameObject.scene.FindLast(g => g.tag == tag);
	}

	[Fact]
	public void OptionsAndLeaderboardButtons () {
		Host.Command("click 1100 40");
		Assert.Contains("ShowLeaderboardUI", output.ToString());
		Host.Command("click 1200 40");
		Assert.True(SetupMainMenu.showOptions);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void GameOverPausesAndRestartResets () {
		Host.Command("gameover");
		Host.Command("run 5");
		Assert.Contains("Label drawn", output.ToString());
		Assert.DoesNotContain("Instantiate", output.ToString());
		ArcadeManager.blowfishRunAway = true;
		Host.Command("click 640 250");
		Host.Command("run 1.5");
		Assert.Contains("Instantiate Blowfish", output.ToString());
		Assert.True(SetupMenus.showButtons);
		Assert.False(SetupMenus.showRestartButtons);
	}

	[Fact]
	public void ShareOpensTheScoresPageOrTheTweet () {
		SetupMenus.Share("Twitter");
		Host.Command("score 42");
		Host.Command("gameover");
		Host.Command("click 960 360");
		Host.Command("click 300 360");
		SetupMenus.Share("Mail");
		// The OpenURL lines come in call order: the Twitter share from before "score 42", then the
		// clicks, then Mail.
		string[] urls = Array.FindAll(output.ToString().Split('\n'), l => l.StartsWith("OpenURL"));
		Assert.Equal(3, urls.Length);
		Assert.Contains("twitter.com/intent/tweet?text=I%27ve%20played%20", urls[0]);
		Assert.EndsWith("high%20score%20%3A%200&lang=en", urls[0]);
		// The score set by "score 42" before the click shows up escaped as "%3A%2042".
		Assert.EndsWith("%3A%2042&lang=en", urls[1]);
		Assert.Contains("facebook.com/sharer.php?u=http://scores.example/", urls[2]);
	}

	[Fact]
	public void SpawnerSpawnsAtOffsetsUntilTheWhale () {
		Host.Command("run 1.5");
		// Instantiate logs the position through Vector3.ToString, with two decimals.
		Assert.Contains("Mine(Clone) at (26.00, ", output.ToString());
		GameObject mine = Newest("Mine"), bubble = Newest("Bubble");
		Assert.InRange(mine.transform.position.y, -10.4f, -5.6f);
		// Single fails unless the clone got exactly one component copied from the prefab.
		Assert.IsType<MineControls>(Assert.Single(mine.components));
		Vector3 scale = bubble.transform.localScale, position = bubble.transform.position;
		Assert.Equal(scale.x, scale.y);
		Assert.InRange(scale.x, 0.5f, 1f);
		Host.Command("run 20");
		Assert.True(bubble.transform.position.y > position.y);
		Assert.NotNull(Newest("Whale"));
		// This marks the log length so far, so only output from the next 10 s is checked.
		int count = output.ToString().Length;
		Host.Command("run 10");
		Assert.DoesNotMatch("Blowfish|Bird", output.ToString().Substring(count));
	}

	[Fact]
	public void TopTriggerDestroysBubblesAndTracksThePlayer () {
		Host.Command("run 1.5");
		GameObject bubble = Newest("Bubble");
		// FindLast picks the same newest Bubble that Newest returned.
		Host.Command("enter Top Bubble");
		Assert.DoesNotContain(bubble, GameObject.scene);
		Host.Command("enter Top Player");
		Assert.False(PlayerControls.playerInWater);
		Host.Command("exit Top Player");
		Assert.True(PlayerControls.playerInWater);
		Assert.Contains("Top audio played", output.ToString());
	}

	[Fact]
	public void WhaleMovesOnceStartedNoFasterThanMaxSpeed () {
		Host.Command("run 22");
		// The third argument is decimal places: the position must equal 36 when rounded to 3
		// places.
		Assert.Equal(36, Newest("Whale").transform.position.x, 3);
		WhaleControls.startFoward = true;
		Host.Command("run 2");
		float x = Newest("Whale").transform.position.x;
		Host.Command("run 1");
		// Over one game second (50 steps) the whale moves 2 units left, checked to 2 decimals.
		Assert.Equal(2, x - Newest("Whale").transform.position.x, 2);
	}

	[Fact]
	public void DetectorStartsTheWhalesOnce () {
		Host.Command("enter Detector Player");
		Assert.False(WhaleControls.startFoward);
		// Gives "enter Detector Whale" an object tagged Whale to find, since the whale prefab is
		// not in the scene.
		new GameObject("Whale") { tag = "Whale" };
		Host.Command("enter Detector Whale");
		Host.Command("enter Detector Whale");
		string log = output.ToString();
		// Split gives one more part than there are matches, so 2 means exactly one occurrence
		// across two enters.
		Assert.Equal(2, log.Split("Detector audio played").Length);
		Assert.Equal(2, log.Split("Whale detected").Length);
		Assert.True(ArcadeManager.blowfishRunAway);
		Assert.True(WhaleControls.startFoward);
	}
}
