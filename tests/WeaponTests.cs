/*
 * Drives each weapon through firing, reloading, switching and the scope, then checks how hits
 * resolve against enemies, surfaces, the health pickup and the named impact handlers. Shots land
 * on whatever the player faces, so turns choose the surface, and enemies are reached in a fixed
 * order. Counts and flags are set directly to reach edge cases quickly.
 */
using UnityEngine;
using Xunit;
using static Play;

public class WeaponTests {
	static PlayerProperties Guns => Player.SPlayerProperties;

	[Fact]
	public void MachineGunFiresOneShotPerClipAndReloadsFromTheReserve() {
		Start();
		// One shot takes a round from the 30-round magazine, plays the clip and sound, and hits
		// the first enemy in line.
		var shot = Run(Fire);
		Assert.Contains("clip Fire on GunMachine", shot);
		Assert.Contains("sound FireSound", shot);
		Assert.Contains("StaticEnemyRifle", shot);
		Assert.Equal(29, Player.playerGunBurst);
		// A second press in the same frame fires nothing; 0.1 s later the HUD shows 29 of 240.
		Assert.DoesNotContain("FireSound", Run(Fire));
		Assert.Contains("\"29 /240\"", Run("wait 0.1"));
		Assert.Contains("sound FireSound", Run("touch 1180 560"));

		// Firing the last round starts a reload: 30 go back in the magazine, and 240 less 30
		// leaves 210.
		Player.playerGunBurst = 1;
		Assert.Contains("clip Reload on GunMachine", Run("wait 0.1", Fire));
		Assert.Equal(30, Player.playerGunBurst);
		Assert.Equal(210, Player.countReload);
		// Straight after the reload the gun stays silent, and the machine gun stays hidden until
		// two more seconds pass and Gun is clicked again.
		Assert.DoesNotContain("FireSound", Run("wait 2.1", Fire, Scope, Gun));
		Assert.False(PlayerFire1.isSnipper);
		Assert.False(Guns.GunMachine.activeSelf);
		Run("wait 2", Gun);
		Assert.True(Guns.GunMachine.activeSelf);
		Assert.Contains("sound FireSound", Run(Fire));

		// With no reserve the magazine still empties, and no reload starts.
		Player.countReload = 0;
		Player.playerGunBurst = 1;
		Assert.DoesNotContain("Reload", Run("wait 0.1", Fire));
		Assert.Equal(0, Player.playerGunBurst);
		Assert.DoesNotContain("FireSound", Run("wait 0.1", Fire));
	}

	[Fact]
	public void TtPistolFiresAndRefillsToEightAtOnce() {
		Start();
		// Choosing the pistol clears the scope flag and stores 1 as the selected gun.
		PlayerFire1.isSnipper = true;
		Run(TT);
		Assert.Equal(1, PlayerPrefs.GetInt("SelectedGun"));
		Assert.False(PlayerFire1.isSnipper);
		Assert.True(Guns.GunTT.activeSelf && !Guns.GunMachine.activeSelf);
		var shot = Run(Fire);
		Assert.Contains("clip TTFire on GunTT", shot);
		Assert.Contains("sound TTFireSound", shot);
		Assert.Contains("StaticEnemyRifle", shot);
		Assert.Equal(7, Player.DplayerGunBurst);
		Assert.Equal(0, Player.gameObject.layer);

		// The pistol's reserve is endless, so its reload refills to 8 at once.
		Player.DplayerGunBurst = 1;
		Assert.Contains("clip TTReload on GunTT", Run("wait 0.4", Fire));
		Assert.Contains("\"8 / ∞\"", Run(""));
	}

