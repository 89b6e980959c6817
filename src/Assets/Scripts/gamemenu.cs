/*
 * Pause and finish menu handlers: Restart reloads the current scene by build index, and Next moves
 * to the following build index, except from level28, which returns to Main.
 */
using UnityEngine;

public class gamemenu : MonoBehaviour {

	public void Restart()
    {
        Application.LoadLevel(Application.loadedLevel);
    }
    public void LevelMenu()
    {
        Application.LoadLevel("levelmenu");
    }
    public void AnaMenu()
    {
        Application.LoadLevel("Main");
    }
    public void Next()
    {
        if(Application.loadedLevelName == "level28"){
            Application.LoadLevel("Main");
        }
        else {
            Application.LoadLevel(Application.loadedLevel + 1);
        }
        
    }
    public void Resume() {
        
    }
}
