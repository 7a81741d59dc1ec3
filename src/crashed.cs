using UnityEngine;

public class crashed : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}



	/// <summary>
	/// Only Player-tagged collisions pass the check, and its branch has no body.
	/// </summary>
	void OnCollisionEnter(Collision other)
	{
		if(other.gameObject.tag=="Player")
		{
        }
	}
}
