using UnityEngine;

public class target1 : MonoBehaviour {
    //hedef merkezi gormemiz için
    public Transform parkAlani;

	// Use this for initialization
	void Start () {
        // Find runs once. If no object named parkarea1 exists, .transform throws.
        parkAlani = GameObject.Find("parkarea1").transform;
	}
	
	// Update is called once per frame
	void Update () {
        //bakıyoruz park alanına
        transform.LookAt(parkAlani);
	}
}
