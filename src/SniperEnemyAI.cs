using UnityEngine;

/// <summary>
/// While enemiesStop is set, PlayerFire1 hides the joystick and the gameplay HUD.
/// </summary>
public class SniperEnemyAI : MonoBehaviour {
	public static bool enemiesStop;
}
