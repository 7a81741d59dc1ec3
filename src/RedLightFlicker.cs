/*
 * Caches the required Light at Start; ChangeIntensity is public and not scheduled here, and
 * calling it before Start leaves m_PointLight null.
 */
using UnityEngine;

[RequireComponent (typeof (Light))]
public class RedLightFlicker : MonoBehaviour {

	private Light m_PointLight;

	// Use this for initialization
	void Start () {
		m_PointLight = gameObject.GetComponent<Light>();
	}

    public void ChangeIntensity()
    {
        m_PointLight.intensity = Random.Range(0.0f, 3f);
    }

    
}
