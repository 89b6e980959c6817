/*
 * Runs the handovers between the kamyon and the araba during a level. Start collects scene objects
 * by tag or path and hides rampa, the arrows, arabaengel and the later park areas. OnTriggerEnter
 * and OnTriggerExit keep two four-flag arrays for the spot and parketme triggers, and Update polls
 * them every frame. Spots 2 and 4 together hand driving to the araba and open the ramp. After
 * arabamanager reports the araba loaded through arabaTamammi, parketme 2 and 4 together hand
 * control to the araba again and show the level's final park area.
 */
using UnityEngine;

public class gamemanager : MonoBehaviour
{
    public GameObject parkAlani;
    public GameObject kamyon;
    public GameObject araba;
    public GameObject kamyonKamera;
    public GameObject arabaKamera;

    public GameObject rampa;
    public GameObject kamyonKasaPark;
    public GameObject parkAlani1;
    public GameObject arrow1;
    public GameObject arrow;
    public GameObject arrow2;
    public GameObject arrow3;
    public GameObject arabaengel;
    public bool arabaTamammi;
    public arabamanager arabaManager;
    public levelmanager levelManager;
    public GameObject levelParkArea;
    public GUIStyle distanceManager;


    /// <summary>
    /// Flags for spot1 to spot4, at index number minus one; Update reads only indices 1 and 3, so
    /// being inside spot2 and spot4 together is enough.
    /// </summary>
    public bool[] parkKontrol = new bool[4];
    /// <summary>
    /// Same scheme for parketme1 to parketme4, again gated on indices 1 and 3.
    /// </summary>
    public bool[] parkKontrol2 = new bool[4];


