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

	[Fact]
	public void VideoButtonsShowNoVideoAndRewardsWorkWhenCalled ()
	{
		var garage = Garage (2500);
		garage.btnEvents ("videoCash");
		Assert.True (garage.VideoNotAvailableScreen.activeSelf);
		garage.CloseVideoNotAvailableScreen ();
		garage.btnEvents ("videoVehicle");
		Assert.True (garage.VideoNotAvailableScreen.activeSelf);
		garage.CloseVideoNotAvailableScreen ();
		Assert.False (garage.VideoNotAvailableScreen.activeSelf);

		garage.GetCashReward ();
		Assert.Equal ("3000", garage.your_cash.text);
		garage.vehicleBtnAction (1);
		garage.GetVehicleReward ();
		Assert.Equal (1, PlayerPrefs.GetInt ("Vehicle1"));
		Assert.Equal (0, PlayerPrefs.GetInt ("PlayerCash"));
		garage.NotEnoughCashScreen.SetActive (true);
		garage.CloseNotEnoughCashScreen ();
		Assert.False (garage.NotEnoughCashScreen.activeSelf);
	}
}
