/*
 * Fills a vehicle detail panel from a VehicleData. The name and text specs go into their labels,
 * the price into its label, and the five stat values into bars.
 */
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

    /// <summary>
    /// This one shared value is passed as the second argument to every Bar.SetValue call.
    /// </summary>
    float BarSpeed = 1.5f;

    public void SetVehicleDetail (VehicleData vehicleData){

        VehicleName.text = vehicleData.info.VehicleName;
        VehicleNameText.text = vehicleData.info.VehicleName;

        Layout.text = vehicleData.info.Layout;
        Drive.text = vehicleData.info.Drive;
        Engine.text = vehicleData.info.Engine;
        Power.text = vehicleData.info.Power;
        Torque.text = vehicleData.info.Torque;
        Gear.text = vehicleData.info.Gear;
        Weight.text = vehicleData.info.Weight;
        Turbo.text = vehicleData.info.Turbo;

        // Price is an int, so concatenating it with an empty string turns it into its decimal
        // text.
        VehiclePriceText.text = "" + vehicleData.info.Price;

        // VehicleData's upgrades add to a stat only while the result stays within 100.
        TopSpeedBar.SetValue(vehicleData.info.TopSpeed, BarSpeed);
        BreakingBar.SetValue(vehicleData.info.Breaks, BarSpeed);
        HandlingBar.SetValue(vehicleData.info.Handling, BarSpeed);
        GripBar.SetValue(vehicleData.info.Grip, BarSpeed);
        SuspentionBar.SetValue(vehicleData.info.Suspention, BarSpeed);
    }
}