    /// <summary>
    /// Every lookup here must find an active object, because the lines below call SetActive on the
    /// results and Find does not return inactive objects.
    /// </summary>
    void Start()
    {

        levelParkArea = GameObject.Find("parkalanilevel");
        parkAlani = GameObject.Find("parkarea");
        kamyon = GameObject.FindGameObjectWithTag("kamyon");
        araba = GameObject.FindGameObjectWithTag("araba");
        rampa = GameObject.FindGameObjectWithTag("kamyonrampa");
        kamyonKasaPark = GameObject.Find("kamyon/parkalanikamyon");
        parkAlani1 = GameObject.FindGameObjectWithTag("parkspot1");
        arrow = GameObject.Find("kamyon/arrow");
        arrow1 = GameObject.Find("kamyon/arrow1");
        arrow2 = GameObject.Find("araba/arrow2");
        arrow3 = GameObject.Find("araba/arrow3");
        arabaengel = GameObject.FindGameObjectWithTag("arabaengel");
        arabaKamera.SetActive(false);
        rampa.SetActive(false);
        kamyonKasaPark.SetActive(false);
        parkAlani1.SetActive(false);
        arrow1.SetActive(false);
        arabaengel.SetActive(false);
        arrow3.SetActive(false);
        arrow2.SetActive(false);
        levelParkArea.SetActive(false);
    }
    void Update()
    {

        // arabamanager sets this once the araba fills all four kamyonspot zones, and the block is
        // reapplied every frame after that.
        if (arabaTamammi)
        {
            arrow.SetActive(false);
            arrow1.SetActive(true);
            arabaengel.SetActive(true);
            // The centre of mass sits one unit below the Rigidbody origin in local space, and a
            // lower centre of mass makes the body harder to tip over.
            GetComponent<Rigidbody>().centerOfMass = new Vector3(0, -1, 0);
        }

        // First handover: control passes to the araba and the ramp and kamyonKasaPark zone appear.
        // arabamanager later clears parkKontrol, so this block stops firing.
        if (parkKontrol[1] && parkKontrol[3])
        {
            araba.GetComponent<CarControllerV2>().canControl = true;
            arrow2.SetActive(true);
            kamyon.GetComponent<CarControllerV2>().canControl = false;
            // Drag 100 damps this Rigidbody's motion almost entirely while the other vehicle is
            // being driven.
            GetComponent<Rigidbody>().drag = 100;
            kamyonKamera.SetActive(false);
            arabaKamera.SetActive(true);
            rampa.SetActive(true);
            kamyonKasaPark.SetActive(true);
            parkAlani.SetActive(false);
            parkAlani1.SetActive(true);
            arabaengel.SetActive(false);
            arrow.SetActive(false);
        }

        // Second handover, once the kamyon reaches parketme2 and parketme4.
        if (parkKontrol2[1] && parkKontrol2[3])
        {
            GetComponent<Rigidbody>().drag = 100;
            araba.GetComponent<CarControllerV2>().canControl = true;
            kamyon.GetComponent<CarControllerV2>().canControl = false;
            // Disables the gamemanager on the kamyon object, which stops that component's Update
            // from running further.
            kamyon.GetComponent<gamemanager>().enabled = false;
            arrow3.SetActive(true);
            // Clearing arabamanager's flags stops its Update from switching control straight back
            // to the kamyon while the araba is still inside the kamyonspot zones.
            arabaManager.arabaKontrol[0] = false;
            arabaManager.arabaKontrol[1] = false;
            arabaManager.arabaKontrol[2] = false;
            arabaManager.arabaKontrol[3] = false;
            rampa.SetActive(true);
            arabaengel.SetActive(false);
            arabaKamera.SetActive(true);
            kamyonKamera.SetActive(false);
            arrow1.SetActive(false);
            parkAlani1.SetActive(false);
            levelParkArea.SetActive(true);
        }

    }
    void OnTriggerEnter(Collider col)
    {

        if (col.gameObject.tag == "spot1")
        {
            parkKontrol[0] = true;
        }
        if (col.gameObject.tag == "spot2")
        {
            parkKontrol[1] = true;
        }
        if (col.gameObject.tag == "spot3")
        {
            parkKontrol[2] = true;
        }
        if (col.gameObject.tag == "spot4")
        {

            parkKontrol[3] = true;
        }
        if (col.gameObject.tag == "parketme1")
        {
            parkKontrol2[0] = true;
        }
        if (col.gameObject.tag == "parketme2")
        {
            parkKontrol2[1] = true;
        }
        if (col.gameObject.tag == "parketme3")
        {
            parkKontrol2[2] = true;
        }
        if (col.gameObject.tag == "parketme4")
        {
            parkKontrol2[3] = true;
        }
        // Matched by name, with the same 5-point coin rule as arabamanager.
        if (col.gameObject.name == "coins")
        {
            levelManager.score += 5;
            Destroy(col.gameObject);
        }

    }
    /// <summary>
    /// Each Enemy hit adds 20 to truckDamage, so five hits from zero reach the exact 100 that
    /// levelmanager treats as game over.
    /// </summary>
    void OnCollisionEnter(Collision enemy) {
        if(enemy.gameObject.tag == "Enemy") {
            levelManager.truckDamage += 20;
        }
    }
    /// <summary>
    /// Clearing on exit keeps each flag equal to the current overlap.
    /// </summary>
    void OnTriggerExit(Collider col)
    {

        if (col.gameObject.tag == "spot1")
        {
            parkKontrol[0] = false;
        }
        if (col.gameObject.tag == "spot2")
        {
            parkKontrol[1] = false;
        }
        if (col.gameObject.tag == "spot3")
        {
            parkKontrol[2] = false;
        }
        if (col.gameObject.tag == "spot4")
        {

            parkKontrol[3] = false;
        }
        if (col.gameObject.tag == "parketme1")
        {
            parkKontrol2[0] = false;
        }
        if (col.gameObject.tag == "parketme2")
        {
            parkKontrol2[1] = false;
        }
        if (col.gameObject.tag == "parketme3")
        {
            parkKontrol2[2] = false;
        }
        if (col.gameObject.tag == "parketme4")
        {
            parkKontrol2[3] = false;
        }

    }

}
