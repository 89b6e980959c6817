/*
 * Runs a level's countdown, damage limits and score, and draws them as an on-screen readout. Start
 * finds the menus and vehicles by name and hides both menus. Update ticks the timer and shows the
 * game-over menu when time runs out or a damage total reaches 100. It also recomputes totalScore
 * every frame and writes it to PlayerPrefs once oyunBittimi is set. gamemanager and arabamanager
 * raise score, truckDamage and carDamage, and when the level is finished arabamanager sets
 * oyunBittimi and clears sureBasladimi.
 */
using UnityEngine;

public class levelmanager : MonoBehaviour
{
    public float levelNumber;
    public GameObject gameOverMenu;
    public GameObject gameFinishMenu;
    public GameObject Araba;
    public GameObject Kamyon;
    public GameObject levelManager;
    public GameObject pauseMenu;
    public bool oyunBittimi;



    /// <summary>
    /// The countdown runs while this is true; arabamanager clears it on finishing, which freezes
    /// totalTime at its last value.
    /// </summary>
    public bool sureBasladimi = true;
    /// <summary>
    /// Seconds left, counted down by frame time; totalTime holds its floor, so 12.7 shows as 12.
    /// </summary>
    public float time = 30;
    public float score;
    public float totalTime;
    public float totalScore;
    /// <summary>
    /// Both damages are compared with exactly 100, and hits arrive in steps of 20 from gamemanager
    /// and 5 from arabamanager.
    /// </summary>
    public int truckDamage;
    public int carDamage;

