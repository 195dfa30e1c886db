/*
 * Holds one vehicle's info, which SaveLoadVehiclesData on the parent object reads and replaces.
 * Unlocking and upgrading change info and then save through that parent component.
 */
using UnityEngine;

public class VehicleData : MonoBehaviour {

	public VehicleInfo info;

	void Awake () {
	}

	void Start () {		
	}

    public void UnlockVehicle()
    {
        info.VehicleLocked = false;
        transform.parent.transform.GetComponent<SaveLoadVehiclesData>().Save();
    }

    public void SetUpgradeValues()
    {
        info.UpgradeNo++;

        // Each stat rises only if the result stays within 100, while UpgradeNo still increments.
        // For example, Handling 90 stays 90 instead of rising to 110.
        if (info.Handling + 20 <= 100)
        {
            info.Handling = info.Handling + 20;
        }
        if (info.TopSpeed + 15 <= 100)
        {
            info.TopSpeed = info.TopSpeed + 15;
        }
        if (info.Breaks + 10 <= 100)
        {
            info.Breaks = info.Breaks + 10;
        }
        if (info.Grip + 20 <= 100)
        {
            info.Grip = info.Grip + 20;
        }
        if (info.Suspention + 15 <= 100)
        {
            info.Suspention = info.Suspention + 15;
        }

        transform.parent.transform.GetComponent<SaveLoadVehiclesData>().Save();
    }

	public void setVehicleInfo (VehicleInfo value){
		info = value;
	}

	public VehicleInfo getVehicleInfo (){
		return info;
	}
}
