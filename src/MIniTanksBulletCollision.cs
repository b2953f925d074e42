using UnityEngine;

/// <summary>
/// While isDrawBloodTexture is set, PlayerFire1 draws the blood overlay.
/// </summary>
public class MIniTanksBulletCollision : MonoBehaviour {
	public static bool isDrawBloodTexture;
}
