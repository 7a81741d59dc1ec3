using UnityEngine;
using UnityEngine.UI;

public class playernameget : MonoBehaviour
{
    public   Text Username_field;
     public GameObject playername;
    // Start is called before the first frame update
    void Start()
    {
        
    }
    void awake()
    {
    }

   public   void nameset()
    {
        string enteredName = Username_field.text;
        Debug.Log(enteredName);
        PlayerPrefs.SetString("GoldAmount", enteredName);
       
        print(  "GoldAmount " + PlayerPrefs.GetString("GoldAmount")   );
        playername.SetActive(false);

    }

   public void playern()
    {
        playername.SetActive(true);
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
