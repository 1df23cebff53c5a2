/*
 * Checks the level scenes: which level object the saved level activates, the countdown and the
 * game-over screen after it, pausing by button and by drawn GUI, restart and next-level moves, and
 * the health, progress and spawner components. Waits are set around the Level1 timer: at 75.5 s
 * the zoom is already off but the game-over panel is absent, and by 77.5 s it shows.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : GameTest {
	/// <summary>Level1 as stage select leaves it: the map saved, so the round lasts 75 s.</summary>
	static void Play (params string[] prefs) {
		// The map pref is appended after the caller's prefs, so every Play call saves Level1 as
		// the current map.
		Start("Level1", prefs.Append("current_map=Level1").ToArray());
	}

	[Fact]
	public void LevelLoaderActivatesTheSavedLevelAndCountsItsEnemies () {
		Play("current_level=3");
		Assert.NotNull(Find("level3"));
		Assert.Null(Find("level2"));
		Assert.Equal(new Vector3(30, 0, 15), Find("Player").transform.position);
		Assert.Equal("4", Pref("enemy"));
	}

	[Fact]
	public void IntroCameraHidesAfterItsClip () {
		Play("current_level=2");
		// The intro camera is still found at 2.5 s and is gone by 3.5 s.
		Do("wait 2.5");
		Assert.NotNull(Find("AnimCamera"));
		Do("wait 1");
		Assert.Null(Find("AnimCamera"));
	}

	[Theory]
	[InlineData("Level1", "1:14")]
	[InlineData("Level2", "1:39")]
	[InlineData("Level3", "1:59")]
	public void TimerCountsDownFromTheMapsTime (string map, string shown) {
		Start(map, "current_map=" + map);
		Assert.Equal(shown, Text("timeText"));
	}

	[Fact]
	public void TimerEndTurnsTheZoomOffThenShowsGameOverAndStopsTime () {
		Play();
		Do("wait 75.5");
		Assert.False(Find("Player").GetComponent<FPSPlayer>().zoomed);
		Assert.Null(Find("GameOverPanel"));
		Do("wait 2");
		Assert.NotNull(Find("GameOverPanel"));
		Assert.Null(Find("Pause"));
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void PauseAndResumeStopAndRestartTime () {
		Play();
		Do("tap Pause");
		Assert.Equal(0, Time.timeScale);
		Assert.NotNull(Find("PausePanel"));
		Do("tap Resume");
		Assert.Equal(1, Time.timeScale);
		Assert.Null(Find("PausePanel"));
	}

	[Fact]
	public void PauseGuiStopsTimeDrawsThePanelResumesInPlaceAndItsHomeButtonGoesHome () {
		Play();
		Do("tap 40 456");
		Assert.Equal(0, Time.timeScale);
		Assert.Contains(GUI.drawn, drawn => drawn.StartsWith("texture pausePanel"));
		// Clearing the log lets the next check show that the resume tap loaded no scene.
		Host.log.Clear();
		Do("tap 392 269");
		Assert.False(Logged("Scene:"));
		Assert.Equal(1, Time.timeScale);
		Assert.DoesNotContain(GUI.drawn, drawn => drawn.StartsWith("texture pausePanel"));
		// Pauses again, then taps the panel's home position; time must be back to 1 after leaving
		// the level.
		Do("tap 40 456", "tap 392 130");
		Assert.Equal("Home", Scene);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void RestartReloadsTheSceneAtNormalSpeed () {
		Start("Level2", "current_map=Level2");
		// 102.5 s runs past the Level2 countdown and the game-over delay, so the Restart button is
		// there to tap.
		Do("wait 102.5");
		Host.log.Clear();
		Do("tap Restart");
		Assert.True(Logged("Scene: Level2"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void NextPlaysTheNextLevelAndAfterTheLastGoesToStageSelect () {
		Play("current_level=3");
		// 77.5 s reaches the Level1 game-over screen, where Next is tapped.
		Do("wait 77.5", "tap Next");
		Assert.Equal("4", Pref("current_level"));
		Assert.NotNull(Find("level4"));
		Assert.Equal(1, Time.timeScale);
		// From level 9, Next goes to stage select instead of to another level.
		Play("current_level=9");
		Do("wait 77.5", "tap Next");
		Assert.Equal("stageSelect", Scene);
	}

	[Fact]
	public void EscapeOnTheGameOverScreenGoesToStageSelect () {
		Play();
		Do("wait 77.5", "key Escape");
		Assert.Equal("stageSelect", Scene);
	}

	[Fact]
	public void CrouchAlternatesItsTwoTextures () {
		Play();
		Do("tap Crouch");
		Assert.Equal("crouch0", Texture("Crouch"));
		Do("tap Crouch");
		Assert.Equal("crouch1", Texture("Crouch"));
	}

	[Fact]
	public void PlayerHealthClampsAndSizesTheBar () {
		Play();
		PlayerHealth health = Find("HealthBar").GetComponent<PlayerHealth>();
		// Health clamps to 0..100 and the bar length is 4 per point: 0 gives 0 with an x scale of
		// 0, 50 gives 200, and adding 500 to 50 clamps to 100, giving 400.
		health.AddjustCurrentHealth(-150);
		Assert.Equal(0, health.curHealth);
		Assert.Equal(0, health.healthBarLength);
		Assert.Equal(new Vector3(0, 1, 1), health.transform.localScale);
		health.AddjustCurrentHealth(50);
		Assert.Equal(200, health.healthBarLength);
		health.AddjustCurrentHealth(500);
		Assert.Equal(100, health.curHealth);
		Assert.Equal(400, health.healthBarLength);
	}

	[Fact]
	public void TimerDoneEasesTheBarToItsScaleInTwoSeconds () {
		Play();
		Transform bar = Find("HealthBar").transform;
		// timerDone passes a target scale; after 1 s x is still between 0.06 and 0.07, and after
		// 2.1 s both axes match the target.
		Find("HealthTexture").SendMessage("timerDone", new Vector3(0.05f, 0.04f, 1));
		Do("wait 1");
		Assert.InRange(bar.localScale.x, 0.06f, 0.07f);
		Do("wait 1.1");
		Assert.Equal(0.05f, bar.localScale.x, 5);
		Assert.Equal(0.04f, bar.localScale.y, 5);
	}

	[Fact]
	public void ProgressBarIsHalfFullAfterTenSeconds () {
		Play();
		Do("wait 10");
		Assert.Equal(0.5f, Find("ProgressBar").GetComponent<Progress>().barDisplay, 2);
	}

	[Fact]
	public void SpawnerStandsOnTheSavedPoint () {
		Play("point=2");
		Transform spawner = Find("Spawner").transform;
		Assert.Equal(new Vector3(2, 1, -2), spawner.position);
		Assert.Equal(new Vector3(10, 20, 0), spawner.localEulerAngles);
	}
}