	[Fact]
	public void RocketLauncherFiresCopiesUntilEmptyThenOnlyClicks() {
		Start();
		// Each rocket shot spawns a copy with a fixed force and hides the launcher's rocket until
		// it returns 1.1 s later.
		Player.counterRL = 2;
		Run(RL);
		Assert.True(Guns.RL.activeSelf);
		var shot = Run(Fire);
		Assert.Contains("spawned rlRocket(Clone)", shot);
		Assert.Contains("force (-75.0, 75.0, 5000.0) on rlRocket(Clone)", shot);
		Assert.Equal(1, Player.counterRL);
		Assert.False(Player.rlRocket.activeSelf);
		Assert.Contains("\"1 / 20\"", Run("wait 1.1"));
		Assert.True(Player.rlRocket.activeSelf);

		Run(Fire, "wait 1.1");
		Assert.Equal(0, Player.counterRL);
		Assert.False(Player.rlRocket.activeSelf);
		// Two presses when empty give one click sound and spawn nothing.
		var empty = Run(Fire, Fire);
		Assert.Single(empty.Split('\n'), l => l.Contains("sound EmptyBurstSound"));
		Assert.DoesNotContain("spawned", empty);
	}

	[Fact]
	public void ScopeNarrowsTheViewForTtAndGunAndShowsTheCrosshairForRl() {
		Start();
		// With the machine gun the scope narrows the view to 10 and draws the full-screen overlay.
		var scoped = Run(Scope, "");
		Assert.Equal(10, Player.camera.fieldOfView);
		Assert.Contains("texture (0.0, 0.0, 1280.0, 720.0) snipper", scoped);
		Run(TT, "");
		Assert.Equal(40, Player.camera.fieldOfView);
		// With the launcher the scope flag is set, but only the small crosshair is drawn.
		var rocket = Run(RL, Scope, "");
		Assert.True(PlayerFire1.isSnipper);
		Assert.DoesNotContain("snipper", rocket);
		Assert.Contains("texture (605.4, 322.4, 64.0, 64.0) targetPointer", rocket);
		// The flag carries over, so the machine gun comes back narrowed to 10 until the scope is
		// clicked again.
		Run(Gun, "");
		Assert.Equal(2, PlayerPrefs.GetInt("SelectedGun"));
		Assert.Equal(10, Player.camera.fieldOfView);
		Run(Scope, "");
		Assert.Equal(40, Player.camera.fieldOfView);
	}

	[Fact]
	public void EachEnemyDiesOnTheSecondHitOfTheSharedCount() {
		Start();
		// Tags are listed in the order the shots reach the enemies; each first hit only bleeds and
		// each second disables the collider.
		foreach (var tag in new[] { "StaticEnemyRifle", "PatrolEnemy", "Rocket1", "StaticEnemyGun", "SniperLyingEnemy", "SniperEnemy", "ParachuteEnemy" }) {
			var enemy = Find(tag);
			var collider = enemy.GetComponent<CapsuleCollider>();
			Assert.Contains("spawned bloodEffect(Clone)", Run("wait 0.2", Fire));
			Assert.True(collider.enabled, tag + " died on its first hit");
			var kill = Run("wait 0.2", Fire);
			Assert.False(collider.enabled, tag + " survived its second hit");
			// Only SniperEnemy becomes a ragdoll; the others play a death clip, and all but it and
			// Rocket1 are frozen in place.
			if (tag == "SniperEnemy") Assert.Contains("spawned enemyRegdollPrefab(Clone)", kill);
			else Assert.Matches("clip \\w+ on " + tag, kill);
			if (tag != "SniperEnemy" && tag != "Rocket1") Assert.Equal(RigidbodyConstraints.FreezeAll, enemy.rigidbody.constraints);
		}
		Run("wait 4");
		Assert.Empty(Player.enemystrength.GetComponentsInChildren(typeof(CapsuleCollider)));
	}

	[Fact]
	public void SurfacesSpawnTheirEffectAndTheHealthPickupHeals() {
		Start();
		// Turns of 45°, 90°, 135°, 180° and 225° face metal, metal, concrete, concrete and dirt.
		var surfaces = new[] { ("metalEffect", "metalSound"), ("metalEffect", "metalSound"), ("concreteEffect", "concreteSound"), ("concreteEffect", "concreteSound"), ("dirtEffect", "dirtSound") };
		for (int i = 0; i < surfaces.Length; i++) {
			var hit = Run("turn " + 45 * (i + 1), Fire, "wait 0.2");
			Assert.Contains("spawned " + surfaces[i].Item1 + "(Clone)", hit);
			Assert.Contains("sound " + surfaces[i].Item2, hit);
		}
		// The pickup at 270° heals to 1000 within float rounding and hides, so a later shot spawns
		// nothing.
		PlayerProperties.playerHealth = 300;
		Run("turn 270", Fire);
		Assert.Equal(999.9999f, PlayerProperties.playerHealth);
		Assert.False(Find("Health").activeSelf);
		Assert.DoesNotContain("spawned", Run("wait 0.2", "turn 315", Fire));
	}

