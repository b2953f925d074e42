// The start's scene builder: builds in code what a level's scene holds for the game's scripts, as the
// level's scene file does in Unity. Levels 0 and 1 are the menus, which are not in this code: empty.
using System.Linq;
using UnityEngine;

public static class Level {
	/// <summary>The loaded level's PlayerFire1.</summary>
	public static PlayerFire1 player;

	static readonly string[] deathClips = { "Die_knocked_forward", "Die_knocked_backward", "Daying_on_back", "Daying_on_belt", "MRG_Daying_on_belt", "MG_Die_on_back", "MG_Die_on_belt", "Daying_lying", "Daying_squat" };

	public static void Build(int level) {
		if (level < 2) return;
		var body = new GameObject("Player") { tag = "MainCamera" };
		body.AddComponent<Camera>();
		body.AddComponent<AudioSource>();
		body.AddComponent<CharacterController>().size = new Vector3(1, 2, 1);
		var properties = body.AddComponent<PlayerProperties>();
		properties.GunTT = Model("GunTT", false, ("TTFire", 0.3f), ("TTReload", 1));
		properties.GunMachine = Model("GunMachine", true, ("Fire", 0.1f), ("Reload", 2));
		properties.RL = Model("RL", false);
		player = body.AddComponent<PlayerFire1>();
		player.SPlayerProperties = properties;
		player.Player = body.transform;
		player.counterRL = 3;
		player.guiSkin = new GUISkin { customStyles = Enumerable.Range(0, 12).Select(i => new GUIStyle { name = "customStyles[" + i + "]" }).ToArray() };
		player.fpcScript = new GameObject("FirstPersonControl").AddComponent<FirstPersonControl>();

		// Every other object, marker, texture and sound the script is given is a plain one of the field's
		// name; destroyed models wait hidden, and only the first camp marker is near.
		foreach (var field in typeof(PlayerFire1).GetFields().Where(f => !f.IsStatic && f.GetValue(player) == null)) {
			if (field.FieldType == typeof(GameObject)) {
				var model = new GameObject(field.Name);
				model.SetActive(!field.Name.StartsWith("destroyed") && field.Name != "Destroy_Factory" && field.Name != "largefireins");
				field.SetValue(player, model);
			} else if (field.FieldType == typeof(Transform)) {
				var marker = new GameObject(field.Name).transform;
				marker.position = field.Name == "eneteringcube" ? new Vector3(0, 0, -15) : new Vector3(500, 0, 500);
				field.SetValue(player, marker);
			} else if (field.FieldType == typeof(Texture)) {
				field.SetValue(player, new Texture { name = field.Name });
			} else if (field.FieldType == typeof(AudioClip)) {
				field.SetValue(player, new AudioClip { name = field.Name, length = 1 });
			}
		}
		player.radar = player.RadarObject.AddComponent<RadarSystem>();
		player.rocket.AddComponent<Rigidbody>();
		player.rlRocket.AddComponent<Rigidbody>();

		// Enemies in a row ahead of the camera; surfaces, a Health pickup and an untagged target around it,
		// every 45 degrees.
		var tags = "StaticEnemyRifle PatrolEnemy Rocket1 StaticEnemyGun SniperLyingEnemy SniperEnemy ParachuteEnemy".Split();
		for (int i = 0; i < tags.Length; i++) {
			var enemy = Model(tags[i], true, deathClips.Select(clip => (clip, 1f)).ToArray());
			enemy.tag = tags[i];
			enemy.transform.position = new Vector3(0, 0, 10 + 2 * i);
			enemy.transform.parent = player.enemystrength.transform;
			enemy.AddComponent<Rigidbody>();
			if (level == 5) enemy.AddComponent<BoxCollider>();
			else enemy.AddComponent<CapsuleCollider>();
		}
		var around = "Metal TankBody Concrete Building Dirt Health Untagged".Split();
		for (int i = 0; i < around.Length; i++) {
			var surface = new GameObject(around[i] == "Untagged" ? "Target" : around[i]) { tag = around[i] };
			surface.transform.position = Quaternion.AngleAxis(45 * (i + 1), Vector3.up) * new Vector3(0, 0, 10);
			surface.AddComponent<BoxCollider>().size = new Vector3(2, 2, 2);
		}

		var chaser = Model("ChasingEnemy", true, ("idle", 1), ("run", 1));
		chaser.transform.position = new Vector3(0, 0, -30);
		chaser.AddComponent<Rigidbody>();
		chaser.AddComponent<NavMeshAgent>().stoppingDistance = 2;
		chaser.AddComponent<NavMeshJava>().target = body.transform;

		var water = new GameObject("Water");
		water.AddComponent<Renderer>().material.SetVector("_WaveAndDistance", new Vector4(0, 0, 0, 1));
		water.AddComponent<WaveScroller>();
	}

	/// <summary>An object with an Animation holding the named clips (length in seconds; idle and run loop).</summary>
	static GameObject Model(string name, bool shown, params (string name, float length)[] clips) {
		var model = new GameObject(name);
		model.SetActive(shown);
		var animation = model.AddComponent<Animation>();
		foreach (var clip in clips)
			animation.AddClip(new AnimationClip { name = clip.name, length = clip.length, wrapMode = clip.name == "idle" || clip.name == "run" ? WrapMode.Loop : WrapMode.Default }, clip.name);
		return model;
	}
}
