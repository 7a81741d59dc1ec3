using UnityEngine;

public class Rotation : MonoBehaviour {


	// Update is called once per frame
	void Update () {
		transform.RotateAround (transform.position, Vector3.up, 0.5f);
	}
}
