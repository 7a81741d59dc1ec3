/*
 * Shows one of several on-screen buttons when an object tagged Player enters this trigger,
 * choosing the button by the LevelNumber value saved in PlayerPrefs. It also sets the public btn
 * flag, which nothing in this class sets back to false, and OnTriggerExit matches Player without
 * acting.
 */
using UnityEngine;

public class buttononoff : MonoBehaviour {
	public GameObject btn1,btn2,btn3,btn4,btn5,btn6;
	public bool btn;
	// Use this for initialization
	void Start () {

	

	}
	
	void OnTriggerEnter(Collider other) {

				// Levels 1, 2, 3, 11, 12 and 18 show btn1; 4 and 13 show btn2; 6 and 15 show btn3;
				// 7 and 16 show btn4. Levels 5, 8, 9, 10, 14, 17, 19 and 20, and a missing key
				// read as 0, show nothing.
				if (PlayerPrefs.GetInt ("LevelNumber") == 1) 

				{
			
			
			
						// The level is tested first and the tag second; reaching the level 20
						// branch takes twenty PlayerPrefs.GetInt calls, whatever collider entered.
						if (other.gameObject.tag == "Player")
			
						{
								btn1.SetActive (true);
				// btn records that a button was shown; every branch that shows a button sets it
				// right after the SetActive call.
				btn=true;
			
						}
			
				}
			
				else if (PlayerPrefs.GetInt ("LevelNumber") == 2) 
			
			
				{
			
						if (other.gameObject.tag == "Player")
			
						{
								btn1.SetActive (true);
					btn=true;
			
						}
			
				}
			
				else if (PlayerPrefs.GetInt ("LevelNumber") == 3) 
			
			
				{
					if (other.gameObject.tag == "Player")
						
					{
						btn1.SetActive(true);
					btn=true;
					}
				
				}
				
				else if (PlayerPrefs.GetInt ("LevelNumber") == 4) 
				
				
				{
					
					if (other.gameObject.tag == "Player")
						
					{
						btn2.SetActive(true);
					btn=true;
					}
				
				}
				
				
				
				else if (PlayerPrefs.GetInt ("LevelNumber") == 5) 
			
				{
					
					
				}
				
				
				else if (PlayerPrefs.GetInt ("LevelNumber") == 6) 
				
				
				{

						if (other.gameObject.tag == "Player")
						
						{
							btn3.SetActive(true);
						btn=true;
					}
				
				}
				
				
				else if (PlayerPrefs.GetInt ("LevelNumber") == 7) 
				
				
				{

						if (other.gameObject.tag == "Player")
						
						{
							btn4.SetActive(true);
						btn=true;
						}
				
				
				}
				
				
				else if (PlayerPrefs.GetInt ("LevelNumber") == 8) 
				
				
				{
					
					
				}
				
				
				
				else if (PlayerPrefs.GetInt ("LevelNumber") == 9) 
				
				
				{
				
				
				}
				
				
				else if (PlayerPrefs.GetInt ("LevelNumber") == 10) 


				{
					
					
				}
				
				else if (PlayerPrefs.GetInt ("LevelNumber") == 11) 
				
				
				{
					if (other.gameObject.tag == "Player")
						
					{
						btn1.SetActive(true);
					btn=true;
					}
				
				}
				
				
				else if (PlayerPrefs.GetInt ("LevelNumber") == 12) 
				
				
				{
					
					if (other.gameObject.tag == "Player")
						
					{
						btn1.SetActive(true);
					btn=true;
					}
				
				}
				
				
				else if (PlayerPrefs.GetInt ("LevelNumber") == 13) 
				
				
				{
					if (other.gameObject.tag == "Player")
						
					{
						btn2.SetActive(true);
					btn=true;
					}
				
				}
				
				
				
				else if (PlayerPrefs.GetInt ("LevelNumber") == 14) 
				
				
				{
					
					
				}
				
				
				else if (PlayerPrefs.GetInt ("LevelNumber") == 15) 
				
				
				{
					if (other.gameObject.tag == "Player")
						
					{
						btn3.SetActive(true);
					btn=true;
					}
				
				}
				
				
				else if (PlayerPrefs.GetInt ("LevelNumber") == 16) 
				
				
				{
					
					if (other.gameObject.tag == "Player")
						
					{
						btn4.SetActive(true);
					btn=true;
					}
				
				
				}
				
				
				else if (PlayerPrefs.GetInt ("LevelNumber") == 17) 
				
				
				{
					
					
				}
				

				else if (PlayerPrefs.GetInt ("LevelNumber") == 18) 
				
				
				{
					if (other.gameObject.tag == "Player")
						
					{
						btn1.SetActive(true);
					btn=true;
					}
				
				}
				
				
				else if (PlayerPrefs.GetInt ("LevelNumber") == 19) 
				
				
				{
				
				
				}
				
				
				else if (PlayerPrefs.GetInt ("LevelNumber") == 20) 



				{
					// Level 20 checks the tag but neither shows a button nor sets btn.
					if (other.gameObject.tag == "Player")
						
					{

					}
				
				}
			}
	
	void OnTriggerExit(Collider other) {
		
		
		
		// Leaving the trigger does not hide the button that entering showed.
		if(other.gameObject.tag=="Player")
			
		{


		}
		
		
		
	}
	// Update is called once per frame
	void Update () {
	
	}
}
