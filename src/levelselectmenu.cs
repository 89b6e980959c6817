/*
 * Shows the level select screen's lock overlays and per-level scores, using values saved in
 * PlayerPrefs. Start copies the saved unlock flags for levels 2 to 28 and the saved scores for
 * levels 1 to 28 into fields once, and can first wipe all saved data. Update then works only from
 * those cached fields every frame: it hides or shows each lock object, writes each score into its
 * Text and adds the scores into a displayed total. New saves made while this component runs appear
 * only after it starts again, for example when the scene is reloaded.
 */
using UnityEngine;
using UnityEngine.UI;
public class levelselectmenu : MonoBehaviour {

    /// <summary>
    /// When ticked in the Inspector, Start erases every PlayerPrefs key in the game, not just the
    /// keys read here, before loading. Levels 2 and up then read as locked, and every score reads
    /// as 0.
    /// </summary>
    public bool DeleteAll;

    public GameObject levelUnlock1;
    public GameObject levelUnlock2;
    public GameObject levelUnlock3;
    public GameObject levelUnlock4;
    public GameObject levelUnlock5;
    public GameObject levelUnlock6;
    public GameObject levelUnlock7;
    public GameObject levelUnlock8;
    public GameObject levelUnlock9;
    public GameObject levelUnlock10;
    public GameObject levelUnlock11;
    public GameObject levelUnlock12;
    public GameObject levelUnlock13;
    public GameObject levelUnlock14;
    public GameObject levelUnlock15;
    public GameObject levelUnlock16;
    public GameObject levelUnlock17;
    public GameObject levelUnlock18;
    public GameObject levelUnlock19;
    public GameObject levelUnlock20;
    public GameObject levelUnlock21;
    public GameObject levelUnlock22;
    public GameObject levelUnlock23;
    public GameObject levelUnlock24;
    public GameObject levelUnlock25;
    public GameObject levelUnlock26;
    public GameObject levelUnlock27;
    public GameObject levelUnlock28;

    /// <summary>
    /// Overlay objects for levels 2 to 28. Nothing in this script locks level 1. Update makes each
    /// overlay active unless its matching levelNAc field is exactly 1. Every one of them must be
    /// assigned, because Update dereferences all of them each frame and a missing one throws and
    /// cuts that frame's work short.
    /// </summary>
    public GameObject levelLock2;
    public GameObject levelLock3;
    public GameObject levelLock4;
    public GameObject levelLock5;
    public GameObject levelLock6;
    public GameObject levelLock7;
    public GameObject levelLock8;
    public GameObject levelLock9;
    public GameObject levelLock10;
    public GameObject levelLock11;
    public GameObject levelLock12;
    public GameObject levelLock13;
    public GameObject levelLock14;
    public GameObject levelLock15;
    public GameObject levelLock16;
    public GameObject levelLock17;
    public GameObject levelLock18;
    public GameObject levelLock19;
    public GameObject levelLock20;
    public GameObject levelLock21;
    public GameObject levelLock22;
    public GameObject levelLock23;
    public GameObject levelLock24;
    public GameObject levelLock25;
    public GameObject levelLock26;
    public GameObject levelLock27;
    public GameObject levelLock28;

    public int level1Ac;
    /// <summary>
    /// Unlock flags copied in Start from the keys level2acikmi to level28acikmi. Only the value 1
    /// counts as unlocked. A key that was never saved reads as 0, and any other stored number, such
    /// as 2 or -1, also leaves the lock showing.
    /// </summary>
    public int level2Ac;
    public int level3Ac;
    public int level4Ac;
    public int level5Ac;
    public int level6Ac;
    public int level7Ac;
    public int level8Ac;
    public int level9Ac;
    public int level10Ac;
    public int level11Ac;
    public int level12Ac;
    public int level13Ac;
    public int level14Ac;
    public int level15Ac;
    public int level16Ac;
    public int level17Ac;
    public int level18Ac;
    public int level19Ac;
    public int level20Ac;
    public int level21Ac;
    public int level22Ac;
    public int level23Ac;
    public int level24Ac;
    public int level25Ac;
    public int level26Ac;
    public int level27Ac;
    public int level28Ac;

    /// <summary>
    /// Saved scores copied from the keys level1score to level28score. A level with no saved score
    /// reads as 0, which shows as "0" and adds nothing to the total.
    /// </summary>
    public float levelScore1;
    public float levelScore2;
    public float levelScore3;
    public float levelScore4;
    public float levelScore5;
    public float levelScore6;
    public float levelScore7;
    public float levelScore8;
    public float levelScore9;
    public float levelScore10;
    public float levelScore11;
    public float levelScore12;
    public float levelScore13;
    public float levelScore14;
    public float levelScore15;
    public float levelScore16;
    public float levelScore17;
    public float levelScore18;
    public float levelScore19;
    public float levelScore20;
    public float levelScore21;
    public float levelScore22;
    public float levelScore23;
    public float levelScore24;
    public float levelScore25;
    public float levelScore26;
    public float levelScore27;
    public float levelScore28;
    /// <summary>
    /// Sum of all 28 level scores. Update rebuilds it from scratch every frame instead of adding to
    /// it, so it never drifts or counts a score twice.
    /// </summary>
    public float toplamPuan;

