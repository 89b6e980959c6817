using UnityEngine;

public class target2 : MonoBehaviour {

    public Transform parkAlani2;

	// Use this for initialization
	void Start () {
        // The slash makes this a path lookup, so parkalanikamyon must be a child of an object
        // named kamyon.
        parkAlani2 = GameObject.Find("kamyon/parkalanikamyon").transform;
	}
	
	// Update is called once per frame
	void Update () {
        //kamyonun oldugu parkalanına bakıyoruz
        transform.LookAt(parkAlani2);
	}
}
