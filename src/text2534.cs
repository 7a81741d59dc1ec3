using UnityEngine;

public class text2534 : MonoBehaviour
{
    public string goldText;
    // Start is called before the first frame update
    void Start()
    {
        goldText = PlayerPrefs.GetString("GoldAmount");
        GetComponent<TextMesh>().text = goldText;
    }

   

    // Update is called once per frame
    void Update()
    {
        
    }
}