	[Fact]
	public void ImpactHandlersExplodeAtTheLastHitAndShowTheWreck() {
		Start();
		Run("turn 315", Fire);
		var target = Find("Target");
		var point = Player.hit.point.ToString();
		// Each handler explodes at the last hit point, hides the target unless it is Untaggedhit,
		// and shows its wreck if it has one.
		var handlers = new[] {
			("heli11Hit", "HeliExplosion", null), ("heli2Hit", "HeliExplosion", null), ("factoryhit", "factoryExplosion", "Destroy_Factory"),
			("carhit", "carExplosion", "destroyed_mrap_cougar4x4_veh"), ("car1hit", "carExplosion", "destroyed_mrap_cougar4x4_veh1"),
			("truckhit", "carExplosion", "destroyed_3ds_file"), ("truck1hit", "carExplosion", "destroyed_3ds_file1"),
			("HitF16A", "carExplosion", "destroyed_f16a"), ("HitF16B", "carExplosion", "destroyed_f16b"),
			("HitF16C", "carExplosion", "destroyed_f16c"), ("HitF16D", "carExplosion", "destroyed_f16d"), ("Untaggedhit", "carExplosion", "Target") };
		foreach (var (method, explosion, wreck) in handlers) {
			target.SetActive(true);
			Assert.Contains("spawned " + explosion + "(Clone) at " + point, Run("call " + method));
			Assert.Equal(method == "Untaggedhit", target.activeSelf);
			if (wreck != null) Assert.True(Find(wreck).activeSelf, method);
		}
		Assert.True(Player.isHeli_Destroy);
		Assert.False(Find("Factory").activeSelf);
		Assert.Contains("spawned prefabBuildingFire(Clone)", Run("call BuildingFire"));
		var blasts = Run("call Blasta", "call Blastab", "call Blastabc", "call Blastabcd");
		foreach (var spawned in new[] { "Blast", "Truck1", "Truck2", "Truck3", "Blastaa", "Blastabb", "Blastabcc" }) Assert.Contains("spawned " + spawned + "(Clone) at (500.0, 0.0, 500.0)", blasts);

		// The rocket's hit kills an enemy with its full count.
		Run(RL, "turn 0", Fire, "call HitStaticEnemyRifle_RL");
		Assert.False(Find("StaticEnemyRifle").GetComponent<CapsuleCollider>().enabled);
		// The rocket's hit on the sniper spawns its ragdoll and also destroys PatrolEnemy.
		var sniperKill = Run("wait 1.1", Fire, "call HitSniperEnemy_RL");
		Assert.Contains("spawned enemyRegdollPrefab(Clone)", sniperKill);
		Assert.Contains("destroyed PatrolEnemy", sniperKill);
		// After one gun hit the rocket's hit still kills, and the count starts again.
		Run(Gun, "wait 0.2", Fire, "call HitStaticEnemyRifle_RL");
		Assert.False(Find("Rocket1").GetComponent<CapsuleCollider>().enabled);
		// StaticEnemyGun then takes the usual two gun hits.
		Run("wait 0.2", Fire, "wait 0.2", Fire);
		Assert.False(Find("StaticEnemyGun").GetComponent<CapsuleCollider>().enabled);

		// The flag is cleared first so the call is seen to set it.
		Player.isPlayLevelExplosion = false;
		Run("call LevelExplosionTrue", "call ActivateNextZombiesCollection");
		Assert.True(Player.isPlayLevelExplosion && Player.collectionActivation);
		Assert.Contains("levelfail", Run("call GameEndWrongly"));
	}
}
