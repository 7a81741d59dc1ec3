using UnityEngine;

public class hall : MonoBehaviour
{
    public GameObject Road_mat;
    // Start is called before the first frame update
    void Start()
    {
       
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {

            Invoke("road", 0.5f);

        }

    }
    void road()
    {
        Road_mat.SetActive(true);

    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
