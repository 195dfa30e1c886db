/*
 * Holds the main menu actions: Play loads the "Mode Selection" scene and the settings button opens
 * the settings Dialogue.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {

	public GameObject SettingDialogue;
    public GameObject ExitDialogue;

    void Start () {
	}

    void Update () {
	}

	public void Play(){
		Application.LoadLevel ("Mode Selection");
	}

	public void ShowSettingDialogue(){
        SettingDialogue.transform.GetComponent<Dialogue>().ShowDialogue ();
	}
}
