/*
 * Opens a web page in the browser when this object's collider is clicked.
 */
using UnityEngine;

public class gamego : MonoBehaviour {

	void OnMouseDown(){
		Application.OpenURL ("http://www.game-studio.example");
	}
}
