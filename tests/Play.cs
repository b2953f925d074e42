using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives a level through the example's host, as its standard input would.</summary>
static class Play {
	public const string Fire = "key Z", TT = "click 60 240", RL = "click 60 350", Gun = "click 60 450", Scope = "click 1200 450", Pause = "click 90 90";

	public static PlayerFire1 Player => Level.player;

	/// <summary>Loads the level and runs its first frame, in which the scripts start.</summary>
	public static string Start(int level = 2) {
		Host.Start(level);
		return Host.Run("");
	}

	public static string Run(params string[] lines) => string.Concat(lines.Select(Host.Run));

	public static GameObject Find(string name) => Engine.objects.First(o => o.name == name);

	/// <summary>Two shots at each of the seven enemies in the row, then time for the bodies to go.</summary>
	public static void KillAllEnemies() {
		for (int shot = 0; shot < 14; shot++) Run(Fire, "wait 0.2");
		Run("wait 4");
	}
}
