/*
 * Scrolls the renderer's main and bump textures together, with both offsets growing linearly with
 * elapsed game time.
 */
using UnityEngine;

public class RealisticWater : MonoBehaviour {

	public float scrollSpeedX = 0.005f;
	public float scrollSpeedY = 0.005f;

	// Use this for initialization
	void Start () {
	}
	
	void FixedUpdate() {
		// Offset is time times speed; at 10 seconds with 0.005, both offsets are 0.05.
		float offsetX = Time.time * scrollSpeedX;
		float offsetY = Time.time * scrollSpeedY;
		GetComponent<Renderer>().material.SetTextureOffset ("_MainTex", new Vector2(offsetX, offsetY));
		GetComponent<Renderer>().material.SetTextureOffset ("_BumpMap", new Vector2(offsetX, offsetY));
	}

}
