/*
 * Keeps a list of zone transforms and, during the gizmo pass, draws each one as a translucent red
 * box sized by its BoxCollider.
 */
using UnityEngine;
using System.Collections.Generic;

[AddComponentMenu ("BoneCracker Games/Realistic Car Controller/AI/Brake Zones Container")]
public class RCC_AIBrakeZonesContainer : MonoBehaviour {

	public List<Transform> brakeZones = new List<Transform>();		// All Brake Zones.

	/// <summary>
	/// Draws the gizmos.
	/// </summary>
	void OnDrawGizmos() {

		// Iterating all brake zones.
		for (int i = 0; i < brakeZones.Count; i++) {
			// The zone's local-to-world matrix makes a cube drawn at Vector3.zero follow its
			// position, rotation and scale; each entry needs a BoxCollider.
			Gizmos.matrix = brakeZones [i].localToWorldMatrix;
			Gizmos.color = new Color (1f, 0f, 0f, .25f);
			Vector3 theScale = brakeZones [i].GetComponent<BoxCollider> ().size;
			Gizmos.DrawCube (Vector3.zero, theScale);
		}

	}

}
