using UnityEngine;

public class seedma : MonoBehaviour
{
    public bool seed99;
    public GameObject btn;
    // Start is called before the first frame update
    void Start()
    {
        gameObject.GetComponent<Animator>().enabled = false;

        seed99 = false;

    }
    public void bladeover()
    {

        gameObject.GetComponent<Animator>().enabled = true;
        seed99 = true;


    }
 
    
    // Update is called once per frame
    void Update()
    {
        
    }
}
