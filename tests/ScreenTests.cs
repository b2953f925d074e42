/*
 * Exercises the on-screen layer through the host: HUD lines drawn each frame, the pause dialog,
 * the game-over and level-clear panels, and the level each dialog button loads. Clicks are screen
 * coordinates, and each test loads its own level first because engine state carries over between
 * tests.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class ScreenTests {
	/// <summary>
	/// Lines are trimmed before comparing, so a flag written once over several frames counts as 1.
	/// </summary>
	static int Count(string output, string line) => output.Split('\n').Count(l => l.Trim() == line);

	[Fact]
	public void HudFollowsHealthCampMarkersBloodAndObjectives() {
		var first = Start();
		Assert.Contains("Objectives: \\n\\n1.Destroy 3 Boats", first);
		foreach (var drawn in new[] { "\"8 / ∞\"", "\"3 / 20\"", "\"30 /240\"", "scope1", "pause 1", "enterinenemycamp", "texture (1109.4, 504.0, 155.5, 155.5) shoot" }) Assert.Contains(drawn, first);
		// For the frame of a shot the shoot button grows from 155.5 to 169.9 and shifts 5 up and
		// left.
		Assert.Contains("texture (1104.4, 499.0, 169.9, 169.9) shoot", Run(Fire));
		Assert.DoesNotContain("Objectives", Run(""));

		PlayerProperties.playerHealth = 500;
		// The bar width scales with health: 500 of 1000 gives 97.2, half of the full 194.3.
		Assert.Contains("texture (136.8, 71.3, 97.2, -24.0) bar 1", Run(""));
		Assert.False(Player.isbreathe);
		// Breathing starts only below 500; exactly 500 leaves it off.
		PlayerProperties.playerHealth = 499;
		Run("");
		Assert.True(Player.isbreathe);

		// The enemy-camp marker shows at z 4.9 and is gone at z 5.
		Assert.Contains("enterinenemycamp", Run("move 0 0 4.9"));
		Assert.DoesNotContain("enterinenemycamp", Run("move 0 0 5"));
		MIniTanksBulletCollision.isDrawBloodTexture = true;
		Assert.Contains("texture (0.0, 0.0, 1280.0, 720.0) bloodTex", Run(""));
		MIniTanksBulletCollision.isDrawBloodTexture = false;
	}

	[Fact]
	public void PauseStopsTheGameAndTheDialogResumesRestartsOrLeaves() {
		Start(4);
		var paused = Run(Pause, "");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal(1, PlayerPrefs.GetInt("Pause"));
		Assert.False(Player.RadarObject.activeSelf);
		Assert.Contains("texture (384.0, 115.2, 512.0, 576.0) pause", paused);

		// Resume is at (600, 340); restart at 420 and leave at 500 follow.
		Run("click 600 340");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, AudioListener.volume);
		Assert.True(Player.RadarObject.activeSelf && Player.SwitchObject.activeSelf);

		var restart = Run(Pause, "click 600 420");
		Assert.Contains("loading indicator Large", restart);
		Assert.Contains("load level 4", restart);
		Start(4);
		Assert.Contains("load level 1", Run(Pause, "click 600 500"));

		// Resuming takes the volume from the sound preference, so with it off the volume stays 0.
		PlayerPrefs.SetString("SoundOn", "False");
		Start(4);
		Run(Pause, "click 600 340");
		Assert.Equal(0, AudioListener.volume);
		PlayerPrefs.SetString("SoundOn", "True");
	}

	[Fact]
	public void GameOverShowsOnceHealthIsGoneAndRetriesOrLeaves() {
		Start(3);
		// The two extra frames show the game-over flag is written only once.
		var over = Run("call GameEndWrongly", "", "");
		Assert.Equal(1, Count(over, "prefs GameOver = 1"));
		Assert.Contains("texture (384.0, 115.2, 512.0, 576.0) levelfail", over);
		Assert.Equal(0, Time.timeScale);
		Assert.False(Player.fpcScript.enabled || Player.RadarObject.activeSelf || Player.touchPad.activeSelf);

		Assert.Contains("load level 3", Run("click 600 400"));
		Run("");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1000, PlayerProperties.playerHealth);
		// A negative health also ends the game.
		PlayerProperties.playerHealth = -5;
		Assert.Contains("load level 1", Run("", "click 600 500"));
	}

	[Fact]
	public void LevelCompletesOnItsOwnConditionAndItsButtonsLoadTheCodedLevels() {
		Start(2);
		// Level 2 needs both an objective count of 3 and all enemies dead; either alone leaves the
		// panel hidden.
		PlayerFire1.Level1Objectives = 3;
		Assert.DoesNotContain("levelClear", Run(""));
		PlayerFire1.Level1Objectives = 2;
		KillAllEnemies();
		Assert.DoesNotContain("levelClear", Run(""));
		PlayerFire1.Level1Objectives = 3;
		var clear = Run("", "");
		Assert.Contains("texture (384.0, 115.2, 512.0, 576.0) levelClear", clear);
		Assert.Equal(1, Count(clear, "prefs LevelClear = 1"));
		Assert.Equal(0, Time.timeScale);
		Assert.False(Player.fpcScript.enabled || Player.RadarObject.activeSelf);
		Assert.Contains("load level 1", Run("click 600 510"));

		Start(3);
		PlayerFire1.Level2Objectives = 5;
		Assert.Contains("levelClear", Run(""));
		Assert.Contains("load level 2", Run("click 600 470"));

		// Level 5 completes on the kills alone, raising Control_bool.
		Start(5);
		KillAllEnemies();
		Assert.True(PlayerFire1.Control_bool);
		Assert.Contains("load level 0", Run("click 600 370"));
	}
}
