/*
 * Survives scene loads and returns to the Main scene whenever Escape is pressed.
 */
using UnityEngine;

public class exit : MonoBehaviour {

	void Start () {
        DontDestroyOnLoad(gameObject);

    }
	

	void Update () {

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("Main");
        }
	}
}