    //Score
    public Text skor1;
    /// <summary>
    /// Together with skor1 above, each skorN Text shows levelScoreN. All 28 must be assigned, or
    /// Update throws before it reaches the total.
    /// </summary>
    public Text skor2;
    public Text skor3;
    public Text skor4;
    public Text skor5;
    public Text skor6;
    public Text skor7;
    public Text skor8;
    public Text skor9;
    public Text skor10;
    public Text skor11;
    public Text skor12;
    public Text skor13;
    public Text skor14;
    public Text skor15;
    public Text skor16;
    public Text skor17;
    public Text skor18;
    public Text skor19;
    public Text skor20;
    public Text skor21;
    public Text skor22;
    public Text skor23;
    public Text skor24;
    public Text skor25;
    public Text skor26;
    public Text skor27;
    public Text skor28;
    /// <summary>
    /// Shows toplamPuan. Update writes it last, after every per-level text.
    /// </summary>
    public Text totalScore;
    
    // Use this for initialization
	void Start () {
        // The wipe has to come before the reads below so that it affects this same Start. Placed
        // after them, the cached fields would keep the old values until the next start.
        if (DeleteAll == true)
        {
            // Every saved key is removed, so each GetInt and GetFloat below falls back to its
            // default of 0.
            PlayerPrefs.DeleteAll();
        }
        else
        {

        }


        // GetInt returns 0 for a key that was never saved, so a fresh install starts with levels 2
        // to 28 locked. The keys are read only here. Update never touches PlayerPrefs.
        level2Ac = PlayerPrefs.GetInt("level2acikmi");
        level3Ac = PlayerPrefs.GetInt("level3acikmi");
        level4Ac = PlayerPrefs.GetInt("level4acikmi");
        level5Ac = PlayerPrefs.GetInt("level5acikmi");
        level6Ac = PlayerPrefs.GetInt("level6acikmi");
        level7Ac = PlayerPrefs.GetInt("level7acikmi");
        level8Ac = PlayerPrefs.GetInt("level8acikmi");
        level9Ac = PlayerPrefs.GetInt("level9acikmi");
        level10Ac = PlayerPrefs.GetInt("level10acikmi");
        level11Ac = PlayerPrefs.GetInt("level11acikmi");
        level12Ac = PlayerPrefs.GetInt("level12acikmi");
        level13Ac = PlayerPrefs.GetInt("level13acikmi");
        level14Ac = PlayerPrefs.GetInt("level14acikmi");
        level15Ac = PlayerPrefs.GetInt("level15acikmi");
        level16Ac = PlayerPrefs.GetInt("level16acikmi");
        level17Ac = PlayerPrefs.GetInt("level17acikmi");
        level18Ac = PlayerPrefs.GetInt("level18acikmi");
        level19Ac = PlayerPrefs.GetInt("level19acikmi");
        level20Ac = PlayerPrefs.GetInt("level20acikmi");
        level21Ac = PlayerPrefs.GetInt("level21acikmi");
        level22Ac = PlayerPrefs.GetInt("level22acikmi");
        level23Ac = PlayerPrefs.GetInt("level23acikmi");
        level24Ac = PlayerPrefs.GetInt("level24acikmi");
        level25Ac = PlayerPrefs.GetInt("level25acikmi");
        level26Ac = PlayerPrefs.GetInt("level26acikmi");
        level27Ac = PlayerPrefs.GetInt("level27acikmi");
        level28Ac = PlayerPrefs.GetInt("level28acikmi");
        //Score     
        levelScore1 = PlayerPrefs.GetFloat("level1score");
        // As with level1score just above, each GetFloat returns 0 when its key is absent.
        levelScore2 = PlayerPrefs.GetFloat("level2score");
        levelScore3 = PlayerPrefs.GetFloat("level3score");
        levelScore4 = PlayerPrefs.GetFloat("level4score");
        levelScore5 = PlayerPrefs.GetFloat("level5score");
        levelScore6 = PlayerPrefs.GetFloat("level6score");
        levelScore7 = PlayerPrefs.GetFloat("level7score");
        levelScore8 = PlayerPrefs.GetFloat("level8score");
        levelScore9 = PlayerPrefs.GetFloat("level9score");
        levelScore10 = PlayerPrefs.GetFloat("level10score");
        levelScore11 = PlayerPrefs.GetFloat("level11score");
        levelScore12 = PlayerPrefs.GetFloat("level12score");
        levelScore13 = PlayerPrefs.GetFloat("level13score");
        levelScore14 = PlayerPrefs.GetFloat("level14score");
        levelScore15 = PlayerPrefs.GetFloat("level15score");
        levelScore16 = PlayerPrefs.GetFloat("level16score");
        levelScore17 = PlayerPrefs.GetFloat("level17score");
        levelScore18 = PlayerPrefs.GetFloat("level18score");
        levelScore19 = PlayerPrefs.GetFloat("level19score");
        levelScore20 = PlayerPrefs.GetFloat("level20score");
        levelScore21 = PlayerPrefs.GetFloat("level21score");
        levelScore22 = PlayerPrefs.GetFloat("level22score");
        levelScore23 = PlayerPrefs.GetFloat("level23score");
        levelScore24 = PlayerPrefs.GetFloat("level24score");
        levelScore25 = PlayerPrefs.GetFloat("level25score");
        levelScore26 = PlayerPrefs.GetFloat("level26score");
        levelScore27 = PlayerPrefs.GetFloat("level27score");
        // This is the last read. From here on, Update formats and adds up these cached floats, not
        // the stored values.
        levelScore28 = PlayerPrefs.GetFloat("level28score");
    }
	
