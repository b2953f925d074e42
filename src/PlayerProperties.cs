using UnityEngine;

/// <summary>
/// The player's weapon models and health, which PlayerFire1 reads. Health is shared through a static,
/// and 1000 is full.
/// </summary>
public class PlayerProperties : MonoBehaviour {
	public GameObject GunTT;
	public GameObject GunMachine;
	public GameObject RL;
	public static float playerHealth;

	public void loadPlayerProperties() {
		playerHealth = 1000;
	}
}
