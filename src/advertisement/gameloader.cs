/*
 * Waits five seconds after this component starts, then loads the scene named Main.
 */
using UnityEngine;
using System.Collections;

public class gameloader : MonoBehaviour {

	void Start(){
		StartCoroutine ("gamego");
	}

	IEnumerator gamego(){
				yield return new WaitForSeconds (5.0f);
		Application.LoadLevel ("Main");
	}

}