	// Update is called once per frame
	void Update () {
        // Each block below follows one rule: a flag equal to 1 hides the lock, and anything else
        // shows it. Both branches set the state every frame, so an overlay that something else
        // switched on or off is brought back to match the cached flag.
        if (level2Ac == 1)
        {
            // The score section below writes skor1 again without any condition, so skor1 ends
            // every frame showing levelScore1 whether or not level 2 is open.
            skor1.text = levelScore1.ToString();
            // levelLock2 is already a GameObject, so .gameObject returns the same object. This
            // hides the overlay for level 2.
            levelLock2.gameObject.SetActive(false);
        }
        else
        {
            // The overlay is shown whenever level2Ac is 0 or any value other than 1.
            levelLock2.gameObject.SetActive(true);
        }

        if (level3Ac == 1)
        {
            levelLock3.gameObject.SetActive(false);
        }
        else
        {
            levelLock3.gameObject.SetActive(true);
        }

        if (level4Ac == 1)
        {
            levelLock4.gameObject.SetActive(false);
        }
        else
        {
            levelLock4.gameObject.SetActive(true);
        }

        if (level5Ac == 1)
        {
            levelLock5.gameObject.SetActive(false);
        }
        else
        {
            levelLock5.gameObject.SetActive(true);
        }

        if (level6Ac == 1)
        {
            levelLock6.gameObject.SetActive(false);
        }
        else
        {
            levelLock6.gameObject.SetActive(true);
        }

        if (level7Ac == 1)
        {
            levelLock7.gameObject.SetActive(false);
        }
        else
        {
            levelLock7.gameObject.SetActive(true);
        }

        if (level8Ac == 1)
        {
            levelLock8.gameObject.SetActive(false);
        }
        else
        {
            levelLock8.gameObject.SetActive(true);
        }

        if (level9Ac == 1)
        {
            levelLock9.gameObject.SetActive(false);
        }
        else
        {
            levelLock9.gameObject.SetActive(true);
        }

        if (level10Ac == 1)
        {
            levelLock10.gameObject.SetActive(false);
        }
        else
        {
            levelLock10.gameObject.SetActive(true);
        }

        // Example: if level10acikmi was saved as 1 and level11acikmi was never saved, the level 10
        // overlay is hidden here and the level 11 overlay stays visible.
        if (level11Ac == 1)
        {
            levelLock11.gameObject.SetActive(false);
        }
        else
        {
            levelLock11.gameObject.SetActive(true);
        }

        if (level12Ac == 1)
        {
            levelLock12.gameObject.SetActive(false);
        }
        else
        {
            levelLock12.gameObject.SetActive(true);
        }

        if (level13Ac == 1)
        {
            levelLock13.gameObject.SetActive(false);
        }
        else
        {
            levelLock13.gameObject.SetActive(true);
        }

        if (level14Ac == 1)
        {
            levelLock14.gameObject.SetActive(false);
        }
        else
        {
            levelLock14.gameObject.SetActive(true);
        }

        if (level15Ac == 1)
        {
            levelLock15.gameObject.SetActive(false);
        }
        else
        {
            levelLock15.gameObject.SetActive(true);
        }

        if (level16Ac == 1)
        {
            levelLock16.gameObject.SetActive(false);
        }
        else
        {
            levelLock16.gameObject.SetActive(true);
        }

        if (level17Ac == 1)
        {
            levelLock17.gameObject.SetActive(false);
        }
        else
        {
            levelLock17.gameObject.SetActive(true);
        }

        if (level18Ac == 1)
        {
            levelLock18.gameObject.SetActive(false);
        }
        else
        {
            levelLock18.gameObject.SetActive(true);
        }

        if (level19Ac == 1)
        {
            levelLock19.gameObject.SetActive(false);
        }
        else
        {
            levelLock19.gameObject.SetActive(true);
        }

        if (level20Ac == 1)
        {
            levelLock20.gameObject.SetActive(false);
        }
        else
        {
            levelLock20.gameObject.SetActive(true);
        }

        if (level21Ac == 1)
        {
            levelLock21.gameObject.SetActive(false);
        }
        else
        {
            levelLock21.gameObject.SetActive(true);
        }

        if (level22Ac == 1)
        {
            levelLock22.gameObject.SetActive(false);
        }
        else
        {
            levelLock22.gameObject.SetActive(true);
        }

        if (level23Ac == 1)
        {
            levelLock23.gameObject.SetActive(false);
        }
        else
        {
            levelLock23.gameObject.SetActive(true);
        }

        if (level24Ac == 1)
        {
            levelLock24.gameObject.SetActive(false);
        }
        else
        {
            levelLock24.gameObject.SetActive(true);
        }

        if (level25Ac == 1)
        {
            levelLock25.gameObject.SetActive(false);
        }
        else
        {
            levelLock25.gameObject.SetActive(true);
        }

        if (level26Ac == 1)
        {
            levelLock26.gameObject.SetActive(false);
        }
        else
        {
            levelLock26.gameObject.SetActive(true);
        }

        if (level27Ac == 1)
        {
            levelLock27.gameObject.SetActive(false);
        }
        else
        {
            levelLock27.gameObject.SetActive(true);
        }

        // This is the last lock block. Level 28 is the highest level handled, and no key above
        // level28acikmi is read.
        if (level28Ac == 1)
        {
            levelLock28.gameObject.SetActive(false);
        }
        else
        {
            // When every flag is 0, as after a DeleteAll, all 27 overlays from levelLock2 to
            // levelLock28 end up active.
            levelLock28.gameObject.SetActive(true);
        }

       
        

        //Score Control
        skor1.text = levelScore1.ToString();
        // Each Text receives float.ToString in the current culture. For example, 12.5 shows as
        // "12.5", or "12,5" under a culture that uses a decimal comma, and an unsaved score shows
        // as "0".
        skor2.text = levelScore2.ToString();
        skor3.text = levelScore3.ToString();
        skor4.text = levelScore4.ToString();
        skor5.text = levelScore5.ToString();
        skor6.text = levelScore6.ToString();
        skor7.text = levelScore7.ToString();
        skor8.text = levelScore8.ToString();
        skor9.text = levelScore9.ToString();
        skor10.text = levelScore10.ToString();
        skor11.text = levelScore11.ToString();
        skor12.text = levelScore12.ToString();
        skor13.text = levelScore13.ToString();
        skor14.text = levelScore14.ToString();
        skor15.text = levelScore15.ToString();
        skor16.text = levelScore16.ToString();
        skor17.text = levelScore17.ToString();
        skor18.text = levelScore18.ToString();
        skor19.text = levelScore19.ToString();
        skor20.text = levelScore20.ToString();
        skor21.text = levelScore21.ToString();
        skor22.text = levelScore22.ToString();
        skor23.text = levelScore23.ToString();
        skor24.text = levelScore24.ToString();
        skor25.text = levelScore25.ToString();
        skor26.text = levelScore26.ToString();
        skor27.text = levelScore27.ToString();
        skor28.text = levelScore28.ToString();
        // Example: if level 1 scored 10, level 2 scored 20.5 and no other level has a saved score,
        // toplamPuan is 10 + 20.5 + 26 × 0 = 30.5. Because this is float addition, totals of
        // fractional scores can pick up small rounding digits.
        toplamPuan = levelScore1 + levelScore2 + levelScore3 + levelScore4 + levelScore5 + levelScore6 + levelScore7 + levelScore8 + levelScore9 + levelScore10 + levelScore11 + levelScore12 + levelScore13 + levelScore14 + levelScore15 + levelScore16 + levelScore17 + levelScore18 + levelScore19 + levelScore20 + levelScore21 + levelScore22 + levelScore23 + levelScore24 + levelScore25 + levelScore26 + levelScore27 + levelScore28;
        // The total is written after the sum, so within one frame it always matches the per-level
        // texts above.
        totalScore.text = toplamPuan.ToString();
    }
}
