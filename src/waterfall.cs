/*
 * Counts entries into its trigger by objects tagged "weat"; nothing decrements it.
 */
using UnityEngine;

public class waterfall : MonoBehaviour
{
	public int count;

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "weat")
		{
			count = count + 1;
		}
	}
}
