using UnityEngine;

public class resumescript : MonoBehaviour {
	//level managere baglıyoruz kod ekelersek game manageri buradanda yonetebiliriz
	public levelmanager LevelManager;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    //tekrar game den gecis yapıyoruz
    public void ResumeGame()
    {
        // Reactivates both vehicles and hides the pause menu. LevelManager and its Araba, Kamyon
        // and pauseMenu must all be assigned.
        LevelManager.Araba.gameObject.SetActive(true);
        LevelManager.Kamyon.gameObject.SetActive(true);
        LevelManager.pauseMenu.SetActive(false);
    }
}
