/*
 * Counts objects tagged weat inside this trigger and ends the level when an exit brings the count
 * back to zero. At that point the blade q stops, the static win flag is set, the cube and
 * instruction appear, the button hides and the truck is held in place for one second.
 */
using UnityEngine;

public class lvl9 : MonoBehaviour
{
    public int count;
    public GameObject cube;
    public GameObject intruction9;
    public GameObject btn;
    public  GameObject truck;
    public blademove_script q;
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

        }
    }


    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "weat")
        {
            count = count - 1;

            Debug.Log(count);
            win3();

        }
    }


    void win3()
    {
        if (count == 0)
        {
            q.bladestop();

            win = true;
            cube.SetActive(true);
            intruction9.SetActive(true);
            btn.SetActive(false);
            // The position freeze lifts after 1 s in unfreez, which sets None and so also clears
            // any rotation constraints.
            truck.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePosition;

            Invoke("unfreez", 1f);
        }
    }

    void unfreez()
    {
        truck.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;

    }

    public void ins()
    {
        intruction9.SetActive(false);
    }
    // Update is called once per frame
    void Update()
    {

    }
}
