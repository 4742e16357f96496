/*
 * Plays the game through Program.Command as a user would, reading what each command prints. Every
 * test instance gets its own PlayerPrefs file and sends console output into a buffer. NewRun then
 * resets the static state and starts at the splash screen. Do returns only the output of one
 * command. Walk and Play move through the scenes by clicks and assert which scene loads. Drop puts
 * a chosen obstacle straight into the level, and Number reads values from control labels.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The game, played through the example's scenes with the commands that a user types.
public class GameTests {
	/// <summary>
	/// These are indexes into the spawner's obstacles array, in the order Program.Level makes them;
	/// bird (2) is not used here.
	/// </summary>
	const int Chopper = 0, Missile = 1, Health = 3, Bonus = 4;
	readonly StringWriter output = new StringWriter();

	public GameTests () {
		// Each test gets a fresh file, so high scores and the blood choice do not pass between
		// tests. NewRun within one test keeps the same file, which lets a test check what lasts
		// into the next run.
		Environment.SetEnvironmentVariable("PLAYERPREFS", Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt"));
		Console.SetOut(output);
		NewRun();
	}

	// Starts the program again, with the static state that a new process has.
	static void NewRun () {
		// Program.Start does not reset static fields, so a new run sets them here.
		ParseScript.bloodDisabled = 0;
		Player.targetSpawned = false;
		Program.Start();
	}

	string Do (string command) {
		// The buffer is cleared first, so the returned text is only what this command printed.
		output.GetStringBuilder().Clear();
		Program.Command(command);
		return output.ToString();
	}

	// To the menu, then each "control scene": the click and the scene that it loads.
	string Walk (params string[] steps) {
		// The first frame loads the menu. The second draws its controls, because the screen shows
		// the previous frame's OnGUI.
		var screen = Do("wait 2");
		foreach (var step in steps.Select(s => s.Split(' '))) {
			screen = Do("click " + step[0]);
			Assert.Equal(step[1], Application.loadedLevelName);
		}
		return screen;
	}

	void Play () {
		Walk("play level", "play 1");
	}

	static GameObject Find (string name) {
		return Engine.objects.Find(o => o.name == name);
	}

	// What the spawner does, with the slot and the place chosen.
	static GameObject Drop (int slot, float x, float z) {
		// The prefab is moved and then copied, so the copy starts at (x, 0, z) while the prefab
		// stays out of the scene.
		var prefab = Find("spawner").GetComponent<SpawnObstacle>().obstacles[slot];
		prefab.transform.position = new Vector3(x, 0, z);
		return (GameObject) UnityEngine.Object.Instantiate(prefab);
	}

	// Three missiles onto the ring, before the spawner's first obstacle.
	string Die () {
		// One hit takes health from 3 to 2, so three missiles bring it to 0.
		foreach (var z in new[] { 10, 20, 30 }) Drop(Missile, 0, z);
		return Do("wait 30");
	}

	static float Number (string screen, string label) {
		// The label "[Score : " on "[Score : 12.5]" gives 12.5. A missing label leaves an empty
		// group, and float.Parse then throws.
		return float.Parse(Regex.Match(screen, Regex.Escape(label) + @"(-?[\d.]+)").Groups[1].Value, CultureInfo.InvariantCulture);
	}

	[Fact]
	public void StartGoesFromTheSplashToTheMenuKeepsParseScriptAndQuitEndsIt () {
		// The initial print plus five commands give six scene blocks. Clicking quit sets
		// Engine.quit, so the last "wait 1" is never read.
		Console.SetIn(new StringReader("wait 1\nwait 1\nclick play\nclick back\nclick quit\nwait 1\n"));
		Program.Main();
		// The text before the first "scene " is empty and is skipped.
		var screens = output.ToString().Split("scene ").Skip(1).ToArray();
		Assert.Equal(new[] { "SplashScreen", "mm", "mm", "level", "mm", "mm" }, screens.Select(s => s.Split('\n')[0]));
		Assert.All(screens, s => Assert.Contains("  ParseScript (", s));
		Assert.Contains("[splash]", screens[1]);
	}

	[Fact]
	public void MainMenuLeadsToLevelSelectAndOptions () {
		// Nothing is clickable on the splash screen, so only the message prints and no frame runs.
		Assert.Equal("play is not on the screen\n", Do("click play"));
		Assert.Equal("SplashScreen", Application.loadedLevelName);
		Walk("play level");
		NewRun();
		Walk("options Options");
	}

	[Fact]
	public void LevelSelectScreensLoadTheirScenes () {
		Walk("play level", "level3 level3", "level1 level", "level2 level2", "level1 level", "level3 level3", "level2 level2",
			"level3 level3", "back mm", "play level", "play 1");
		NewRun();
		Walk("play level", "level3 level3", "play 3");
		NewRun();
		Walk("play level", "level2 level2", "play 2");
	}

	[Fact]
	public void OptionsShowTheHighScoreAndTheBloodChoiceLastsIntoTheNextRun () {
		Assert.Contains("[HIGH SCORE :0]", Walk("options Options"));
		var screen = Do("click tick");
		Assert.Contains("[box]", screen);
		Assert.DoesNotContain("[tick]", screen);
		// The PlayerPrefs file stays the same, so the choice made above is still there.
		NewRun();
		Assert.Contains("[box]", Walk("options Options"));
		Assert.Contains("[tick]", Do("click box"));
		NewRun();
		Assert.Contains("[tick]", Walk("options Options"));
	}

	[Fact]
	public void FallingShowsAGrowingScoreAndFullHealth () {
		Play();
		var screen = Do("wait 10");
		Assert.Contains("[health3]", screen);
		Assert.True(Number(Do("wait 10"), "[Score : ") > Number(screen, "[Score : "));
	}

	[Theory]
	[InlineData("key D", 1)]
	[InlineData("key LeftArrow", -1)]
	[InlineData("click Right", 1)]
	[InlineData("click Left", -1)]
	public void SteeringMovesTheRingWithinTheTrack (string command, int side) {
		Play();
		Do(command + " 50");
		Assert.True(Find("ring").transform.position.x * side > 1);
		Do(command + " 300");
		// After 300 more held frames the ring sits 19 to 20 units out on the side that side picks.
		Assert.InRange(Find("ring").transform.position.x * side, 19, 20);
	}

	[Fact]
	public void ObstaclesComeAfterAHundredFramesThenEveryFiftyAndLeaveAtTheEnd () {
		Play();
		// At x 15 the missile passes beside the ring at x 0 without hitting it.
		var passing = Drop(Missile, 15, 0);
		Do("wait 13");
		Assert.True(passing.transform.position.z < -15);
		Assert.Contains(passing, Engine.objects);
		Do("wait 1");
		Assert.DoesNotContain(passing, Engine.objects);
		Do("wait 84");
		Assert.DoesNotContain(Engine.objects, o => o.name.EndsWith("(Clone)"));
		Do("wait 1");
		var first = Assert.Single(Engine.objects, o => o.name.EndsWith("(Clone)"));
		// The spawner places its obstacles at z 200.
		Assert.Equal(200, first.transform.position.z);
		Do("wait 49");
		Assert.Single(Engine.objects, o => o.name.EndsWith("(Clone)"));
		Do("wait 1");
		Assert.Equal(2, Engine.objects.Count(o => o.name.EndsWith("(Clone)")));
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void AnObstacleHittingTheRingTakesHealthAndLeavesBloodWhereItIsOn (bool blood) {
		// Turns blood off in the options before the level starts.
		if (!blood) Walk("options Options", "tick Options", "mainMenu mm");
		Play();
		Drop(Missile, 0, 10);
		var screen = Do("wait 15");
		Assert.Equal(2, Player.health);
		Assert.Contains("[health2]", screen);
		Assert.Contains("sound firework", screen);
		Assert.Equal(blood, screen.Contains("  blood(Clone) ("));
	}

	[Fact]
	public void PickupsGiveHealthUpToThreeAndBonusDistance () {
		Play();
		Drop(Missile, 0, 5);
		Do("wait 10");
		Drop(Health, 0, 5);
		Assert.Contains("[health3]", Do("wait 10"));
		Drop(Health, 0, 5);
		Do("wait 10");
		Assert.Equal(3, Player.health);
		var before = Player.distanceFallen;
		Drop(Bonus, 0, 5);
		Assert.Contains("  bonusParticle(Clone) (", Do("wait 10"));
		// The gain over these 10 frames, falling included, should be 10 + 2 = 12, within 0.01.
		Assert.Equal(10 + 10 * 0.2f, Player.distanceFallen - before, 0.01f);
	}

	[Fact]
	public void AtZeroHealthTheBoardFloorAndBuildingComeAndHittingTheBoardTriplesTheScore () {
		Play();
		Assert.Contains("[health0]", Die());
		var pickup = Drop(Health, 5, 100);
		Do("wait 100");
		Assert.DoesNotContain(pickup, Engine.objects);
		Assert.DoesNotContain(Engine.objects, o => o.tag == "Obstacle");
		var board = Assert.Single(Engine.objects, o => o.name == "target(Clone)");
		Assert.True(board.transform.position.z < 430 && board.transform.localScale.x > 1);
		Assert.True(Find("floor").transform.position.z < 440 && Find("building").transform.position.z < 450);
		// Putting the ring under the board's x makes it hit the board as it falls.
		Find("ring").transform.position = new Vector3(board.transform.position.x, 0, 0);
		var screen = Do("wait 400");
		Assert.Equal("Game Over", Application.loadedLevelName);
		// A score about three times the distance, between 2.9 and 3.1, shows the board hit.
		Assert.InRange(Number(screen, "[SCORE :") / Number(screen, "[DISTANCE FALLEN : "), 2.9, 3.1);
	}

	[Fact]
	public void GameOverShowsTheScoresStoresAHighScoreAndReplaysTheLevel () {
		Walk("play level", "level2 level2", "play 2");
		Die();
		var screen = Do("wait 500");
		Assert.Equal("Game Over", Application.loadedLevelName);
		var score = Number(screen, "[SCORE :");
		Assert.True(Number(screen, "[DISTANCE FALLEN : ") > 0);
		// The PlayerPrefs file starts empty, so the first game's score becomes the high score.
		Assert.Equal(score, Number(screen, "[HIGH SCORE :"));
		Do("click replay");
		Assert.Equal("2", Application.loadedLevelName);
		Die();
		Do("wait 500");
		Walk("mainMenu mm");
		var best = Number(Do("click options"), "[HIGH SCORE :");
		Assert.True(best >= score);
		NewRun();
		Assert.Equal(best, Number(Walk("options Options"), "[HIGH SCORE :"));
	}

	[Fact]
	public void BladesAndRingSpinAndTheLightCirclesTheRing () {
		Play();
		GameObject ring = Find("ring"), light = Find("light"), chopper = Drop(Chopper, 15, 100);
		float turned = ring.transform.eulerAngles.y;
		var before = light.transform.position;
		Do("wait 10");
		// 240 degrees over 10 frames is 24 a frame for the blades; the ring turns 1.4 a frame.
		Assert.Equal(240, chopper.transform.eulerAngles.y, 0.01f);
		Assert.Equal(14, ring.transform.eulerAngles.y - turned, 0.01f);
		Assert.NotEqual(before, light.transform.position);
		var p = light.transform.position;
		// The light was added at (3, 0, 0), so circling the origin keeps it 3 away, to 3 decimals.
		Assert.Equal(3, Math.Sqrt(p.x * p.x + p.y * p.y + p.z * p.z), 3);
	}
}
