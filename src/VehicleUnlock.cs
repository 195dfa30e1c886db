/*
 * Unlocks a vehicle in two steps. UnlockVehicle checks that the vehicle is locked and that the
 * stored "Cash" covers its price, then remembers the vehicle and opens a confirmation dialogue.
 * UnlockVehicleConfirmed unlocks it, subtracts the price through GameEconomy on this object and
 * refreshes VehicleSelection.
 */
using UnityEngine;

public class VehicleUnlock : MonoBehaviour
{
    public GameObject InsufficentCashDialogue;
    public GameObject UnlockVehicleConfirmationDialogue;
    VehicleData vData;

    public void UnlockVehicle(VehicleData vehicleData)
    {
        if (vehicleData.info.VehicleLocked)
        {
            if (vehicleData.info.Price <= PlayerPrefs.GetInt("Cash"))
            {
                UnlockVehicleConfirmationDialogue.transform.GetComponent<Dialogue>().ShowDialogue();
                vData = vehicleData;
            }
            else
            {
                InsufficentCashDialogue.transform.GetComponent<Dialogue>().ShowDialogue();
            }
        }
    }

    public void UnlockVehicleConfirmed () {
        vData.UnlockVehicle();
        gameObject.transform.GetComponent<GameEconomy>().SubtractEarning(vData.info.Price);
        gameObject.transform.GetComponent<VehicleSelection>().UpdateUI();
    }
}
