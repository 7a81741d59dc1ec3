using UnityEngine;

public class arrowscrpt : MonoBehaviour {

	public 	GameObject arrow;
	// Use this for initialization
	void Start () {
	


	}
	
	// Update is called once per frame
	void Update () {


	}
}
