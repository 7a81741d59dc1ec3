/*
 * Makes the required Light flicker: Start registers ChangeIntensity on a repeating 0.1 timer and
 * sets a 5 timer that destroys this component.
 */
using UnityEngine;
using Timers;

[RequireComponent(typeof(Light))]
public class BlueLightFlicker : MonoBehaviour
{
    private Light m_PointLight;

    // Use this for initialization
    private void Start()
    {
        m_PointLight = gameObject.GetComponent<Light>();

        TimersManager.SetLoopableTimer(this, 0.1f, ChangeIntensity);
        TimersManager.SetTimer(this, 5, () => { Destroy(this); });
    }


    private void ChangeIntensity()
    {
        m_PointLight.intensity = Random.Range(0.0f, 3f);
    }
}
