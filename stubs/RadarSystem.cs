// Stand-in for an outside radar asset: PlayerFire1 only holds it in a field, so it is empty here.
using UnityEngine;

public class RadarSystem : MonoBehaviour {}
