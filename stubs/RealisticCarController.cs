// Stand-in for the Realistic Car Controller asset's mobile controls: no car is driven; the chosen controller is kept and logged.
using UnityEngine;

public class RCC_UIController : MonoBehaviour { }

public class RCC_UISteeringWheelController : MonoBehaviour { }

public class RCC_MobileButtons : MonoBehaviour {
    public RCC_UIController gasButton, brakeButton, leftButton, rightButton;
    public RCC_UISteeringWheelController steeringWheel;
    public int controller;

    public void ChangeController (int index) {
        controller = index;
        Debug.Log("Mobile controller " + index);
    }
}
