/*
 * Spins the object about local z at paraHizi degrees per second; the default 50 gives one turn per
 * 7.2 seconds.
 */
using UnityEngine;

public class coinsrotation : MonoBehaviour {

    public int paraHizi = 50;
    void Start () {
	
	}
	

	void Update () {
        transform.Rotate(0, 0, paraHizi * Time.deltaTime);
	}
}
