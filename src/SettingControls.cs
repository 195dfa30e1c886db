/*
 * Configures in-game controls from the stored "Controls" string, using the same values that
 * SettingDialogue writes. It shows the matching panel, hides the other two, switches the RCC
 * mobile buttons to a controller index, and points their gas, brake and steering or turn
 * references at that panel's widgets.
 */
using UnityEngine;

public class SettingControls : MonoBehaviour {

	public RCC_MobileButtons mobileButton;

	public GameObject SteeringControls;
	public RCC_UIController SteeringRace;
	public RCC_UIController SteeringBreak;
	public RCC_UISteeringWheelController SteeringWheel;

	public GameObject TiltControls;
	public RCC_UIController TiltRace;
	public RCC_UIController TiltBreak;

	public GameObject ButtonControls;
	public RCC_UIController ButtonRace;
	public RCC_UIController ButtonBreak;
	public RCC_UIController ButtonTurnLeft;
	public RCC_UIController ButtonTurnRight;

	void Start () {

		switch (PlayerPrefs.GetString("Controls")) {
		case "Steering" :

			SteeringControls.SetActive (true);
			TiltControls.SetActive (false);
			ButtonControls.SetActive (false);

			// Steering pairs with controller 2, Tilt with 1 and Button with 0. An unrecognised
			// string leaves the panels and the controller unchanged.
			mobileButton.ChangeController (2);

			mobileButton.gasButton = SteeringRace;
			mobileButton.brakeButton = SteeringBreak;
			mobileButton.steeringWheel = SteeringWheel;

			break;

		case "Tilt" :
			SteeringControls.SetActive (false);
			TiltControls.SetActive (true);
			ButtonControls.SetActive (false);

			mobileButton.ChangeController (1);

			mobileButton.gasButton = TiltRace;
			mobileButton.brakeButton = TiltBreak;

			break;

		case "Button" :

			SteeringControls.SetActive (false);
			TiltControls.SetActive (false);
			ButtonControls.SetActive (true);

			mobileButton.ChangeController (0);

			mobileButton.gasButton = ButtonRace;
			mobileButton.brakeButton = ButtonBreak;
			mobileButton.leftButton = ButtonTurnLeft ;
			mobileButton.rightButton = ButtonTurnRight;

			break;

		}

	}

}
