/*
 * Configures the scene for the level stored in the LevelNumber player preference. Awake hides
 * rccam, then, for values 1 to 20, activates that level's entry in levels and one instruction
 * panel, toggles the prado objects, tractortrally and some dum objects, and enables stick. Start,
 * which Unity runs after Awake, removes two native banners through the admob plugin. instremove
 * hides the instruction panels and sets Time.timeScale to 1.
 */
using UnityEngine;

public class manage : MonoBehaviour {

	/// <summary>
	/// Indexed by LevelNumber minus one, e.g. level 12 activates levels[11]; Awake reaches index
	/// 19, so this needs 20 entries.
	/// </summary>
	public GameObject[] levels;
	/// <summary>
	/// Panels are shared: levels 11 to 17 reuse indices 1 to 7, level 18 uses 0 and level 20 uses
	/// 4; Awake and instremove both reach index 10, so this needs 11 entries.
	/// </summary>
	public GameObject[] instructions;
	/// <summary>
	/// Branches switch these on or off but not always all four; one a branch does not set keeps its
	/// scene state, e.g. level 2 never sets prado2.
	/// </summary>
	public GameObject prado1,prado2,prado3,tractortrally;
	/// <summary>
	/// Every branch enables stick; only levels 1 and 18 enable rcc, and no branch disables either,
	/// so otherwise they keep their scene state.
	/// </summary>
	public Canvas rcc,stick;
	public GameObject rccam;
	/// <summary>
	/// Hidden only for some levels: index 0 for levels 2 and 11, 1 for 4 and 13, 2 for 6 and 15, 3
	/// for 7 and 16.
	/// </summary>
	public GameObject [] dum;

	void Start () {
		
		admob.Admob.Instance ().removeNativeBanner ("Native2");
		admob.Admob.Instance ().removeNativeBanner ("Native3");
		
	}

