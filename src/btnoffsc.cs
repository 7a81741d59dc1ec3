using UnityEngine;

public class btnoffsc : MonoBehaviour {
public	GameObject[] btns;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void btnsoff()
	{
		
		for(int t=0;t<=4;t++)
		{
			
			
			btns[t].SetActive(false);
			
			
		}
	}
}
