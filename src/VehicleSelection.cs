/*
 * Runs the vehicle selection panel, where only the vehicle at index selectedVehicle in Vehicles is
 * active. Arrow buttons or keys move the index, switch the active vehicle, refetch its VehicleData
 * and refresh the UI, which shows details, the lock and a buy button. Buying spends earnings and
 * unlocks the vehicle. Next stores the choice and swaps to the level selection panel, but only for
 * an unlocked vehicle.
 */
using UnityEngine;

public class VehicleSelection : MonoBehaviour {

    public GameObject levelSelection;

    public VehicleData Vehicle;

    public GameObject[] Vehicles;

    public int selectedVehicle;

    public GameEconomy gameEconomy;
    public VehicleDetail vehicleDetail;
    public GameObject leftButton ,rightButton, Lock , BuyButton;

    void Start () {
        setLeftRightButtons(selectedVehicle, 0, Vehicles.Length - 1);
        setGameObjectActive (Vehicles,selectedVehicle);
        Vehicle = Vehicles[selectedVehicle].transform.GetComponent<VehicleData>();
        Ads.instance.ShowAdmobBannerAd();
        UpdateUI();
    }

    void Update () {
        // The bounds checks keep keyboard input within the array, because the arrow methods do not
        // check bounds themselves; the UI arrow buttons are hidden at the ends instead.
        if (Input.GetKeyDown (KeyCode.LeftArrow) && selectedVehicle > 0)
        {
            LeftArrowButtonFunction();
        }
        if (Input.GetKeyDown (KeyCode.RightArrow) && selectedVehicle < Vehicles.Length - 1)
        {
            RightArrowButtonFunction();
        }
    }

    public void RightArrowButtonFunction()
    {
        selectedVehicle++;

        setGameObjectActive(Vehicles, selectedVehicle);

        Vehicle = Vehicles[selectedVehicle].transform.GetComponent<VehicleData>();
        UpdateUI();
    }

    public void LeftArrowButtonFunction()
    {
        selectedVehicle--;

        setGameObjectActive(Vehicles, selectedVehicle);

        Vehicle = Vehicles[selectedVehicle].transform.GetComponent<VehicleData>();
        UpdateUI();
    }

    public void BuyVehicle(){
        // The comparison is strict, so a price equal to the current earnings cannot be bought.
        // UpdateUI uses the same test to decide whether to show the buy button.
        if (Vehicle.info.VehicleLocked && Vehicle.info.Price < gameEconomy.Earning){
            Debug.Log("Purchased");
            gameEconomy.SubtractEarning(Vehicle.info.Price);
            Vehicle.transform.GetComponent<VehicleData>().UnlockVehicle();
            Lock.SetActive(false);
            BuyButton.SetActive(false);
        }
        else{            
        }
    }

    public void Next(){
        if (Vehicle.info.VehicleLocked){}
        else{
            // The choice is stored one-based, so index 0 is saved as vehicle 1.
            PlayerPrefs.SetInt ("Vehicle", selectedVehicle + 1);
            gameObject.SetActive(false);
            levelSelection.SetActive(true);
        }
    }

    public void UpdateUI()
    {
        setLeftRightButtons(selectedVehicle, 0, Vehicles.Length - 1);
        vehicleDetail.SetVehicleDetail(Vehicle);
        if (Vehicle.info.VehicleLocked)
        {
            Lock.SetActive(true);
            if(Vehicle.info.Price < gameEconomy.Earning){
                BuyButton.SetActive(true);
            }
            else{
                BuyButton.SetActive(false);
            }
        }
        else{
            Lock.SetActive(false);
            BuyButton.SetActive(false);
        }
    }
    
    void setAllGameObjectFalse (GameObject[] mlist) {
        for (int i = 0; i < mlist.Length; i++) {
            mlist[i].gameObject.SetActive(false);
        }
    }

    void setGameObjectActive (GameObject[] mlist , int n) {
        setAllGameObjectFalse (mlist);
        mlist[n].gameObject.SetActive(true);
    }

    /// <summary>
    /// With a single vehicle, min equals max, so both end branches run and the last one wins: the
    /// left button is shown and the right is hidden.
    /// </summary>
    void setLeftRightButtons(int number, int min, int max)
    {
        if (number != min && number != max)
        {
            rightButton.SetActive(true);
            leftButton.SetActive(true);
        }
        if (number == min)
        {
            leftButton.SetActive(false);
            rightButton.SetActive(true);
        }
        if (number == max)
        {
            rightButton.SetActive(false);
            leftButton.SetActive(true);
        }
    }
}