	void Awake(){
		
		// Runs before the level branch, so rccam is hidden even when LevelNumber is unset (GetInt
		// then gives 0) or above 20, where nothing else changes.
		rccam.SetActive (false);

		// Level 1 example: instructions[0], rcc, levels[0], prado3 and stick turn on; prado2 and
		// tractortrally turn off; prado1 is left alone.
		if (PlayerPrefs.GetInt ("LevelNumber") == 1) {
			
			instructions [0].SetActive (true);
			rcc.enabled = true;
			levels [0].SetActive (true);
			prado3.SetActive (true);
			stick.enabled = true;
			prado2.SetActive (false);
			tractortrally.SetActive (false);
			
		} 
		
		else if (PlayerPrefs.GetInt ("LevelNumber") == 2) {
			
			dum[0].SetActive(false);
			instructions [1].SetActive (true);
			levels [1].SetActive (true);
			prado3.SetActive (true);
			stick.enabled = true;
			prado1.SetActive (false);
			tractortrally.SetActive (false);
			
		}
		
		else if (PlayerPrefs.GetInt ("LevelNumber") == 3) {
			
			instructions [2].SetActive (true);
			levels [2].SetActive (true);
			tractortrally.SetActive (true);
			stick.enabled = true;
			prado1.SetActive (false);
			prado2.SetActive (false);
			
		}

		else if (PlayerPrefs.GetInt ("LevelNumber") == 4) {
			
			dum[1].SetActive(false);
			instructions [3].SetActive (true);
			levels [3].SetActive (true);
			prado3.SetActive (true);
			prado1.SetActive (false);
			stick.enabled = true;
			tractortrally.SetActive (false);
			
		}

		else if (PlayerPrefs.GetInt ("LevelNumber") == 5) {
			
			instructions [4].SetActive (true);
			levels [4].SetActive (true);
			tractortrally.SetActive (true);
			stick.enabled = true;
			prado1.SetActive (false);
			prado2.SetActive (false);
			
		} 
		
		else if (PlayerPrefs.GetInt ("LevelNumber") == 6) {
			
			dum[2].SetActive(false);
			instructions [5].SetActive (true);
			levels [5].SetActive (true);
			prado3.SetActive (true);
			prado1.SetActive (false);
			stick.enabled = true;
			tractortrally.SetActive (false);
			
		}
		
		else if (PlayerPrefs.GetInt ("LevelNumber") == 7) {
			
			dum[3].SetActive(false);
			instructions [6].SetActive (true);
			levels [6].SetActive (true);
			prado3.SetActive (true);
			prado1.SetActive (false);
			stick.enabled = true;
			tractortrally.SetActive (false);
			
		}
		
		else if (PlayerPrefs.GetInt ("LevelNumber") == 8) {
			
			instructions [7].SetActive (true);
			levels [7].SetActive (true);
			prado3.SetActive (true);
			tractortrally.SetActive (true);
			stick.enabled = true;
			prado1.SetActive (false);
			prado2.SetActive (false);
			
		}
		
		else if (PlayerPrefs.GetInt ("LevelNumber") == 9) {
			
			// Same as level 1 except that rcc is not enabled.
			instructions [8].SetActive (true);
			levels [8].SetActive (true);
			prado3.SetActive (true);
			stick.enabled = true;
			prado2.SetActive (false);
			tractortrally.SetActive (false);
			
		}
		
		else if (PlayerPrefs.GetInt ("LevelNumber") == 10) {
			
			instructions [9].SetActive (true);
			levels [9].SetActive (true);
			prado3.SetActive (true);
			tractortrally.SetActive (true);
			stick.enabled = true;
			prado1.SetActive (false);
			prado2.SetActive (false);
			
		}
		
		else if (PlayerPrefs.GetInt ("LevelNumber") == 11) {
			
			// Levels 11 to 17 repeat the setup of levels 2 to 8, differing only in which levels
			// entry is activated.
			dum[0].SetActive(false);
			instructions [1].SetActive (true);
			levels [10].SetActive (true);
			prado3.SetActive (true);
			stick.enabled = true;
			prado1.SetActive (false);
			tractortrally.SetActive (false);
			
		}
		
		else if (PlayerPrefs.GetInt ("LevelNumber") == 12) {
			
			instructions [2].SetActive (true);
			levels [11].SetActive (true);
			tractortrally.SetActive (true);
			stick.enabled = true;
			prado1.SetActive (false);
			prado2.SetActive (false);
			
		}
		
		else if (PlayerPrefs.GetInt ("LevelNumber") == 13) {
			
			dum[1].SetActive(false);
			instructions [3].SetActive (true);
			levels [12].SetActive (true);
			prado3.SetActive (true);
			prado1.SetActive (false);
			stick.enabled = true;
			tractortrally.SetActive (false);
			
		}
		
		else if (PlayerPrefs.GetInt ("LevelNumber") == 14) {
			
			instructions [4].SetActive (true);
			levels [13].SetActive (true);
			tractortrally.SetActive (true);
			stick.enabled = true;
			prado1.SetActive (false);
			prado2.SetActive (false);
			
		} 
		
		else if (PlayerPrefs.GetInt ("LevelNumber") == 15) {
			
			dum[2].SetActive(false);
			instructions [5].SetActive (true);
			levels [14].SetActive (true);
			prado3.SetActive (true);
			prado1.SetActive (false);
			stick.enabled = true;
			tractortrally.SetActive (false);
			
		}
		
		else if (PlayerPrefs.GetInt ("LevelNumber") == 16) {
			
			dum[3].SetActive(false);
			instructions [6].SetActive (true);
			levels [15].SetActive (true);
			prado3.SetActive (true);
			prado1.SetActive (false);
			stick.enabled = true;
			tractortrally.SetActive (false);
			
		}
		
		else if (PlayerPrefs.GetInt ("LevelNumber") == 17) {
			
			instructions [7].SetActive (true);
			levels [16].SetActive (true);
			prado3.SetActive (true);
			tractortrally.SetActive (true);
			stick.enabled = true;
			prado1.SetActive (false);
			prado2.SetActive (false);
			
		}
		
		else if (PlayerPrefs.GetInt ("LevelNumber") == 18) {
			
			// Repeats level 1, rcc included, with levels[17].
			instructions [0].SetActive (true);
			rcc.enabled = true;
			levels [17].SetActive (true);
			prado3.SetActive (true);
			stick.enabled = true;
			prado2.SetActive (false);
			tractortrally.SetActive (false);
			
		}
		
		else if (PlayerPrefs.GetInt ("LevelNumber") == 19) {
			
			// The only branch that uses instructions[10].
			instructions [10].SetActive (true);
			levels [18].SetActive (true);
			prado3.SetActive (true);
			tractortrally.SetActive (true);
			stick.enabled = true;
			prado1.SetActive (false);
			prado2.SetActive (false);
			
		}
		
		else if (PlayerPrefs.GetInt ("LevelNumber") == 20) {
			
			// Same setup as levels 5 and 14, with levels[19].
			instructions [4].SetActive (true);
			levels [19].SetActive (true);
			tractortrally.SetActive (true);
			stick.enabled = true;
			prado1.SetActive (false);
			prado2.SetActive (false);
			
		}

	}


	
	// Update is called once per frame
	void Update () {
		

	}

	public void instremove(){
		
				// Runs i from 0 through 10, 11 panels; a shorter instructions array throws
				// IndexOutOfRangeException partway, though timeScale is already 1 from the first
				// pass.
				for(int i=0;i<=10;i++){
						instructions[i].SetActive(false);

						Time.timeScale = 1f;
				}
	
	}



}
