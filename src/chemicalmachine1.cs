using UnityEngine;

public class chemicalmachine1 : MonoBehaviour {

	public GameObject chemical;
	public bool chemical1;

	// Use this for initialization
	void Start () {
	
	
	}
	public void btnwater()
	{
		this.chemical.SetActive (true);
		
		chemical1 = true;
		
	}
	// Update is called once per frame
	void Update () {
	
	}
}
