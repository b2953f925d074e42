/*
 * Checks the chasing enemy's switch between a frozen run and free idling by its distance to the
 * player, and the water material's per-frame wave drift.
 */
using UnityEngine;
using Xunit;
using static Play;

public class WorldTests {
	[Fact]
	public void ChasingEnemyRunsFrozenUntilWithinFiveThenIdlesFree() {
		var start = Start();
		var chaser = Find("ChasingEnemy");
		Assert.Contains("clip run on ChasingEnemy", start);
		Assert.Equal(RigidbodyConstraints.FreezeAll, chaser.rigidbody.constraints);
		float from = chaser.transform.position.z;
		Run("");
		Assert.True(chaser.transform.position.z > from);

		Assert.Contains("clip idle on ChasingEnemy", Run("wait 9"));
		Assert.Equal(RigidbodyConstraints.None, chaser.rigidbody.constraints);
		// Moving the player 20 along z sets it running and frozen again; at z 15 it is 5 away and
		// idles.
		Assert.Contains("clip run on ChasingEnemy", Run("move 0 0 20"));
		Assert.Equal(RigidbodyConstraints.FreezeAll, chaser.rigidbody.constraints);
		chaser.transform.position = new Vector3(0, 0, 15);
		Assert.Contains("clip idle on ChasingEnemy", Run(""));
	}

	[Fact]
	public void WaterWavesDriftByDeltaTimeAndW() {
		Start();
		var material = Find("Water").renderer.material;
		var before = material.GetVector("_WaveAndDistance");
		Run("");
		var after = material.GetVector("_WaveAndDistance");
		// Each frame x grows and y shrinks by at most 0.1 / 30, while z and w stay put.
		Assert.InRange(after.x - before.x, 1e-9f, 0.1f / 30);
		Assert.InRange(before.y - after.y, 1e-9f, 0.1f / 30);
		Assert.Equal((before.z, before.w), (after.z, after.w));

		// While paused the vector holds; with w at 0 it stays still after resuming.
		Run(Pause);
		var paused = material.GetVector("_WaveAndDistance");
		Run("");
		Assert.Equal(paused, material.GetVector("_WaveAndDistance"));
		Run("click 600 340");
		var still = new Vector4(1, 2, 3, 0);
		material.SetVector("_WaveAndDistance", still);
		Run("");
		Assert.Equal(still, material.GetVector("_WaveAndDistance"));
	}
}
