using UnityEngine;

public class target3 : MonoBehaviour {
    public Transform parkAlaniLevel;

	// Use this for initialization
	void Start () {
        // Looked up once in Start. parkalanilevel must exist in the scene or this throws.
        parkAlaniLevel = GameObject.Find("parkalanilevel").transform;
	}
	
	// Update is called once per frame
	void Update () {
        transform.LookAt(parkAlaniLevel);
	}
}
