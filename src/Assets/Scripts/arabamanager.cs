/*
 * Watches this object's overlap with two sets of four tagged trigger zones and moves the level on
 * when all four zones of a set are occupied at once. OnTriggerEnter sets one flag per zone,
 * OnTriggerExit clears it, and Update polls the flags every frame. A full kamyonspot set hands
 * driving to the kamyon through gamemanager, clears gamemanager's parkKontrol and sets
 * arabaTamammi. A full levelpark set ends the level, saves the score and unlocks the next level in
 * PlayerPrefs. gamemanager in turn clears arabaKontrol when it hands control to the araba, so the
 * two scripts pass control back and forth.
 */
using UnityEngine;

public class arabamanager : MonoBehaviour {

    public gamemanager gameManager;
    public levelmanager levelManager;
    public GameObject levelMenu;
    public GameObject kamyonParkAlani;

    /// <summary>
    /// One flag per kamyonspot1 to kamyonspot4 trigger, at index number minus one; a flag is true
    /// only while this object is inside that trigger, so four trues means all four zones overlap at
    /// the same moment.
    /// </summary>
    public bool[] arabaKontrol = new bool[4];
    /// <summary>
    /// Same scheme for the levelpark1 to levelpark4 triggers; four trues finishes the level in
    /// Update.
    /// </summary>
    public bool[] levelKontrol = new bool[4];

    /// <summary>
    /// Find only returns active objects; the ramp lookup has to succeed because Update calls
    /// SetActive on it, and a null result would throw there.
    /// </summary>
    void Start () {
    
        kamyonParkAlani = GameObject.Find("kamyon/rampa");
        levelMenu = GameObject.Find("levelmanager");
    }
	

