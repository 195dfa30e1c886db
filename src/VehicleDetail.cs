using UnityEngine;
using TMPro;

public class VehicleDetail : MonoBehaviour {

    public TextMeshProUGUI VehicleName;
    public TextMeshProUGUI Layout;
    public TextMeshProUGUI Drive;
    public TextMeshProUGUI Engine;
    public TextMeshProUGUI Power;
    public TextMeshProUGUI Torque;
    public TextMeshProUGUI Gear;
    public TextMeshProUGUI Weight;
    public TextMeshProUGUI Turbo;

	public Bar TopSpeedBar ;
	public Bar BreakingBar ;
	public Bar HandlingBar ;
	public Bar GripBar ;
	public Bar SuspentionBar ;

    public TextMeshProUGUI VehicleNameText;
    public TextMeshProUGUI VehiclePriceText;

    float BarSpeed = 1.5f;

    public void SetVehicleDetail (VehicleData vehicleData){

        Layout.text = vehicleData.info.Layout;
        Drive.text = vehicleData.info.Drive;
        Engine.text = vehicleData.info.Engine;
        Power.text = vehicleData.info.Power;
        Torque.text = vehicleData.info.Torque;
        Gear.text = vehicleData.info.Gear;
        Weight.text = vehicleData.info.Weight;
        Turbo.text = vehicleData.info.Turbo;

        VehiclePriceText.text = "" + vehicleData.info.Price;
    }
}
