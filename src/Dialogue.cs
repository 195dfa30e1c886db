/*
 * Shows or hides its own object by setting its active flag.
 */
using UnityEngine;

public class Dialogue : MonoBehaviour {

    public void ShowDialogue(){
        gameObject.SetActive(true);
    }

    public void HideDialogue(){
        gameObject.SetActive(false);
    }
}
