/*
 * Swaps the on-foot player for the vehicle of the current level. Entering a RIDE-tagged trigger
 * shows the ride object and leaving hides it. rid1 then hides this player and its stick canvas,
 * turns on the level props, and picks one vehicle and its camera from the saved LevelNumber.
 * Levels 1, 9 and 18 get the harvester; 2, 4, 6, 7, 11, 13, 15 and 16 get the truck; the rest up
 * to 20 get the trucktrally.
 */
using UnityEngine;


public class person_controler :MonoBehaviour
{

    /// <summary>
    /// Each vehicle pairs with one camera: harvester with rccccam1, truck with rcccam2 and
    /// trucktrally with rcccam3.
    /// </summary>
    public GameObject rccccam1, rcccam2, rcccam3, harvester, truck, trucktrally;
    /// <summary>
    /// Hidden in Start and enabled by rid1 only when LevelNumber matches a branch from 1 to 20.
    /// </summary>
    public Canvas rcccan;
    public Canvas stick;

    /// <summary>
    /// Shown only while the player is inside a RIDE trigger; rid1 hides it again.
    /// </summary>
    public GameObject ride;

    public GameObject dummyperson1;
    public GameObject dummyperson2;
    public GameObject dummyperson3;

    public GameObject arrow1;
    public GameObject arrow2;
    public GameObject arrow3;
    
    public GameObject l1;
    public GameObject l2;
    public GameObject l3;
    public GameObject l4;
    public GameObject l5;
    public GameObject l6;
    public GameObject l7;
    public GameObject l8;
    public GameObject l9;
    /// <summary>
    /// rid1 always turns cube1, cube2 and cub3 off, and always turns l1 to l8 on.
    /// </summary>
    public GameObject cube1;
    public GameObject cube2;
    public GameObject cub3;
    // Start is called before the first frame update
    void Start()
    {
        // rcccan starts hidden so its controls show only once rid1 has chosen a vehicle.
        rcccan.enabled = false;
        ride.SetActive(false);
    }
    /// <summary>
    /// Only objects tagged RIDE toggle the ride object; other tags are ignored.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "RIDE")
        {

            ride.SetActive(true);
        }
    }
    /// <summary>
    /// Leaving hides ride again, so it is visible only while the player is inside.
    /// </summary>
    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "RIDE")
        {
            ride.SetActive(false);
        }
    }

    /// <summary>
    /// All toggles run in one call, so the player disappears and the vehicle appears in the same
    /// frame.
    /// </summary>
    public void rid1()
    {

        // Deactivating this object does not halt the method; the remaining lines still run, though
        // its own triggers stop until it is reactivated.
        this.gameObject.SetActive(false);
        stick.enabled = false;
        ride.SetActive(false);
        dummyperson1.SetActive(true);
        dummyperson2.SetActive(true);
        dummyperson3.SetActive(true);
        arrow1.SetActive(true);
        arrow2.SetActive(true);
        arrow3.SetActive(true);
        l1.SetActive(true);
        l2.SetActive(true);
        l3.SetActive(true);
        l4.SetActive(true);
        l5.SetActive(true);
        l6.SetActive(true);
        l7.SetActive(true);
        l8.SetActive(true);
        cube1.SetActive(false);
        cube2.SetActive(false);
        cub3.SetActive(false);
        // l9 is an extra prop shown only on levels 1, 9 and 18, the same levels that use the
        // harvester.
        if (PlayerPrefs.GetInt("LevelNumber") == 1)
        {
            l9.SetActive(true);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 9)
        {
          l9.SetActive(true);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 18)
        {
            l9.SetActive(true);
        }
        // A missing LevelNumber key reads as 0, and any value outside 1 to 20 matches no branch,
        // so no vehicle or camera turns on and rcccan stays hidden from Start. Example:
        // LevelNumber 7 enables truck and rcccam2.
        if (PlayerPrefs.GetInt("LevelNumber") == 1)
        {
            harvester.SetActive(true);
            rccccam1.SetActive(true);
            rcccan.enabled = true;
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 2)
        {
            truck.SetActive(true);
            rcccam2.SetActive(true);
            rcccan.enabled = true;
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 3)
        {

            trucktrally.SetActive(true);
            rcccam3.SetActive(true);
            rcccan.enabled = true;
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 4)
        {

            truck.SetActive(true);
            rcccam2.SetActive(true);
            rcccan.enabled = true;
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 5)
        {

            trucktrally.SetActive(true);
            rcccam3.SetActive(true);
            rcccan.enabled = true;
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 6)
        {


            truck.SetActive(true);
            rcccam2.SetActive(true);
            rcccan.enabled = true;
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 7)
        {


            truck.SetActive(true);
            rcccam2.SetActive(true);
            rcccan.enabled = true;
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 8)
        {


            trucktrally.SetActive(true);
            rcccam3.SetActive(true);
            rcccan.enabled = true;
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 9)
        {
            harvester.SetActive(true);
            rccccam1.SetActive(true);
            rcccan.enabled = true;
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 10)
        {

            trucktrally.SetActive(true);
            rcccam3.SetActive(true);
            rcccan.enabled = true;
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 11)
        {

            truck.SetActive(true);
            rcccam2.SetActive(true);
            rcccan.enabled = true;
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 12)
        {

            trucktrally.SetActive(true);
            rcccam3.SetActive(true);
            rcccan.enabled = true;
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 13)
        {

            truck.SetActive(true);
            rcccam2.SetActive(true);
            rcccan.enabled = true;
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 14)
        {

            trucktrally.SetActive(true);
            rcccam3.SetActive(true);
            rcccan.enabled = true;
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 15)
        {

            truck.SetActive(true);
            rcccam2.SetActive(true);
            rcccan.enabled = true;
        }

        else if (PlayerPrefs.GetInt("LevelNumber") == 16)
        {

            truck.SetActive(true);
            rcccam2.SetActive(true);
            rcccan.enabled = true;
        }

        else if (PlayerPrefs.GetInt("LevelNumber") == 17)
        {
            trucktrally.SetActive(true);
            rcccam3.SetActive(true);
            rcccan.enabled = true;
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 18)
        {
            harvester.SetActive(true);
            rccccam1.SetActive(true);
            rcccan.enabled = true;
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 19)
        {

            trucktrally.SetActive(true);
            rcccam3.SetActive(true);

            rcccan.enabled = true;
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 20)
        {

            trucktrally.SetActive(true);
            rcccam3.SetActive(true);
            rcccan.enabled = true;


        }

    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
