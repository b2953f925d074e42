// Stand-in for the engine's standard mobile first-person control script, an outside asset: PlayerFire1
// only switches it on and off, so it does nothing here.
using UnityEngine;

public class FirstPersonControl : MonoBehaviour {}