    public GUIStyle levelStyle; 
    /// <summary>
    /// These objects must exist and be active when the scene loads, since Find skips inactive
    /// objects. Hiding the menus here lets Update and arabamanager show them later.
    /// </summary>
    void Start()
    {
        gameOverMenu = GameObject.Find("gameovermenu");
        gameFinishMenu = GameObject.Find("gamefinishmenu");
        Kamyon = GameObject.Find("kamyon");
        Araba = GameObject.Find("araba");
        levelManager = GameObject.Find("levelmanager");
        gameOverMenu.SetActive(false);
        gameFinishMenu.SetActive(false);
    }
    void Update()
    {
        if (sureBasladimi) {
            time -= Time.deltaTime;
            totalTime = Mathf.Floor(time);
        }
        // Because totalTime is floored, this fires once time drops below one second: at time 0.6,
        // totalTime is 0. After the timer stops the check keeps passing every frame, so the menu
        // stays shown.
        if(totalTime <= 0) {
            sureBasladimi = false;
            gameOverMenu.SetActive(true);
            Kamyon.SetActive(false);
            Araba.SetActive(false);
            levelManager.SetActive(false);
        }

        // Five truck hits of 20, or twenty car hits of 5, take a damage total from zero to exactly
        // 100.
        if (truckDamage == 100)
        {
            gameOverMenu.SetActive(true);
            Kamyon.SetActive(false);
            Araba.SetActive(false);
            levelManager.SetActive(false);
        }
        if (carDamage == 100)
        {
            gameOverMenu.SetActive(true);
            Kamyon.SetActive(false);
            Araba.SetActive(false);
            levelManager.SetActive(false);
        }
        // With no coins, the remaining whole seconds are the score; otherwise the score is seconds
        // times coin points, so 12 seconds with score 15 gives 180.
        if(score <= 0) {
            totalScore = totalTime;
        }
        else {
            totalScore = totalTime * score;
        }
        // Nothing below runs until arabamanager marks the level finished.
        if (!oyunBittimi) {
            return;
        }
        
        // One branch per level name, each writing the levelNscore key that arabamanager also
        // builds from the scene name. After finishing it is rewritten every frame with the same
        // frozen value.
        if(Application.loadedLevelName == "level1") {
            PlayerPrefs.SetFloat("level1score", totalScore);
        }
        if (Application.loadedLevelName == "level2")
        {
            PlayerPrefs.SetFloat("level2score", totalScore);
        }
        if (Application.loadedLevelName == "level3")
        {
            PlayerPrefs.SetFloat("level3score", totalScore);
        }
        if (Application.loadedLevelName == "level4")
        {
            PlayerPrefs.SetFloat("level4score", totalScore);
        }
        if (Application.loadedLevelName == "level5")
        {
            PlayerPrefs.SetFloat("level5score", totalScore);
        }
        if (Application.loadedLevelName == "level6")
        {
            PlayerPrefs.SetFloat("level6score", totalScore);
        }
        if (Application.loadedLevelName == "level7")
        {
            PlayerPrefs.SetFloat("level7score", totalScore);
        }
        if (Application.loadedLevelName == "level8")
        {
            PlayerPrefs.SetFloat("level8score", totalScore);
        }
        if (Application.loadedLevelName == "level9")
        {
            PlayerPrefs.SetFloat("level9score", totalScore);
        }
        if (Application.loadedLevelName == "level10")
        {
            PlayerPrefs.SetFloat("level10score", totalScore);
        }
        if (Application.loadedLevelName == "level11")
        {
            PlayerPrefs.SetFloat("level11score", totalScore);
        }
        if (Application.loadedLevelName == "level12")
        {
            PlayerPrefs.SetFloat("level12score", totalScore);
        }
        if (Application.loadedLevelName == "level13")
        {
            PlayerPrefs.SetFloat("level13score", totalScore);
        }
        if (Application.loadedLevelName == "level14")
        {
            PlayerPrefs.SetFloat("level14score", totalScore);
        }
        if (Application.loadedLevelName == "level15")
        {
            PlayerPrefs.SetFloat("level15score", totalScore);
        }
        if (Application.loadedLevelName == "level16")
        {
            PlayerPrefs.SetFloat("level16score", totalScore);
        }
        if (Application.loadedLevelName == "level17")
        {
            PlayerPrefs.SetFloat("level17score", totalScore);
        }
        if (Application.loadedLevelName == "level18")
        {
            PlayerPrefs.SetFloat("level18score", totalScore);
        }
        if (Application.loadedLevelName == "level19")
        {
            PlayerPrefs.SetFloat("level19score", totalScore);
        }
        if (Application.loadedLevelName == "level20")
        {
            PlayerPrefs.SetFloat("level20score", totalScore);
        }
        if (Application.loadedLevelName == "level21")
        {
            PlayerPrefs.SetFloat("level21score", totalScore);
        }
        if (Application.loadedLevelName == "level22")
        {
            PlayerPrefs.SetFloat("level22score", totalScore);
        }
        if (Application.loadedLevelName == "level23")
        {
            PlayerPrefs.SetFloat("level23score", totalScore);
        }
        if (Application.loadedLevelName == "level24")
        {
            PlayerPrefs.SetFloat("level24score", totalScore);
        }
        if (Application.loadedLevelName == "level25")
        {
            PlayerPrefs.SetFloat("level25score", totalScore);
        }
        if (Application.loadedLevelName == "level26")
        {
            PlayerPrefs.SetFloat("level26score", totalScore);
        }
        if (Application.loadedLevelName == "level27")
        {
            PlayerPrefs.SetFloat("level27score", totalScore);
        }
        if (Application.loadedLevelName == "level28")
        {
            PlayerPrefs.SetFloat("level28score", totalScore);
        }
    }
    void OnGUI()
    {
        // Labels are drawn with levelStyle on every GUI pass; the damage labels print the raw
        // integer after a percent sign, so 40 shows as %40.
        GUI.Label(new Rect(10, 50, 250, 50), "Score : " + score, levelStyle);
        GUI.Label(new Rect(Screen.width - 300, Screen.height - 50,100 , 50), "Truck Damage : %" + truckDamage, levelStyle);
        GUI.Label(new Rect(10, Screen.height - 50, 100, 50), "Car Damage : %" + carDamage, levelStyle);
        // Shows the floored countdown, so this readout changes once per second.
        GUI.Label(new Rect(Screen.width - 400, 10, 100, 40), "Time Left : " + totalTime, levelStyle);
        GUI.Label(new Rect(10, 10, 250, 50), "Level : " + levelNumber, levelStyle);
    }

}
