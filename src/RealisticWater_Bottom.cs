/*
 * Tiles the renderer's main and bump textures once at start, then scrolls both together by an
 * offset that grows linearly with elapsed game time.
 */
using UnityEngine;

public class RealisticWater_Bottom : MonoBehaviour {

	public float scrollSpeedX = 0.007f;
	public float scrollSpeedY = 0.007f;
	public float scale = 2f;

	// Use this for initialization
	void Start () {
		// A scale of 2 repeats each texture twice along both axes.
		GetComponent<Renderer>().material.SetTextureScale ("_MainTex", new Vector2(scale, scale));
		GetComponent<Renderer>().material.SetTextureScale ("_BumpMap", new Vector2(scale, scale));
	}
	
	void FixedUpdate() {
		// At 10 seconds with 0.007, both offsets are 0.07.
		float offsetX = Time.time * scrollSpeedX;
		float offsetY = Time.time * scrollSpeedY;
		GetComponent<Renderer>().material.SetTextureOffset ("_MainTex", new Vector2(offsetX, offsetY));
		GetComponent<Renderer>().material.SetTextureOffset ("_BumpMap", new Vector2(offsetX, offsetY));
	}
	
}
