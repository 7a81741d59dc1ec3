// Stand-in for the car controller package: its settings asset and the controller's speed, worked
// out each frame from the Rigidbody on the same GameObject (km/h).
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
    public float speed;

    void Update()
    {
        var body = GetComponent<Rigidbody>();
        speed = body ? body.velocity.magnitude * 3.6f : 0;
    }
}

public class RCC_Settings
{
    public static readonly RCC_Settings Instance = new RCC_Settings();
    public bool useAccelerometerForSteering;
    public bool useSteeringWheelForSteering;
}
