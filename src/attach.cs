/*
 * Shows and hides attach buttons as this object's trigger meets tagged objects, and swaps in
 * attached part objects when a button handler runs. Entering a trigger tagged test, hall, seed,
 * watermachine or chemical activates attchbtn through attchbtn5 respectively, and leaving it
 * deactivates the same button. Each public handler hides two variants of one part, shows the third
 * and then deactivates this object, which also stops its trigger callbacks.
 */
using UnityEngine;

public class attach : MonoBehaviour {
public GameObject trally,harvestor;
public GameObject part1,part2,part3,part4,part5,part6;
public GameObject part11,part22,part33,part44,part55,part66;
public GameObject	part111,part222,part333,part444,part555,part666	;
	public GameObject attchbtn,attchbtn2,attchbtn3,attchbtn4,attchbtn5;


	// Use this for initialization
	void Start () {
	
	}
	/// <summary>
	/// Tags are compared with ==, so a collider with any other tag falls through every branch and
	/// changes nothing.
	/// </summary>
	void OnTriggerExit(Collider other) {
		
		
		
		if(other.gameObject.tag=="test")
			
		
			
		{
			attchbtn.SetActive(false);
			
			
		}
		else if(other.gameObject.tag=="hall")
			
			
			
		{
			attchbtn2.SetActive(false);
			
			
		}
		else if(other.gameObject.tag=="seed")
			
			
			
		{
			attchbtn3.SetActive(false);
			
			
		}
		
		else if(other.gameObject.tag=="watermachine")
			
			
			
		{
			attchbtn4.SetActive(false);
			
			print ("trigger");
			
			
			
			
		}
		
		else if(other.gameObject.tag=="chemical")
			
			
			
		{
			attchbtn5.SetActive(false);
			
			print ("trigger");
			
		}
	}
	/// <summary>
	/// Unlike the later handlers, this one and trally12 leave any shown attach button as it is.
	/// </summary>
	public void hartub12()
	{
		part11.SetActive (false);
		part111.SetActive (false);
		part1.SetActive (true);
		gameObject.SetActive (false);
	}
	
	public void trally12()
	{
		part22.SetActive (false);
		part222.SetActive (false);
		part2.SetActive (true);
		gameObject.SetActive (false);
	}
	
	public void hall12()
	{
		part33.SetActive (false);
		part333.SetActive (false);
		part3.SetActive (true);
		attchbtn2.SetActive (false);
		gameObject.SetActive (false);
	}
	
	public void  seed12()
	{
		part44.SetActive (false);
		part444.SetActive (false);
		part4.SetActive (true);
		attchbtn3.SetActive (false);
		gameObject.SetActive (false);
	}
	public void watermachine12()
	{
		
		part55.SetActive (false);
		part555.SetActive (false);
		part5.SetActive (true);
		attchbtn4.SetActive (false);
		gameObject.SetActive (false);
	}
	public void chemical12()
	{
		part66.SetActive (false);
		part666.SetActive (false);
		part6.SetActive (true);
		attchbtn5.SetActive (false);
		
		gameObject.SetActive (false);
	}	
	
	/// <summary>
	/// Mirrors OnTriggerExit tag for tag, so each button appears on entering and disappears on
	/// leaving the matching tagged collider.
	/// </summary>
	void OnTriggerEnter(Collider other) {

		if(other.gameObject.tag=="test")
			
		{
			
			
			attchbtn.SetActive(true);
			print ("triger");

		}
		
		else if(other.gameObject.tag=="hall")
			
			
			
		{

				attchbtn2.SetActive(true);

			
		}
		
		else if(other.gameObject.tag=="seed")
			
			
			
		{
			attchbtn3.SetActive(true);
			
			print ("trigger");
			

		}
		
		else if(other.gameObject.tag=="watermachine")
			
			
			
		{

				attchbtn4.SetActive(true);

			
			print ("trigger");
			
			
		}
		
		else if(other.gameObject.tag=="chemical")
			
			
			
		{

				attchbtn5.SetActive(true);
			
			print ("trigger");
			
		}

		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
