using UnityEngine;
using Xunit;

public class GarageTests : GameTest
{
	static VehicleSelection Garage (int cash)
	{
		PlayerPrefs.SetInt ("PlayerCash", cash);
		Open (0);
		Open (1);
		return Get<VehicleSelection> ();
	}

	static bool Locked (VehicleSelection garage, int vehicle) => garage.vehicles_images [vehicle].transform.GetChild (1).gameObject.activeSelf;
	static bool ShowsBuy (VehicleSelection garage) => garage.slider.transform.GetChild (1).gameObject.activeSelf;

	[Fact]
	public void PlayHandsOnTheVehicleAndBackGoesToTheMenu ()
	{
		var garage = Garage (0);
		var sceneController = SceneController.instance;
		garage.vehicleBtnAction (2);
		garage.btnEvents ("play");
		Frames (2);
		Assert.Equal (2, Scene);
		Assert.Equal (2, PlayerPrefs.GetInt ("currentVehicle"));
		Assert.Equal (2, SceneController.instance.vehicleNumber);

		Open (1);
		Get<VehicleSelection> ().btnEvents ("back");
		Frames (2);
		Assert.Equal (0, Scene);
		Assert.Same (sceneController, SceneController.instance);
		Assert.Same (sceneController, Get<SceneController> ());
	}
}
