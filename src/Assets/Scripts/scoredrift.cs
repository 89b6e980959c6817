/*
 * Shows carDamage as a percent label 50 pixels above the screen's bottom edge, on each OnGUI call.
 */
using UnityEngine;

public class scoredrift : MonoBehaviour {

    public float carDamage;

    public GUIStyle driftStyle;

    void OnGUI()
    {
        GUI.Label(new Rect(10, Screen.height - 50, 100, 50), "Car Damage : %" + carDamage, driftStyle);
    }
}
