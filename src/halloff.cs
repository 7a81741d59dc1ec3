/*
 * Keeps the hall12 blade and its drag object running while the Player stays in this trigger, and
 * stops both when the Player leaves.
 */
using UnityEngine;

public class halloff : MonoBehaviour
{
    public hall12 a;
    public trailre q;
    public trailre w;
    public trailre e;
    public trailre r;
    public trailre t;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    void OnTriggerExit(Collider other)
    {
        
        if (other.gameObject.tag == "Player")
        {
          
            a.drag.SetActive(false);
            a.bladestop();
           
        }
    }
    void OnTriggerStay(Collider other)
    {
        
        // hall99 must already be true, so staying here only keeps a blade running once it has been
        // started elsewhere.
        if (a.hall99==true && other.gameObject.tag == "Player")
        {
            a.drag.SetActive(true);
            a.bladeover();
        }
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
