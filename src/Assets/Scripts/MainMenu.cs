/*
 * Main menu button handlers: PlayGame loads the gamemode scene by name, and the other three hand a
 * URL to the platform, two of them the same app's store page.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {

    public void PlayGame()
    {
        Application.LoadLevel("gamemode");
    }
    public void RateGame()
    {
        Application.OpenURL("market://details?id=com.cyneno.cartransport3d");
    }
    public void MoreGame()
    {
        Application.OpenURL("http://www.elrano.example");
    }
    public void gplayLink()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.cyneno.cartransport3d");
    }
}