	void Update () {

        // This runs on every frame while all four flags stay true, so the handover is reapplied
        // each frame rather than once; flags true, true, true, false do nothing until the fourth
        // zone is entered.
        if (arabaKontrol[0] && arabaKontrol[1] && arabaKontrol[2] && arabaKontrol[3]) {

            gameManager.araba.GetComponent<CarControllerV2>().canControl = false;
            gameManager.kamyon.GetComponent<CarControllerV2>().canControl = true;
            gameManager.kamyonKamera.SetActive(true);
            gameManager.arabaKamera.SetActive(false);
            gameManager.arrow2.SetActive(false);
            kamyonParkAlani.SetActive(false);
            // Clearing gamemanager's park flags stops its first Update branch from handing control
            // back to the araba on the next frame.
            gameManager.parkKontrol[0] = false;
            gameManager.parkKontrol[1] = false;
            gameManager.parkKontrol[2] = false;
            gameManager.parkKontrol[3] = false;
            // Once set, gamemanager's Update swaps the arrows, shows arabaengel and lowers the
            // centre of mass on every following frame.
            gameManager.arabaTamammi = true;
            gameManager.kamyonKasaPark.SetActive(false);

        }
		// Level completion also repeats every frame while all four flags hold, rewriting the same
		// PlayerPrefs values.
		if (levelKontrol[0] && levelKontrol[1] && levelKontrol[2] && levelKontrol[3]) {

            levelManager.gameFinishMenu.SetActive(true);
			gameManager.levelParkArea.SetActive(false);
			levelManager.Kamyon.SetActive(false);
			levelManager.Araba.SetActive(false);
			levelManager.sureBasladimi = false;
			levelMenu.SetActive (false);
			levelManager.oyunBittimi = true;
			// The key is the scene name plus "score", for example level7score; levelmanager writes
			// the same key from totalScore once oyunBittimi is set.
			PlayerPrefs.SetFloat(Application.loadedLevelName + "score", levelManager.totalScore);
            // Unlock chain: finishing levelN sets levelN+1acikmi to 1, so level5 sets
            // level6acikmi. Scenes level1 through level27 are covered, and any other scene name
            // unlocks nothing.
            if(Application.loadedLevelName == "level1") {
                PlayerPrefs.SetInt("level2acikmi",1);
            }
            if (Application.loadedLevelName == "level2")
            {
                PlayerPrefs.SetInt("level3acikmi", 1);
            }
            if (Application.loadedLevelName == "level3")
            {
                PlayerPrefs.SetInt("level4acikmi", 1);
            }
            if (Application.loadedLevelName == "level4")
            {
                PlayerPrefs.SetInt("level5acikmi", 1);
            }
            if (Application.loadedLevelName == "level5")
            {
                PlayerPrefs.SetInt("level6acikmi", 1);
            }
            if (Application.loadedLevelName == "level6")
            {
                PlayerPrefs.SetInt("level7acikmi", 1);
            }
            if (Application.loadedLevelName == "level7")
            {
                PlayerPrefs.SetInt("level8acikmi", 1);
            }
            if (Application.loadedLevelName == "level8")
            {
                PlayerPrefs.SetInt("level9acikmi", 1);
            }
            if (Application.loadedLevelName == "level9")
            {
                PlayerPrefs.SetInt("level10acikmi", 1);
            }
            if (Application.loadedLevelName == "level10")
            {
                PlayerPrefs.SetInt("level11acikmi", 1);
            }
            if (Application.loadedLevelName == "level11")
            {
                PlayerPrefs.SetInt("level12acikmi", 1);
            }
            if (Application.loadedLevelName == "level12")
            {
                PlayerPrefs.SetInt("level13acikmi", 1);
            }
            if (Application.loadedLevelName == "level13")
            {
                PlayerPrefs.SetInt("level14acikmi", 1);
            }
            if (Application.loadedLevelName == "level14")
            {
                PlayerPrefs.SetInt("level15acikmi", 1);
            }
            if (Application.loadedLevelName == "level15")
            {
                PlayerPrefs.SetInt("level16acikmi", 1);
            }
            if (Application.loadedLevelName == "level16")
            {
                PlayerPrefs.SetInt("level17acikmi", 1);
            }
            if (Application.loadedLevelName == "level17")
            {
                PlayerPrefs.SetInt("level18acikmi", 1);
            }
            if (Application.loadedLevelName == "level18")
            {
                PlayerPrefs.SetInt("level19acikmi", 1);
            }
            if (Application.loadedLevelName == "level19")
            {
                PlayerPrefs.SetInt("level20acikmi", 1);
            }
            if (Application.loadedLevelName == "level20")
            {
                PlayerPrefs.SetInt("level21acikmi", 1);
            }
            if (Application.loadedLevelName == "level21")
            {
                PlayerPrefs.SetInt("level22acikmi", 1);
            }
            if (Application.loadedLevelName == "level22")
            {
                PlayerPrefs.SetInt("level23acikmi", 1);
            }
            if (Application.loadedLevelName == "level23")
            {
                PlayerPrefs.SetInt("level24acikmi", 1);
            }
            if (Application.loadedLevelName == "level24")
            {
                PlayerPrefs.SetInt("level25acikmi", 1);
            }
            if (Application.loadedLevelName == "level25")
            {
                PlayerPrefs.SetInt("level26acikmi", 1);
            }
            if (Application.loadedLevelName == "level26")
            {
                PlayerPrefs.SetInt("level27acikmi", 1);
            }

            if (Application.loadedLevelName == "level27")
            {
                PlayerPrefs.SetInt("level28acikmi", 1);
            }

        }
    }
    /// <summary>
    /// Each Enemy-tagged collision adds 5 to levelmanager.carDamage; levelmanager ends the game
    /// when that equals exactly 100, which is twenty hits from zero.
    /// </summary>
    void OnCollisionEnter(Collision enemy) {
        if(enemy.gameObject.tag == "Enemy") {
            levelManager.carDamage += 5;
        }
    }
	/// <summary>
	/// A collider has one tag, so it matches at most one of the tag branches. Matching is exact and
	/// case-sensitive.
	/// </summary>
	void OnTriggerEnter(Collider col) {

        if (col.gameObject.tag == "kamyonspot1") {
            arabaKontrol[0] = true;
        }
        if (col.gameObject.tag == "kamyonspot2") {
            arabaKontrol[1] = true;
        }
        if (col.gameObject.tag == "kamyonspot3") {
            arabaKontrol[2] = true;
        }
        if (col.gameObject.tag == "kamyonspot4") {

            arabaKontrol[3] = true;
        }
        if (col.gameObject.tag == "levelpark1") {
            levelKontrol[0] = true;
        }
        if (col.gameObject.tag == "levelpark2") {
            levelKontrol[1] = true;
        }
        if (col.gameObject.tag == "levelpark3") {
            levelKontrol[2] = true;
        }
        if (col.gameObject.tag == "levelpark4") {
            levelKontrol[3] = true;
        }
        // Coins are matched by object name, not by tag. Destroying the coin stops the same one
        // from scoring again, and each coin adds 5 to levelmanager.score.
        if (col.gameObject.name == "coins") {
            levelManager.score += 5;
            Destroy(col.gameObject);
        }
    }
	/// <summary>
	/// Mirror of OnTriggerEnter; clearing on exit is what makes a flag mean "inside now" rather
	/// than "visited once".
	/// </summary>
	void OnTriggerExit(Collider col) {

        if (col.gameObject.tag == "kamyonspot1") {
            arabaKontrol[0] = false;
        }
        if (col.gameObject.tag == "kamyonspot2") {
            arabaKontrol[1] = false;
        }
        if (col.gameObject.tag == "kamyonspot3") {
            arabaKontrol[2] = false;
        }
        if (col.gameObject.tag == "kamyonspot4") {

            arabaKontrol[3] = false;
        }
        if (col.gameObject.tag == "levelpark1") {
            levelKontrol[0] = false;
        }
        if (col.gameObject.tag == "levelpark2") {
            levelKontrol[1] = false;
        }
        if (col.gameObject.tag == "levelpark3") {
            levelKontrol[2] = false;
        }
        if (col.gameObject.tag == "levelpark4") {
            levelKontrol[3] = false;
        }
    }
}
