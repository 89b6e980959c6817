using UnityEngine;
using UnityEngine.SceneManagement;

public class mainscript : MonoBehaviour {
	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {

	}

	    //main menuye git
    public void MainGit()
    {
        // Loads the scene named Main by name, so that scene must be in the build settings.
        Application.LoadLevel("Main");
    }
}
