/*
 * Shows one of three control panels according to the stored "Setting" string: "Steering", "Tilt"
 * or "Arrow". Any other value, including none, leaves all three panels as they were.
 */
using UnityEngine;

public class SetControls : MonoBehaviour {

	public GameObject SteeringControls;
	public GameObject TiltControls;
	public GameObject ArrowControls;

	void Start () {

		switch (PlayerPrefs.GetString("Setting")) {
		case "Steering" :

			SteeringControls.SetActive (true);
			TiltControls.SetActive (false);
			ArrowControls.SetActive (false);

			break;

		case "Tilt" :

			SteeringControls.SetActive (false);
			TiltControls.SetActive (true);
			ArrowControls.SetActive (false);

			break;

		case "Arrow" :

			SteeringControls.SetActive (false);
			TiltControls.SetActive (false);
			ArrowControls.SetActive (true);

			break;

		}

	}

}
