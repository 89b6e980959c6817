/*
 * Mode selection: park mode opens the level menu, and the other two load the drift and freemenu
 * scenes.
 */
using UnityEngine;

public class gamemode : MonoBehaviour {

    public void ParkMode()
    {
        Application.LoadLevel("levelmenu");
    }
    public void DriftMode()
    {
        Application.LoadLevel("drift");
    }
    public void FreeMode()
    {
        Application.LoadLevel("freemenu");
    }
}
