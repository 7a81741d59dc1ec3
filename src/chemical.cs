using UnityEngine;

public class chemical : MonoBehaviour {

	public 	GameObject waterfal;
	public bool water;
	// Use this for initialization
	void Start () {
	
	}
	
	public void btnwater()
	{
		waterfal.SetActive (true); 
		
		water = true;
		
	}

	// Update is called once per frame
	void Update () {
	
	}
}
