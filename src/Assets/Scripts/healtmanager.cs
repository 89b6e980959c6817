/*
 * Adds 10 to scoreManager's carDamage on each collision with an Enemy-tagged object; other
 * collisions are ignored.
 */
using UnityEngine;

public class healtmanager : MonoBehaviour {

    public scoredrift scoreManager;

	void Start () {
	
	}
	

	void Update () {
	
	}
    void OnCollisionEnter(Collision other) {
        if(other.gameObject.tag == "Enemy"){
            scoreManager.carDamage = scoreManager.carDamage + 10f;
        }
    }
}
