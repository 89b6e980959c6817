/*
 * Button handlers that load the freemode1 or freemode2 scene by name.
 */
using UnityEngine;

public class freemenu : MonoBehaviour {

    public void freemode1()
    {
        Application.LoadLevel("freemode1");
    }
    public void freemode2()
    {
        Application.LoadLevel("freemode2");
    }
	
}
