using UnityEngine;

public class blademove_script : MonoBehaviour {

	public bool blade;

	// Use this for initialization
	void Start () {


		GetComponent<Animator> ().enabled=false;
							blade=false;
		

	}

	public void bladeover()
	{
		GetComponent<Animator> ().enabled = true;
		blade = true;
	}
	
	public void bladestop()
	{
				blade = false;
				GetComponent<Animator> ().enabled = false;
		}

	// Update is called once per frame
	void Update () {

	}
}
