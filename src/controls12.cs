/*
 * Switches the RCC steering mode between accelerometer tilt, steering wheel and on-screen buttons,
 * either as a direct choice or as a cycle driven by a counter.
 */
using UnityEngine;

public class controls12 : MonoBehaviour {

	public UnityEngine.UI.Button btn;
	private int count=1;
	
	void Start () {
		count = 1;



	}

	// Update is called once per frame
	void Update () {

	}
	public void tilt()



	{

		RCC_Settings.Instance.useAccelerometerForSteering = true;
		RCC_Settings.Instance.useSteeringWheelForSteering = false;


	}
	public void buttons()



	{
		RCC_Settings.Instance.useAccelerometerForSteering = false;
		RCC_Settings.Instance.useSteeringWheelForSteering = false;
	}
	
	public void	sterring()



	{

		// count steps 1, 2, 3 and wraps: successive calls give wheel, then neither wheel nor tilt,
		// then tilt, after which count goes from 3 to 0 and the increment makes it 1 again.
		if (count == 1)
			
		{
			RCC_Settings.Instance.useSteeringWheelForSteering = true;
			RCC_Settings.Instance.useAccelerometerForSteering = false;
		}
		
		else if (count == 2)
			
		{
			RCC_Settings.Instance.useAccelerometerForSteering = false;
			RCC_Settings.Instance.useSteeringWheelForSteering = false;
		}
		
		
		if (count == 3)
			
		{     RCC_Settings.Instance.useAccelerometerForSteering = true;
			RCC_Settings.Instance.useSteeringWheelForSteering = false;
			
			count = 0;
		}
		
		count++;



	}

}
