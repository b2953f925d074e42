/*
 * Checks what loading level 2 resets and starts: time scale, game-over flag, objective count,
 * sound preference and volume, health, radar and switch, the HUD layout, and three ambient cues
 * that come on at growing delays.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class LevelStartTests {
	[Fact]
	public void StartResetsTheLevelLoadsTheHudAndSchedulesTheAmbientCues() {
		PlayerPrefs.SetInt("GameOver", 1);
		PlayerPrefs.SetString("SoundOn", "yes");
		// A leftover objective count must be cleared back to zero by the start.
		PlayerFire1.Level2Objectives = 4;
		Time.timeScale = 0;
		var hud = Start();
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0, PlayerPrefs.GetInt("GameOver"));
		Assert.Equal(0, PlayerFire1.Level2Objectives);
		Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal(1000, PlayerProperties.playerHealth);
		Assert.True(Player.RadarObject.activeSelf && Player.SwitchObject.activeSelf);
		Assert.Contains("texture (605.4, 322.4, 64.0, 64.0) targetPointer", hud);
		Assert.Contains("texture (122.0, 46.0, 239.0, 30.0) hbx", hud);
		Assert.Contains("texture (136.8, 71.3, 194.3, -24.0) bar 1", hud);
		Assert.Equal(new[] { 25, 39, 32 }, new[] { 0, 1, 2 }.Select(i => Player.guiSkin.customStyles[i].fontSize));

		// The waits add up: birds by 1.1 s, wind by 9.1 s, crows by 20.1 s.
		Run("wait 1.1");
		Assert.True(Player.isPlayBirdsAudio);
		Assert.False(Player.isPlayWindCrossingAudio);
		Run("wait 8");
		Assert.True(Player.isPlayWindCrossingAudio);
		Assert.False(Player.isPlayCrowAudio);
		Run("wait 11");
		Assert.True(Player.isPlayCrowAudio);

		PlayerPrefs.SetString("SoundOn", "False");
		Start();
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
		// Engine state is static, so the preference is put back for later tests.
		PlayerPrefs.SetString("SoundOn", "True");
	}
}
