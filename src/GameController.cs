/*
 * Empty component script whose only method, Main, does nothing.
 */
using UnityEngine;

public class GameController : MonoBehaviour {
	public void Main() {}
}
