/*
 * When an object tagged Player collides with this object, sets the slider to 0.01 and clears all
 * constraints on the Player-tagged Rigidbody.
 */
using UnityEngine;
using UnityEngine.UI;

public class NosOff : MonoBehaviour {

	public Slider sld;
	public GameObject nos;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}



	void OnCollisionEnter(Collision other)
	{
		if(other.gameObject.tag=="Player")
		{
			print("yes");
			sld.value=0.01f;
		GameObject.FindGameObjectWithTag("Player").GetComponent<Rigidbody>().constraints= RigidbodyConstraints.None;
			
		}
	}
}
