/*
 * Upgrades a vehicle in two steps. UpgradeVehicle acts only when UpgradeNo is at most 3: it asks
 * to unlock a locked vehicle, or checks the stored "Gold" against UpgradePrice, remembers the
 * vehicle and opens a confirmation. The confirmed step applies the upgrade, subtracts the gold
 * through GameEconomy and refreshes VehicleSelection.
 */
using UnityEngine;

public class VehicleUpgrade : MonoBehaviour {

    public GameObject InsufficentGoldDialogue;
    public GameObject UpgradekVehicleConfirmationDialogue;
    public GameObject UnlockVehicleDialogue;
    VehicleData vData;

    public void UpgradeVehicle (VehicleData vehicleData){
        // UpgradeNo values 0 to 3 pass, so a vehicle starting at 0 can be upgraded four times.
        if (vehicleData.info.UpgradeNo <= 3){
            if (vehicleData.info.VehicleLocked){
                UnlockVehicleDialogue.transform.GetComponent<Dialogue>().ShowDialogue();
            }
            else{
                if (vehicleData.info.UpgradePrice <= PlayerPrefs.GetInt("Gold")){
                    UpgradekVehicleConfirmationDialogue.transform.GetComponent<Dialogue>().ShowDialogue();
                    vData = vehicleData;
                }
                else{
                    InsufficentGoldDialogue.transform.GetComponent<Dialogue>().ShowDialogue();
                }
            }
        }
    }

    public void UpgradeVehicleConfirmed () {
        vData.SetUpgradeValues();
        gameObject.transform.GetComponent<GameEconomy>().SubtractGold(vData.info.UpgradePrice);
        gameObject.transform.GetComponent<VehicleSelection>().UpdateUI();
    }
}
