using UnityEngine;

public class blademove_script : MonoBehaviour {

	public bool blade;

	// Use this for initialization
	void Start () {


		base.GetComponent<Animator> ().enabled=false;
							blade=false;
		

	}

	public void bladeover()
	{
		base.GetComponent<Animator> ().enabled = true;
		blade = true;
	}
	
	public void bladestop()
	{
				blade = false;
				base.GetComponent<Animator> ().enabled = false;
		}

	// Update is called once per frame
	void Update () {

	}
}
