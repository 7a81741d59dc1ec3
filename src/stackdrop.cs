using UnityEngine;

public class stackdrop : MonoBehaviour
{
    public GamePoint a;
    // Start is called before the first frame update
    void Start()
    {
        
    }
    void OnTriggerExit(Collider other)
    {


        if (other.gameObject.tag == "sack")
        {
            Invoke("endcan12", 2f);
        }

    }

    void endcan12()
    {

        a.EndCan();
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
