/*
 * Drives mainSlider as a progress bar each frame. It reads the saved LevelNumber, picks the
 * counter object tied to that level, and maps its count to a value in tenths through a chain of
 * range tests where the first match wins. Counts that match no test leave the slider where it was.
 * Levels 3, 5, 8, 10, 12, 14, 17, 19 and 20 have empty branches, so the slider is never moved
 * there. The same holds for an unset key, which reads as 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class sliderscript : MonoBehaviour
{
    
    /// <summary>
    /// Written from Update; in each branch that sets it, 0 marks the starting count and 1 the final
    /// one.
    /// </summary>
    public Slider mainSlider;
    /// <summary>
    /// Counter for level 2; its bands read a count of 9 as 0 and 0 as 1.
    /// </summary>
    public  wheatcutter a;
    /// <summary>
    /// Counter for level 4; its bands read 0 as 0 and 100 as 1.
    /// </summary>
    public seedin b;
    /// <summary>
    /// Counter for level 6; its bands read 0 as 0 and 180 as 1.
    /// </summary>
    public waterfall c;
    /// <summary>
    /// lvl9 counters: q for level 1, d for level 9 and w for level 18, each read as 64 giving 0 and
    /// 0 giving 1.
    /// </summary>
    public lvl9 d,q, w;

    /// <summary>
    /// Counter for level 7; 0 reads as 0 and 310 as 1.
    /// </summary>
    public waterfall e;
    /// <summary>
    /// Counter for level 11, banded the same as level 2.
    /// </summary>
    public wheatcutter f;
    /// <summary>
    /// Counter for level 13, banded the same as level 4.
    /// </summary>
    public seedin g;
    /// <summary>
    /// Counter for level 15, banded the same as level 6.
    /// </summary>
    public waterfall h;
    /// <summary>
    /// Counter for level 16, banded the same as level 7.
    /// </summary>
    public waterfall j;
    public wheatcutter k;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // LevelNumber is fetched again for each test in the chain, so one frame may read it up to
        // 20 times. It is not cached between frames either, so a change takes effect on the next
        // Update.
        if (PlayerPrefs.GetInt("LevelNumber") == 1)
        {
            Debug.Log(q.count);
            // Exact 64 is tested first, then ranges in falling order. A shared bound goes to the
            // earlier test, so count 55 gives 0.1, not 0.2, and count 50 gives 0.2.
            if (q.count == 64)
            {
                mainSlider.value = 0.0f;

            }

            else if (q.count <= 60 && q.count >= 55)
            {
                mainSlider.value = 0.1f;

            }

            else if (q.count <= 55 && q.count >= 50)
            {
                mainSlider.value = 0.2f;

            }
            else if (q.count <= 50 && q.count >= 50)
            {
                mainSlider.value = 0.3f;

            }
            else if (q.count <= 50 && q.count >= 45)
            {
                mainSlider.value = 0.4f;

            }

            else if (q.count <= 45 && q.count >= 40)
            {
                mainSlider.value = 0.5f;

            }
            else if (q.count <= 40 && q.count >= 30)
            {
                // Here the bands widen to ten; 40 was taken by the test above, so 30 to 39 gives
                // 0.6.
                mainSlider.value = 0.6f;

            }
            else if (q.count <= 30 && q.count >= 20)
            {
                mainSlider.value = 0.7f;

            }
            else if (q.count <= 20 && q.count >= 10)
            {
                mainSlider.value = 0.8f;

            }
            else if (q.count <= 10 && q.count >=   5)
            {
                mainSlider.value = 0.9f;

            }
            else if (q.count == 0)
            {
                // Only an exact 0 fills the bar; counts 1 to 4 and 61 to 63 match no test, so the
                // slider keeps its last value.
                mainSlider.value = 1f;

            }
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 2)


        {
            // Exact 9 gives 0, and each single step down adds a tenth until 3 gives 0.6.
            if (a.count == 9)
            {
                mainSlider.value = 0.0f;

            }

            else if (a.count <= 9 && a.count >= 8)
            {
                mainSlider.value = 0.1f;

            }

            else if (a.count <= 8 && a.count >= 7)
            {
                mainSlider.value = 0.2f;

            }
            else if (a.count <= 7 && a.count >= 6)
            {
                mainSlider.value = 0.3f;

            }
            else if (a.count <= 6 && a.count >= 5)
            {
                mainSlider.value = 0.4f;

            }

            else if (a.count <= 5 && a.count >= 4)
            {
                mainSlider.value = 0.5f;

            }
           else if (a.count <= 4 && a.count >= 3)
            {
                mainSlider.value = 0.6f;

            }

            else if (a.count <= 2 && a.count >= 1)
            {
                // Counts 2 and 1 both land here, so the bar moves from 0.6 straight to 0.8.
                mainSlider.value = 0.8f;

            }

            else if (a.count <= 1 && a.count > 0)
            {
                mainSlider.value = 0.9f;

            }
            else if (a.count == 0)
            {
                mainSlider.value = 1f;

            }
        }


        else if (PlayerPrefs.GetInt("LevelNumber") == 3)


        {


        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 4)

        {
            // Level 4 counts upward; bands are tested from 0 up, so count 10 gives 0.1 and count
            // 20 gives 0.2.
            if (b.count == 0)
            {
                mainSlider.value = 0.0f;

            }

            else if (b.count >= 5 && b.count <= 10)
            {
                mainSlider.value = 0.1f;

            }

            else if (b.count >= 10 && b.count <= 20)
            {
                mainSlider.value = 0.2f;

            }
            else if (b.count >= 30 && b.count <= 40)
            {
                mainSlider.value = 0.3f;

            }
            else if (b.count >= 45 && b.count <= 45)
            {
                // Only exactly 45 matches here, ahead of the 45 to 50 test, so 45 gives 0.4 and 46
                // gives 0.5.
                mainSlider.value = 0.4f;

            }

            else if (b.count >= 45 && b.count <= 50)
            {
                mainSlider.value = 0.5f;

            }
            else if (b.count >= 50 && b.count <= 60)
            {
                mainSlider.value = 0.6f;

            }

            else if (b.count >= 60 && b.count <= 70)
            {
                mainSlider.value = 0.7f;

            }

            else if (b.count >= 70 && b.count <= 80)
            {
                mainSlider.value = 0.8f;

            }

            else if (b.count >= 80 && b.count <= 90)
            {
                mainSlider.value = 0.9f;

            }
            else if (b.count == 100)
            {
                // Only exact 100 fills the bar; counts 1 to 4, 21 to 29, 41 to 44 and 91 to 99
                // leave it unchanged. seedin raises its win at 85, which falls in the 81 to 90
                // band, so the bar shows 0.9 at that moment.
                mainSlider.value = 1f;

            }

        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 5)
        {


        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 6)
        {
            // Level 6 counts up from 0; the exact 0 test runs before the 0 to 15 range, so 0 keeps
            // the bar empty.
            if (c.count == 0)
            {
                mainSlider.value = 0.0f;

            }

            else if (c.count >= 0 && c.count <= 15)
            {
                // Example: count 15 passes this test before the 15 to 30 one and gives 0.1; count
                // 16 gives 0.2.
                mainSlider.value = 0.1f;

            }

            else if (c.count >= 15 && c.count <= 30)
            {
                mainSlider.value = 0.2f;

            }
            else if (c.count >= 30 && c.count <= 45)
            {
                mainSlider.value = 0.3f;

            }
            else if (c.count >= 45 && c.count <= 60)
            {
                mainSlider.value = 0.4f;

            }

            else if (c.count >= 60 && c.count <= 80)
            {
                mainSlider.value = 0.5f;

            }
            else if (c.count >= 80 && c.count <= 100)
            {
                mainSlider.value = 0.6f;

            }

            else if (c.count >= 100 && c.count <= 120)
            {
                mainSlider.value = 0.7f;

            }

            else if (c.count >= 120 && c.count <= 140)
            {
                mainSlider.value = 0.8f;

            }

            else if (c.count >= 140 && c.count <= 175)
            {
                mainSlider.value = 0.9f;

            }
            else if (c.count == 180)
            {
                // Only exact 180 fills the bar; counts 176 to 179 match nothing, so a count rising
                // past 175 holds 0.9 until it reaches 180.
                mainSlider.value = 1f;

            }

        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 7)
        {
            
            Debug.Log(e.count);
            // Level 7 uses equal steps of 36 up to 216, then steps of 34, 30 and 30. Shared bounds
            // go to the lower band, so 36 gives 0.1.
            if (e.count == 0)
            {
                mainSlider.value = 0.0f;

            }

            else if (e.count >= 0 && e.count <= 36)
            {
                mainSlider.value = 0.1f;

            }

            else if (e.count >= 36 && e.count <= 72)
            {
                mainSlider.value = 0.2f;

            }
            else if (e.count >= 72 && e.count <= 108)
            {
                // Example: count 100 fails the three earlier tests, passes the 72 to 108 one and
                // gives 0.3.
                mainSlider.value = 0.3f;

            }
            else if (e.count >= 108 && e.count <= 144)
            {
                mainSlider.value = 0.4f;

            }
            

            else if (e.count >= 144 && e.count <= 180)
            {
                mainSlider.value = 0.5f;

            }

            else if (e.count >= 180 && e.count <= 216)
            {
                mainSlider.value = 0.6f;

            }

            else if (e.count >= 216 && e.count <=250)
            {
                mainSlider.value = 0.7f;

            }

            else if (e.count >= 250 && e.count <= 280)
            {
                mainSlider.value = 0.8f;

            }

            else if (e.count >= 280 && e.count < 310)
            {
                // The bound is strictly below 310, so that exactly 310 falls through to the full
                // value below.
                mainSlider.value = 0.9f;

            }
            else if (e.count == 310)
            {
                mainSlider.value = 1f;

            }


        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 8)
        {
         

        }


        else if (PlayerPrefs.GetInt("LevelNumber") == 9)
        {
            Debug.Log(a.count);
            // Level 9 uses the same 64-to-0 scale as level 1 but with narrower bands between 40
            // and 50. Here 48 to 50 gives 0.2, 45 to 47 gives 0.3, 42 to 44 gives 0.4 and 40 to 41
            // gives 0.5.
            if (d.count == 64)
            {
                mainSlider.value = 0.0f;

            }

            else if (d.count <= 60 && d.count >= 55)
            {
                mainSlider.value = 0.1f;

            }

            else if (d.count <= 50 && d.count >= 48)
            {
                // Example: counts 49 and 48 both give 0.2, since this test runs before the 45 to
                // 48 one.
                mainSlider.value = 0.2f;

            }

            else if (d.count <= 48 && d.count >= 45)
            {
                mainSlider.value = 0.3f;

            }

            else if (d.count <= 45 && d.count >= 42)
            {
                mainSlider.value = 0.4f;

            }
            else if (d.count <= 42 && d.count >= 40)
            {
                mainSlider.value = 0.5f;

            }
            else if (d.count <= 40 && d.count >= 30)
            {
                mainSlider.value = 0.6f;

            }
            else if (d.count <= 30 && d.count >= 20)
            {
                mainSlider.value = 0.7f;

            }
            else if (d.count <= 20 && d.count >= 10)
            {
                mainSlider.value = 0.8f;

            }
            else if (d.count <= 10 && d.count >= 5)
            {
                mainSlider.value = 0.9f;

            }
            else if (d.count == 0)
            {
                // Counts 51 to 54, 61 to 63 and 1 to 4 match no test and hold the last value; only
                // 0 fills the bar.
                mainSlider.value = 1f;

            }


        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 10)
        {
           


        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 11)
        {
            // Same bands as level 2, read from f: 9 gives 0, 3 gives 0.6, 2 or 1 gives 0.8 and 0
            // gives 1.
            if (f.count == 9)
            {
                mainSlider.value = 0.0f;

            }

            else if (f.count <= 9 && f.count >= 8)
            {
                mainSlider.value = 0.1f;

            }

            else if (f.count <= 8 && f.count >= 7)
            {
                mainSlider.value = 0.2f;

            }
            else if (f.count <= 7 && f.count >= 6)
            {
                mainSlider.value = 0.3f;

            }
            else if (f.count <= 6 && f.count >= 5)
            {
                mainSlider.value = 0.4f;

            }

            else if (f.count <= 5 && f.count >= 4)
            {
                mainSlider.value = 0.5f;

            }
            else if (f.count <= 4 && f.count >= 3)
            {
                mainSlider.value = 0.6f;

            }

            else if (f.count <= 2 && f.count >= 1)
            {
                mainSlider.value = 0.8f;

            }

            else if (f.count <= 1 && f.count > 0)
            {
                mainSlider.value = 0.9f;

            }
            else if (f.count == 0)
            {
                mainSlider.value = 1f;

            }

        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 12)


        {


        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 13)

        {
            // Same bands as level 4, read from g, including the exact-45 step and the gaps at 1 to
            // 4, 21 to 29, 41 to 44 and 91 to 99.
            if (g.count == 0)
            {
                mainSlider.value = 0.0f;

            }

            else if (g.count >= 5 && g.count <= 10)
            {
                mainSlider.value = 0.1f;

            }

            else if (g.count >= 10 && g.count <= 20)
            {
                mainSlider.value = 0.2f;

            }
            else if (g.count >= 30 && g.count <= 40)
            {
                mainSlider.value = 0.3f;

            }
            else if (g.count >= 45 && g.count <= 45)
            {
                mainSlider.value = 0.4f;

            }

            else if (g.count >= 45 && g.count <= 50)
            {
                mainSlider.value = 0.5f;

            }
            else if (g.count >= 50 && g.count <= 60)
            {
                mainSlider.value = 0.6f;

            }

            else if (g.count >= 60 && g.count <= 70)
            {
                mainSlider.value = 0.7f;

            }

            else if (g.count >= 70 && g.count <= 80)
            {
                mainSlider.value = 0.8f;

            }

            else if (g.count >= 80 && g.count <= 90)
            {
                mainSlider.value = 0.9f;

            }
            else if (g.count == 100)
            {
                mainSlider.value = 1f;

            }

        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 14)
        {


        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 15)
        {
            // Same bands as level 6, read from h: 1 to 15 gives 0.1 and only exact 180 gives 1.
            if (h.count == 0)
            {
                mainSlider.value = 0.0f;

            }

            else if (h.count >= 0 && h.count <= 15)
            {
                mainSlider.value = 0.1f;

            }

            else if (h.count >= 15 && h.count <= 30)
            {
                mainSlider.value = 0.2f;

            }
            else if (h.count >= 30 && h.count <= 45)
            {
                mainSlider.value = 0.3f;

            }
            else if (h.count >= 45 && h.count <= 60)
            {
                mainSlider.value = 0.4f;

            }

            else if (h.count >= 60 && h.count <= 80)
            {
                mainSlider.value = 0.5f;

            }
            else if (h.count >= 80 && h.count <= 100)
            {
                mainSlider.value = 0.6f;

            }

            else if (h.count >= 100 && h.count <= 120)
            {
                mainSlider.value = 0.7f;

            }

            else if (h.count >= 120 && h.count <= 140)
            {
                mainSlider.value = 0.8f;

            }

            else if (h.count >= 140 && h.count <= 175)
            {
                mainSlider.value = 0.9f;

            }
            else if (h.count == 180)
            {
                mainSlider.value = 1f;

            }
            

        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 16)
        {
            // Same bands as level 7, read from j: 36 gives 0.1, 281 to 309 give 0.9 and 310 gives
            // 1.
            if (j.count == 0)
            {
                mainSlider.value = 0.0f;

            }

            else if (j.count >= 0 && j.count <= 36)
            {
                mainSlider.value = 0.1f;

            }

            else if (j.count >= 36 && j.count <= 72)
            {
                mainSlider.value = 0.2f;

            }
            else if (j.count >= 72 && j.count <= 108)
            {
                mainSlider.value = 0.3f;

            }
            else if (j.count >= 108 && j.count <= 144)
            {
                mainSlider.value = 0.4f;

            }


            else if (j.count >= 144 && j.count <= 180)
            {
                mainSlider.value = 0.5f;

            }

            else if (j.count >= 180 && j.count <= 216)
            {
                mainSlider.value = 0.6f;

            }

            else if (j.count >= 216 && j.count <= 250)
            {
                mainSlider.value = 0.7f;

            }

            else if (j.count >= 250 && j.count <= 280)
            {
                mainSlider.value = 0.8f;

            }

            else if (j.count >= 280 && j.count < 310)
            {
                mainSlider.value = 0.9f;

            }
            else if (j.count == 310)
            {
                mainSlider.value = 1f;

            }

        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 17)
        {


        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 18)
        {

            Debug.Log(w.count);
            // Level 18 reads w on the 64-to-0 scale. Exact 64 is tested before the 60 to 64 range,
            // so 64 gives 0 and 60 to 63 give 0.1.
            if (w.count == 64)
            {
                mainSlider.value = 0.0f;

            }

            else if (w.count <= 64 && w.count >= 60)
            {
                mainSlider.value = 0.1f;

            }

            else if (w.count <= 60 && w.count >= 55)
            {
                // Each later band starts one below the previous bound: 55 to 59 gives 0.2 and 50
                // to 54 gives 0.3.
                mainSlider.value = 0.2f;

            }
            else if (w.count <= 55 && w.count >= 50)
            {
                mainSlider.value = 0.3f;

            }
            else if (w.count <= 50 && w.count >= 45)
            {
                mainSlider.value = 0.4f;

            }

            else if (w.count <= 45 && w.count >= 40)
            {
                mainSlider.value = 0.5f;

            }
            else if (w.count <= 40 && w.count >= 30)
            {
                mainSlider.value = 0.6f;

            }
            else if (w.count <= 30 && w.count >= 20)
            {
                mainSlider.value = 0.7f;

            }
            else if (w.count <= 20 && w.count >= 10)
            {
                mainSlider.value = 0.8f;

            }
            else if (w.count <= 10 && w.count >= 5)
            {
                mainSlider.value = 0.9f;

            }
            else if (w.count == 0)
            {
                // Only 0 fills the bar; counts 1 to 4 match nothing and keep 0.9.
                mainSlider.value = 1f;

            }
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 19)
        {
      

        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 20)
        {
         

        }

      
    }





}
