/*
 * Drives one level button. Awake shows LevelNo, locks the level with the lock image visible, then
 * unlocks it if UnlockOnStart is set. Unlocking and locking also store 1 or 0 in PlayerPrefs.
 */
using UnityEngine;
using TMPro;

public class Level : MonoBehaviour {

    public int LevelNo;
    public TextMeshProUGUI LevelNoText;
    [HideInInspector]
    public string LevelName;

    public GameObject LockImage;
    public bool Locked = true;
    public bool UnlockOnStart;


    void Awake () {
        LevelNoText.text = ""+LevelNo;

        // The GameObject name is the PlayerPrefs key, so levels that share a name share their
        // stored state.
        LevelName = gameObject.transform.name;

        LockImage.SetActive (true);

        if (UnlockOnStart) {
            UnlockLevel ();
        }
    }

    void Start () {
    }

    public void UnlockLevel(){
        PlayerPrefs.SetInt (LevelName, 1);
        LockImage.SetActive (false);
        Locked = false;
    }

    public void LockLevel (){
        PlayerPrefs.SetInt (LevelName, 0);
        LockImage.SetActive (true);
        Locked = true;
    }

}
