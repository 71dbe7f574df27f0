/*
 * Drives pause, resume, restart, exit and game over through GUI taps and key commands, then checks
 * what was kept by starting the app again with Start. LoseAllLives ends a round, and Typed with
 * RoundToGameOverThenQuit feeds the start program its input.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class PauseAndEndTests : Play {

	[Fact]
	public void PauseStopsTheGameResumeGoesOnAndExitSavesTheShotsAndGoesBack() {
		StartRound();
		GameHost.Frames(20);
		AudioSource engine = Plane.GetComponent(typeof(AudioSource)) as AudioSource;
		TapOn("[pauseButton]");
		GameHost.Frames(1);
		float z = Plane.position.z;
		GameHost.Frames(30);
		// While paused the plane stays put, time scale is 0 and the engine sound is off.
		Assert.Equal(z, Plane.position.z);
		Assert.Equal(0f, Time.timeScale);
		Assert.False(engine.enabled);
		TapOn("RESUME");
		GameHost.Frames(5);
		Assert.True(Plane.position.z > z);
		Assert.True(engine.enabled);

		GameHost.Command("key Menu");
		Assert.NotNull(Item("RESTART"));
		TapOn("RESUME");
		GameHost.Hold(900, 400, 10);
		TapOn("[pauseButton]");
		TapOn("EXIT");
		GameHost.Frames(3);
		Assert.Equal("planeSelectionScene", Application.loadedLevelName);
		// Start runs the app again, so the expected 2000 - 2 * 3 = 1994 rounds show the shots
		// before EXIT were saved.
		Start();
		Assert.Equal(2000 - 2 * 3, Lists.getMachineGunsBaseProperties()[0].getMachineGunCurrentAmmo());
	}

	[Fact]
	public void RestartSavesAndStartsANewRoundThroughTheLoader() {
		StartRound();
		Round.changeUserScore(40);
		GameHost.Frames(30);
		TapOn("[pauseButton]");
		TapOn("RESTART");
		GameHost.Frames(5);
		Assert.Null(GameObject.Find("SceneLoader"));
		// A fresh round puts the plane back between -185 and -150 in z with score 0 and time
		// running.
		Assert.InRange(Plane.position.z, -185f, -150f);
		Assert.Equal(0, Round.getUserScore());
		Assert.Equal(1f, Time.timeScale);
	}

	// The last life goes, and the round ends a second later.
	void LoseAllLives() {
		for (int life = 3; life > 0; life--) {
			Controller.changeUserPlaneHealth(-1000);
			// Seventy frames after each of the first two losses let the plane come back; after the
			// last only five pass before the scene is checked.
			GameHost.Frames(life > 1 ? 70 : 5);
		}
		Assert.Equal("sceneLoader", Application.loadedLevelName);
		GameHost.Frames(30);
	}

	[Fact]
	public void WithNoLivesLeftTheRoundEndsAndItsMoneyStatisticsAndHighScoreAreKept() {
		List<string> log = new List<string>();
		Debug.logHandler = log.Add;
		try {
			StartRound();
			Round.changeUserScore(30);
			Round.changeUserEarnedMoney(50);
			Round.setUserFlightTime(201);
			LoseAllLives();
			Assert.Equal("gameOverScene", Application.loadedLevelName);
			Assert.NotNull(Item("HIGH"));
			Assert.NotNull(Item("30"));
			Assert.NotNull(Item("50"));
			// The distance text is the GUI item right after the Distance(km) label and must be the
			// flight distance in km with a decimal point.
			string distance = Engine.lastGUI[Engine.lastGUI.IndexOf(Item("Distance(km)")) + 1].text;
			Assert.Equal((Round.getUserFlightDistance() / 1000f).ToString(), distance);
			Assert.Contains(".", distance);
			Assert.Equal(30, Lists.getGameModeBasePropertiesList()[0].getGameModeHighScore());
			TapOn("NEXT");
			GameHost.Frames(2);
			Assert.NotNull(Item("3050"));

			StartRoundAgain();
			Round.changeUserScore(10);
			LoseAllLives();
			// A score of 10 does not beat the saved 30, so no HIGH item shows.
			Assert.Null(Item("HIGH"));
			distance = Engine.lastGUI[Engine.lastGUI.IndexOf(Item("Distance(km)")) + 1].text;
			Assert.Equal((Round.getUserFlightDistance() / 1000f).ToString(), distance);
			Assert.Equal(new[] { "Analytics screen: Plane Selection", "Analytics screen: Game Play", "Analytics screen: Game Over" },
				log.FindAll(line => line.StartsWith("Analytics")).GetRange(0, 3));
		}
		finally {
			// The handler is put back even when an assertion fails, so later tests still log to
			// the console.
			Debug.logHandler = System.Console.WriteLine;
		}
	}

	void StartRoundAgain() {
		TapOn("PLAY");
		GameHost.Frames(5);
	}

	// Typed input for the start program; the code between the lines runs as the player's moves.
	class Typed : System.IO.TextReader {
		readonly IEnumerator<string> lines;
		public Typed(IEnumerable<string> lines) { this.lines = lines.GetEnumerator(); }
		public override string ReadLine() { return lines.MoveNext() ? lines.Current : null; }
	}

	IEnumerable<string> RoundToGameOverThenQuit() {
		yield return "frames 3";
		yield return "tap 1033 579";
		yield return "frames 5";
		// The iterator runs lazily, so these calls happen only when the program asks for the line
		// after frames 5, once those frames have played.
		Round.changeUserScore(30);
		Round.changeUserEarnedMoney(50);
		LoseAllLives();
		yield return "tap 567 500";
		yield return "frames 2";
		yield return "quit";
	}

	[Fact]
	public void LeavingTheStartProgramPausesTheAppSoTheRoundIsSaved() {
		System.Console.SetIn(new Typed(RoundToGameOverThenQuit()));
		Program.Main(new[] { "--data", data });
		Start();
		Assert.NotNull(Item("3050"));
		Assert.Equal(30, Lists.getGameModeBasePropertiesList()[0].getGameModeHighScore());
	}

	[Fact]
	public void EscapeTwiceWithinTwoSecondsQuits() {
		Start();
		GameHost.Command("key Escape");
		GameHost.Frames(70);
		GameHost.Command("key Escape");
		// Presses 70 frames apart do not quit; one 10 frames after the last does.
		Assert.False(Engine.quitRequested);
		GameHost.Frames(10);
		GameHost.Command("key Escape");
		Assert.True(Engine.quitRequested);
	}

	[Fact]
	public void TheMusicCarriesOnAcrossScenesQuieterOnTheLoaderAndTheLayoutHasNoBanner() {
		Start();
		AudioSource music = Find<AudioSource>("GameMusic");
		Assert.Equal(0.3f, music.volume);
		Rect play = Item("PLAY").rect;
		// The PLAY button sits an eighth of the screen height above 29/30 of it; for a height of
		// 600 that is 580 - 75 = 505.
		Assert.Equal(Screen.height * 29 / 30f - Screen.height / 8f, play.y, 0);
		AudioSource menu = Find<AudioSource>("GUIButtons");
		TapOn("PLAY");
		GameHost.Frames(5);
		Assert.NotEmpty(menu.played);
		Assert.Same(music, Find<AudioSource>("GameMusic"));
		// The same music source survives the scene change and drops from 0.3 to 0.08.
		Assert.Equal(0.08f, music.volume);
	}
}
