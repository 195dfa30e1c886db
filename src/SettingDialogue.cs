/*
 * Asks for a control scheme the first time. Start opens the dialogue when no "Controls" value is
 * stored, and each Select method stores "Steering", "Button" or "Tilt" and closes it. Start also
 * writes 1 under "Sound" each time it runs.
 */
using UnityEngine;

public class SettingDialogue : MonoBehaviour {

    public GameObject Dialogue;

    void Start () {

		if (PlayerPrefs.GetString ("Controls") == string.Empty) {
            Dialogue.transform.GetComponent<Dialogue>().ShowDialogue();
		}

		PlayerPrefs.SetInt ("Sound", 1);
    }
	void Update () {
	}

	public void SelectSteering(){
		PlayerPrefs.SetString ("Controls", "Steering");
        Dialogue.transform.GetComponent<Dialogue>().HideDialogue();
	}

	public void SelectArrow(){
		PlayerPrefs.SetString ("Controls", "Button");
        Dialogue.transform.GetComponent<Dialogue>().HideDialogue();
    }

    public void SelectTilt(){
		PlayerPrefs.SetString ("Controls", "Tilt");
        Dialogue.transform.GetComponent<Dialogue>().HideDialogue();
    }
}
