/*
 * Persists vehicle info as JSON in vehiclesInfo.dat under the persistent data path. The vehicles
 * are the children of VehiclesParent, each with a VehicleData. On save their info is gathered into
 * the static vehiclesInfo array, and on load it is handed back by index. Start loads. When the
 * file is absent, unreadable or lacks a vehicles array, the current in-scene values are saved
 * instead, which creates the file.
 */
using UnityEngine;
using System.IO;

public class SaveLoadVehiclesData : MonoBehaviour {

	public static SaveLoadVehiclesData instance;

	public GameObject VehiclesParent;

	public static VehicleInfo[] vehiclesInfo;

	private void Awake () {
	}

	public void GetValuesFromScripts(){
		vehiclesInfo = new VehicleInfo[VehiclesParent.transform.childCount];


		for (int i = 0; i < VehiclesParent.transform.childCount; i++) {
			vehiclesInfo [i] = VehiclesParent.transform.GetChild (i).transform.GetComponent<VehicleData>().info;
		}
	}

	public void SetValuesToScripts (){
		// Assumes the loaded array has at least as many entries as there are children, matched by
		// position.
		for (int i = 0; i < VehiclesParent.transform.childCount; i++) {
			VehiclesParent.transform.GetChild (i).transform.GetComponent<VehicleData>().setVehicleInfo(vehiclesInfo [i]);
		}
	}

	void Start () {
	    Load ();
    }

	public void Save(){
        GetValuesFromScripts ();
		VehiclesInfoList data = new VehiclesInfoList ();
		data.vehicles = vehiclesInfo;
		File.WriteAllText (Application.persistentDataPath+"/vehiclesInfo.dat", JsonUtility.ToJson (data));

		Debug.Log ("Data Saved");
	}

	public void Load(){
		VehiclesInfoList data = null;
		if (File.Exists (Application.persistentDataPath + "/vehiclesInfo.dat")) {
			try {
				data = JsonUtility.FromJson<VehiclesInfoList> (File.ReadAllText (Application.persistentDataPath + "/vehiclesInfo.dat"));
			}
			catch (System.ArgumentException) {
				data = null;
			}
		}
		if (data != null && data.vehicles != null) {
			vehiclesInfo = data.vehicles;
			SetValuesToScripts ();
			Debug.Log ("Data Load");
		}
		else{
			Debug.Log("File Not Found");
            Save();
        }
	}
}

[System.Serializable]
public class VehiclesInfoList{
	public VehicleInfo[] vehicles;
}

[System.Serializable]
public class VehicleInfo{
	public string VehicleName;
	public string Layout;
	public string Drive;
	public string Engine;
	public string Power;
	public string Torque;
	public string Gear;
	public string Weight;
	public string Turbo;
	public float TopSpeed;
	public float Breaks;
	public float Handling;
	public float Grip;
	public float Suspention;
    public int Price;
	public bool VehicleLocked;
    public int UpgradeNo;
    public int UpgradePrice;
}
