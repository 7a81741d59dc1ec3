/*
 * When the Player leaves this trigger and either linked chemical has water set, tints this sprite
 * with var and lifts the wheat transform by 0.75 units, once.
 */
using UnityEngine;

public class spritecolor : MonoBehaviour
{
    /// <summary>
    /// Latch set after the first change; while it is true every exit is ignored, so wheat rises
    /// 0.75 in total.
    /// </summary>
    public bool wh;
    public Color var = new Color32(0, 255, 75, 255);
    public chemical a;
    public chemical b;
    public Transform wheat;
    // Start is called before the first frame update
    void Start()
    {
        
    }
    
    void OnTriggerExit(Collider other)
    {
        if (wh == false)
        {
            // a is checked first and b only when a.water is false; either one being true is
            // enough.
            if( a.water == true)
            {
                if (other.gameObject.tag == "Player")
                {
                    gameObject.GetComponent<SpriteRenderer>().color = var;
                    wheat.position = new Vector3(wheat.position.x, wheat.position.y + 0.75f, wheat.position.z);
                    wh = true;
                }
            }
            else   if (b.water == true)
            {
                if (other.gameObject.tag == "Player")
                {
                    gameObject.GetComponent<SpriteRenderer>().color = var;
                    wheat.position = new Vector3(wheat.position.x, wheat.position.y + 0.75f, wheat.position.z);
                    wh = true;
                }
            }
        }

    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
