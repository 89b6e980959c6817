// Stand-in for the vehicle-controller asset's CarControllerV2: only the flag that gamemanager and
// arabamanager pass between the truck and the car. It drives nothing.
using UnityEngine;

public class CarControllerV2 : MonoBehaviour
{
    public bool canControl;
}
