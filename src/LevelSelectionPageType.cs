/*
 * Runs a paged level selection. The level buttons are the children of each page in Pages,
 * flattened page by page into Levels. Start counts and collects them, makes sure at least one
 * level is unlocked in PlayerPrefs, unlocks the first UnlockedLevels buttons and shows an
 * interstitial ad. Clicking an unlocked button stores its LevelNo under "Level" and loads the
 * gameplay scene at once. Back swaps this panel for the vehicle selection panel.
 */
using UnityEngine;

public class LevelSelectionPageType : MonoBehaviour {

	public GameObject vehicleSelection;

	public GameObject LevelLockDiaogue;
	public GameObject Loading;
	public GameObject[] Pages;
    public GameObject[] Levels;

    private int totalLevels;
    private int UnlockedLevels;
    private int SelectedLevel;

    float animationSpeed = .1f;

    void Start () {
        // The count must come first, because Levels is sized from it before populateArrayWithPages
        // fills it.
        totalLevels = countLevels(Pages);

        Levels = new GameObject[totalLevels];

        populateArrayWithPages(Levels,Pages);

        if (PlayerPrefs.GetInt("UnlockedLevels") == 0) {
            PlayerPrefs.SetInt("UnlockedLevels", 1);
        }        

        UnlockedLevels = PlayerPrefs.GetInt("UnlockedLevels");

        UnlockLevelsFunction();
        Ads.instance.ShowAdmobInterstitialAd();
    }

    public void UnlockLevelsFunction () {
        UnlockLevels(Levels, UnlockedLevels);
    }

    public void Next(){
        Loading.SetActive(true);
        Application.LoadLevel("Game Play");
    }

    public void Back () {
        vehicleSelection.SetActive(true);
        gameObject.SetActive(false);
    }


    public void LevelButtonClicked (GameObject mObj){

        setArrayDefault(Levels);

        SelectedLevel = mObj.transform.GetComponent<Level>().LevelNo;

        // For example, with UnlockedLevels 2, LevelNo 1 or 2 starts the game and LevelNo 3 opens
        // the lock dialogue.
        if (SelectedLevel <= UnlockedLevels) {
            PlayerPrefs.SetInt("Level", SelectedLevel);
            Next();
        }
        else{
            LevelLockDiaogue.transform.GetComponent<Dialogue>().ShowDialogue();
        }
    }
   

    public void setArrayDefault (GameObject[] mArray)
    {
        for (int i = 0; i < mArray.Length; i++)
        {
            mArray[i].transform.localScale = new Vector2(1,1);
        }
    }

    public void UnlockLevels (GameObject[] mArray, int MaxLevelNo){

        for (int i = 0; i < MaxLevelNo; i++) {
            mArray[i].transform.GetComponent<Level>().UnlockLevel();
        }

    }

    public int countLevels (GameObject[] mPages){
        int totalCount = 0;
        for (int i = 0; i < mPages.Length; i++) {
            totalCount = totalCount + mPages[i].transform.childCount;
        }

        return totalCount;
    }

    public void populateArrayWithPages(GameObject[] mArray, GameObject[] mPages){
        // levelIndex keeps running across pages. With pages of 5 and 4 children, the second page's
        // first button lands at index 5.
        int levelIndex = 0;
        for (int i = 0; i < mPages.Length; i++) {
            for (int j = 0; j < mPages[i].transform.childCount; j++) {
                mArray[levelIndex] = mPages[i].transform.GetChild(j).gameObject;
                levelIndex++;
            }
        }
    }
}
