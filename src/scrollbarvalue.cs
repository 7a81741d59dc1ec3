/*
 * On Start, reads the saved lockNumb and scrolls this object's Scrollbar to one of four positions:
 * up to 6 gives 0, 7 to 12 gives 0.324, 13 to 18 gives 0.660, and above 18 gives 1.
 */
using UnityEngine;
using UnityEngine.UI;
public class scrollbarvalue : MonoBehaviour
{
    Scrollbar bar;
    // Start is called before the first frame update
    void Start()
    {
        print("lock 999999999999" +PlayerPrefs.GetInt("lockNumb"));
        print(bar);
        bar = gameObject.GetComponent<Scrollbar>();
        bar.value = 0;

        // Example: lockNumb 10 selects 0.324; an unset key reads as 0 and keeps the value 0 set
        // above.
        if(PlayerPrefs.GetInt("lockNumb") <= 6)
        {
            bar = gameObject.GetComponent<Scrollbar>();
            bar.value = 0;


        }
        else if(PlayerPrefs.GetInt("lockNumb") >= 7 &&  PlayerPrefs.GetInt("lockNumb") <= 12)
        {
            bar = gameObject.GetComponent<Scrollbar>();
            bar.value = 0.324f;


        }
        else if (PlayerPrefs.GetInt("lockNumb") >= 13 && PlayerPrefs.GetInt("lockNumb") <= 18 )
        {
            bar = gameObject.GetComponent<Scrollbar>();
            bar.value = 0.660f;


        }
        else if (PlayerPrefs.GetInt("lockNumb") >18)
        {
            bar = gameObject.GetComponent<Scrollbar>();
            bar.value = 1;


        }
    }
    void awake()
    {
       
    }

    // Update is called once per frame
    void Update()
    {

    }
}
