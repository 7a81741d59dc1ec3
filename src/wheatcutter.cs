/*
 * Tracks objects tagged "weat" inside its trigger: entering adds one, leaving subtracts one.
 */
using UnityEngine;

public class wheatcutter : MonoBehaviour
{
	public int count;

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "weat")
		{
			count = count + 1;
		}
	}

	void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "weat")
		{
			count = count - 1;
		}
	}
}
