/*
 * Onfunc and Offfunc switch emission on or off for the ParticleSystem on the object tagged nos,
 * looking it up on every call.
 */
using UnityEngine;

public class nosPlayScreen : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Onfunc () {
		// The check only covers a missing ParticleSystem; with no object tagged nos the lookup
		// returns null and GetComponent throws.
		if (GameObject.FindGameObjectWithTag ("nos").GetComponent<ParticleSystem>()) {
			GameObject.FindGameObjectWithTag ("nos").GetComponent<ParticleSystem>().enableEmission = true;
		}
	}
	public void Offfunc () {
		if (GameObject.FindGameObjectWithTag ("nos").GetComponent<ParticleSystem>()) {
			GameObject.FindGameObjectWithTag ("nos").GetComponent<ParticleSystem>().enableEmission = false;
		}
	}

}
