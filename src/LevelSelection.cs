/*
 * Runs a level selection screen whose buttons are the children of LevelsParent, in child order.
 * Start shows an ad, makes sure at least one level is unlocked, collects the buttons, highlights
 * the first and unlocks the first UnlockedLevels of them. A click enlarges that button and records
 * its LevelNo. Next loads the gameplay scene only when that number does not exceed UnlockedLevels;
 * otherwise it shows the lock dialogue.
 */
using UnityEngine;

public class LevelSelection : MonoBehaviour {

	public GameObject LevelLockDiaogue;
	public GameObject Loading;
	public GameObject LevelsParent;
    public GameObject[] Levels;

    private int UnlockedLevels;
    private int SelectedLevel;

    float animationSpeed = .1f;


    void Start () {

        Ads.instance.ShowUnityAd();

        // GetInt returns 0 for a missing key, so a first run stores 1 and level 1 is playable.
        if (PlayerPrefs.GetInt("UnlockedLevels") == 0) {
            PlayerPrefs.SetInt("UnlockedLevels", 1);
        }       

        UnlockedLevels = PlayerPrefs.GetInt("UnlockedLevels");

        Levels = new GameObject[LevelsParent.transform.childCount];

        populateArray(Levels,LevelsParent);

        LevelButtonClicked(Levels[0]);

        UnlockLevels(Levels, UnlockedLevels);
        

    }

    void Update () {
		
	}

    public void LevelButtonClicked (GameObject mObj){

        // Every button is reset to unit scale first, so only the clicked one stays enlarged.
        setArrayDefault(Levels);

        LeanTween.scale(mObj, new Vector3(1.1f, 1.1f, 1f), animationSpeed);

        SelectedLevel = mObj.transform.GetComponent<Level>().LevelNo;

        // The check compares LevelNo with UnlockedLevels. For example, with 3 unlocked, LevelNo 4
        // opens the lock dialogue.
        if (SelectedLevel <= UnlockedLevels){

        }
        else{
            LevelLockDiaogue.transform.GetComponent<Dialogue>().ShowDialogue();
        }
    }

    public void BackButtonFunction(){
        Application.LoadLevel("Vehicle Selection");
    }

    public void NextButtonFunction(){

        if (SelectedLevel <= UnlockedLevels)
        {
            PlayerPrefs.SetInt("Level", SelectedLevel);
            Loading.SetActive(true);
            Application.LoadLevel("Game Play");
        }
        else{
            LevelLockDiaogue.transform.GetComponent<Dialogue>().ShowDialogue();
        }
    }

    public void UnlockLevels (GameObject[] mArray, int MaxLevelNo){

        // Expects MaxLevelNo to be at most the array length. It unlocks by position in the array,
        // not by LevelNo.
        for (int i = 0; i < MaxLevelNo; i++) {
            mArray[i].transform.GetComponent<Level>().UnlockLevel();
        }

    }

    public void setArrayDefault (GameObject[] mArray)
    {
        for (int i = 0; i < mArray.Length; i++)
        {
            mArray[i].transform.localScale = new Vector2(1,1);

        }
    }

    public void populateArray (GameObject[] mArray , GameObject mParent){
        for (int i = 0; i < mParent.transform.childCount; i++) {
            mArray[i] = mParent.transform.GetChild(i).gameObject;
        }
    }

    public void setArrayFalse(GameObject[] mArray)
    {
        for (int i = 0; i < mArray.Length; i++)
        {
            mArray[i].transform.GetChild (0).transform.gameObject.SetActive(false);
        }
    }
}
