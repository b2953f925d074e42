/*
 * Each frame, the material's _WaveAndDistance x rises and y falls by random amounts scaled by w
 * and frame time.
 */
using UnityEngine;

public class WaveScroller : MonoBehaviour {
	public void Start () {
		
	}
	
	public void Update () {
	    var vector = renderer.material.GetVector("_WaveAndDistance");
		var x = vector.x + Time.deltaTime * 0.1f * vector.w * Random.value;
		var y = vector.y - Time.deltaTime * 0.1f * vector.w * Random.value;
		renderer.material.SetVector("_WaveAndDistance", new Vector4(x, y, vector.z, vector.w));
	}

	public void Main() {}
}
