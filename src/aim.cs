/*
 * Each late update turns this object toward the nearest object tagged aim1, or failing that the
 * nearest tagged aim, and with neither present hides CubeArrow on some levels read from
 * PlayerPrefs. aim1 targets get a full LookAt that can pitch the object; aim targets get a
 * yaw-only turn eased by Slerp.
 */
using UnityEngine;

public class aim : MonoBehaviour {

	public GameObject CubeArrow;
	void cubeoff()
	{
		CubeArrow.SetActive (false);
	}

	void LateUpdate () {
		if (GameObject.FindWithTag ("aim1") != null)
		{
			GameObject[] gos;
			gos = GameObject.FindGameObjectsWithTag("aim1");
			GameObject closest = null;
			float distance = Mathf.Infinity;
			Vector3 position = transform.position;
			foreach (GameObject go in gos)
			{
				Vector3 diff = go.transform.position - position;
				float curDistance = diff.sqrMagnitude;
				if (curDistance < distance)
				{
					closest = go;
					distance = curDistance;
					// LookAt runs for each new nearest candidate, so with targets at squared
					// distances 9 then 4 it faces the first, then the second; the last turn,
					// toward the closest, stands.
					transform.LookAt(go.transform);
				}
			}
		}

		else if (GameObject.FindWithTag ("aim") != null)
		{
			GameObject[] gos;
			gos = GameObject.FindGameObjectsWithTag("aim");
			GameObject closest = null;
			float distance = Mathf.Infinity;
			Vector3 position = transform.position;
			foreach (GameObject go in gos)
			{
				Vector3 diff = go.transform.position - position;
				float curDistance = diff.sqrMagnitude;
				if (curDistance < distance)
				{
					closest = go;
					distance = curDistance;
					Vector3 direction = go.transform.position - this.transform.position;
					// Zeroing y keeps the turn about the vertical axis, so a higher or lower
					// target does not tilt the object.
					direction.y = 0f;
					Quaternion targetRotation = Quaternion.LookRotation(direction);
					// Slerp clamps its factor to 0..1: at deltaTime 0.02 the factor 50 * 0.02 = 1
					// snaps to the target, while at 0.01 it turns halfway.
					this.transform.rotation = Quaternion.Slerp(this.transform.rotation, targetRotation, Time.deltaTime * 50f);
				}
			}
			
		}

		
		else if (GameObject.FindWithTag ("aim") == null) 
		{

			// A missing LevelNumber key reads as 0 and matches nothing; levels 2, 3, 4, 6, 7, 11,
			// 12, 13, 15, 16 and 20 hide CubeArrow, and the other levels leave it as it is.
			if (PlayerPrefs.GetInt("LevelNumber") == 1)
			{
			
			}
			
			
			else if (PlayerPrefs.GetInt("LevelNumber") == 2)
			{
				CubeArrow.SetActive(false);
			}
			
			
			else if (PlayerPrefs.GetInt("LevelNumber") == 3)
			{
				CubeArrow.SetActive(false);
			}
			
			
			else if (PlayerPrefs.GetInt("LevelNumber") == 4)
			{
				CubeArrow.SetActive(false);
			}
			
			
			
			else if (PlayerPrefs.GetInt("LevelNumber") == 5)
			{
				
			}
			
			
			else if (PlayerPrefs.GetInt("LevelNumber") == 6)
			{
				CubeArrow.SetActive(false);
			}
			
			
			else if (PlayerPrefs.GetInt("LevelNumber") == 7)
			{
				CubeArrow.SetActive(false);
			}
			
			
			else if (PlayerPrefs.GetInt("LevelNumber") == 8)
			{
				
			}
			
			
			
			else if (PlayerPrefs.GetInt("LevelNumber") == 9)
			{
				
			}
			
			
			else if (PlayerPrefs.GetInt("LevelNumber") == 10)
			{
			
			}
			
			
			else if (PlayerPrefs.GetInt("LevelNumber") == 11)
			{
				CubeArrow.SetActive(false);
			}
			
			
			else if (PlayerPrefs.GetInt("LevelNumber") == 12)
			{
				CubeArrow.SetActive(false);
			}
			
			
			else if (PlayerPrefs.GetInt("LevelNumber") == 13)
			{
				CubeArrow.SetActive(false);
			}
			
			
			else if (PlayerPrefs.GetInt("LevelNumber") == 14)
			{
				
			}
			
			
			else if (PlayerPrefs.GetInt("LevelNumber") == 15)
			{
				CubeArrow.SetActive(false);
			}
			
			
			else if (PlayerPrefs.GetInt("LevelNumber") == 16)
			{
				CubeArrow.SetActive(false);
			}
			
			
			else if (PlayerPrefs.GetInt("LevelNumber") == 17)
			{
				
			}
			
			

			else if (PlayerPrefs.GetInt("LevelNumber") == 18)
			{
				
			}
			
			
			else if (PlayerPrefs.GetInt("LevelNumber") == 19)
			{
				
			}
			
			
			else if (PlayerPrefs.GetInt("LevelNumber") == 20)
			{
				CubeArrow.SetActive(false);
			}


		}
		}
}
