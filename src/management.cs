/*
 * Boost shows BoostShow and sets forward velocity to 50; Invoke calls func by name to hide it five
 * seconds later.
 */
using UnityEngine;

public class management : MonoBehaviour {

	public GameObject BoostShow;

	public void Boost(){
		BoostShow.SetActive (true);
		this.gameObject.GetComponent<Rigidbody> ().velocity = transform.forward * 50f;
		Invoke ("func",5f);
	}

	void func(){
		BoostShow.SetActive (false);
	}
		
}
