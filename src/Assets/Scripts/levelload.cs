/*
 * Level select handlers: each LevelN method loads the scene named levelN, for N from 1 to 28.
 */
using UnityEngine;

public class levelload : MonoBehaviour {

	/// <summary>
	/// Loading by name needs the scene to be in the build settings. gamemenu.Next steps by build
	/// index instead, so the levels must also sit in consecutive build order for Next to go from
	/// levelN to levelN+1.
	/// </summary>
	public void Level1 () {
		Application.LoadLevel ("level1");
	}
    	public void Level2 () {
		Application.LoadLevel ("level2");
	}
    	public void Level3 () {
		Application.LoadLevel ("level3");
	}
    	public void Level4 () {
		Application.LoadLevel ("level4");
	}
    	public void Level5 () {
		Application.LoadLevel ("level5");
	}
    	public void Level6 () {
		Application.LoadLevel ("level6");
	}
    	public void Level7 () {
		Application.LoadLevel ("level7");
	}
    	public void Level8 () {
		Application.LoadLevel ("level8");
	}
    	public void Level9 () {
		Application.LoadLevel ("level9");
	}
    	public void Level10 () {
		Application.LoadLevel ("level10");
	}
    	public void Level11 () {
		Application.LoadLevel ("level11");
	}
    	public void Level12 () {
		Application.LoadLevel ("level12");
	}
    	public void Level13 () {
		Application.LoadLevel ("level13");
	}
    	public void Level14 () {
		Application.LoadLevel ("level14");
	}
    	public void Level15 () {
		Application.LoadLevel ("level15");
	}
    	public void Level16 () {
		Application.LoadLevel ("level16");
	}
    	public void Level17 () {
		Application.LoadLevel ("level17");
	}
    	public void Level18 () {
		Application.LoadLevel ("level18");
	}
    	public void Level19 () {
		Application.LoadLevel ("level19");
	}
    	public void Level20 () {
		Application.LoadLevel ("level20");
	}
    	public void Level21 () {
		Application.LoadLevel ("level21");
	}
    	public void Level22 () {
		Application.LoadLevel ("level22");
	}
    	public void Level23 () {
		Application.LoadLevel ("level23");
	}
    	public void Level24 () {
		Application.LoadLevel ("level24");
	}
    	public void Level25 () {
		Application.LoadLevel ("level25");
	}
    	public void Level26 () {
		Application.LoadLevel ("level26");
	}
    	public void Level27 () {
		Application.LoadLevel ("level27");
	}
    	/// <summary>
    	/// level28 is the last level: gamemenu.Next returns to Main from it, and arabamanager has
    	/// no unlock key for finishing it.
    	/// </summary>
    	public void Level28 () {
		Application.LoadLevel ("level28");
	}
}
