using UnityEngine;

public class wrack : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnCollisionEnter(Collision other)
    {
        // Only collisions with objects tagged Player enter this branch.
        if (other.gameObject.tag == "Player")
        {

        }
    }
}
