/*
 * Picks the visual mode for play. Start sets the stored "Mode" to "Nature" when it is empty and
 * calls ChangeImage on the matching button. Mode stores whatever string a button passes.
 */
using UnityEngine;

public class ModeSelection : MonoBehaviour {

    public GameObject SnowButton;
    public GameObject NightButton;
    public GameObject NatureButton;

	void Start () {

        if (PlayerPrefs.GetString ("Mode") == string.Empty) {
            PlayerPrefs.SetString ("Mode","Nature");
        }

        // A stored value other than these three changes no button image.
        switch (PlayerPrefs.GetString ("Mode")) {
            case "Snow":
                SnowButton.transform.GetComponent<ChangeImageOnClick> ().ChangeImage ();
                break;
            case "Night":
                NightButton.transform.GetComponent<ChangeImageOnClick> ().ChangeImage ();
                break;
            case "Nature":
                NatureButton.transform.GetComponent<ChangeImageOnClick> ().ChangeImage ();
                break;
        }
	}

	public void Mode (string mode){
		PlayerPrefs.SetString ("Mode",mode);
	}
}
