/*
 * Each late update turns this object to face the nearest object tagged RIDE, found by searching
 * the scene by tag every frame; with no such object present the rotation is left unchanged.
 */
using UnityEngine;

public class aim2 : MonoBehaviour {
	public GameObject CubeArrow;
	
	
	// Use this for initialization
	void Start () {
		
		
		
	}
	
	void LateUpdate () 
	{
		if (GameObject.FindWithTag ("RIDE") != null)
		{
			GameObject[] gos;
			gos = GameObject.FindGameObjectsWithTag("RIDE");
			GameObject closest = null;
			float distance = Mathf.Infinity;
			Vector3 position = transform.position;
			foreach (GameObject go in gos)
			{
				Vector3 diff = go.transform.position - position;
				float curDistance = diff.sqrMagnitude;
				if (curDistance < distance)
				{
					closest = go;
					distance = curDistance;
					transform.LookAt(go.transform);
				}
			}
		}
		
		

		
	}

	// Update is called once per frame
	void Update () {

	}
}
