using UnityEngine;

public class LevelFirst : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void classic()
    {
    }
    public void knockout()
    {
    }

    public void timetrial()
    {
    }

    public void OneOne()
    {
    }
}
