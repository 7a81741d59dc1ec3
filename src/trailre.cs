using UnityEngine;

public class trailre : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }
    public void trailend()
    {
        gameObject.GetComponent<TrailRenderer>().startWidth = 0f;
    }
    public void trailstart()
    {
        gameObject.GetComponent<TrailRenderer>().startWidth = 0.2f;

        gameObject.GetComponent<TrailRenderer>().endWidth = 0.2f;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
