using UnityEngine;

public class hall12 : MonoBehaviour
{
    public bool hall99;
    public GameObject btn;
    public GameObject drag;
    // Start is called before the first frame update
    void Start()
    {
        gameObject.GetComponent<Animator>().enabled = false;

        hall99 = false;

    }
    public void bladeover()
    {
       
      gameObject.GetComponent<Animator>().enabled = true;
        hall99 = true;
    
        drag.SetActive(true);



    }
    public void bladestop()
    {
        gameObject.GetComponent<Animator>().enabled = false;
        hall99 = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
