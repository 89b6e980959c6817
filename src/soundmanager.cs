using UnityEngine;

public class soundmanager : MonoBehaviour {

	//ses butonlarıda dahil tum stiller veriyoruz burada
	public GUIStyle sesAc;
	public GUIStyle sesKapat;
	public GUIStyle resetStyle;
	//sesin durumnu burdadan kontrol ediyoruz
	public bool sesNeDurumda = true;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// Buttons are placed in screen pixels from the right edge at x = Screen.width - 100. On a 1280
    /// px wide screen they start at x 1180.
    /// </summary>
    void OnGUI()
    {
        //butonlarımızı uretiyoruz
        if(Application.loadedLevelName == "levelmenu")
        {

        }
        else
        {
            //leveli yeniden baslatma butonu
            if (GUI.Button(new Rect(0 + (Screen.width - 100), 110, 100, 100), "", resetStyle))
            {
                // Reloads the current scene by index. The reset button is not drawn on the
                // levelmenu scene.
                Application.LoadLevel(Application.loadedLevel);
            }
        }
        

            //ses aktifse kapatma kodlarımız
            if (sesNeDurumda == true)
            {
                if (GUI.Button(new Rect(0 + (Screen.width - 100), 10, 100, 100), "", sesAc))
                {
                    // AudioListener.pause is global, so this silences all audio. sesNeDurumda
                    // mirrors it to choose which button style is drawn.
                    AudioListener.pause = true;
                    sesNeDurumda = false;
                }
            }
            else
            {
                if (GUI.Button(new Rect(0 + (Screen.width - 100), 10, 100, 100), "", sesKapat))
                {
                    AudioListener.pause = false;
                    sesNeDurumda = true;
                }
            }
    }
}
