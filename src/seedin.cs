using UnityEngine;

public class seedin : MonoBehaviour
{
    public GamePoint win2;
    public int count;
    public static bool win = false;

    // Start is called before the first frame update
    void Start()
    {
        win = false;
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "weat")
        {
            count = count + 1;

            Debug.Log(count);
            win3();
        }
    }

    void win3()
    {
        if (count == 85)
        {
            win = true;
            win2.EndCanWin();

        }
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
