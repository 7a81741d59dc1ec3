using UnityEngine;

public class textmesh : MonoBehaviour
{
   public TextMesh name;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
