using UnityEngine;

/// <summary>
/// Spins around the Y axis at paraHizi degrees per second, scaled by frame time so the speed does
/// not depend on frame rate.
/// </summary>
public class parkspotrotation : MonoBehaviour {
	//Nesne dönme hızı
	public int paraHizi = 50;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		//Nesne amimasyonu kod
		transform.Rotate(0, paraHizi * Time.deltaTime, 0);
	}
}
