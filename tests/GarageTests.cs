/*
 * Checks the vehicle garage scene: how it reads and writes the PlayerPrefs cash and vehicle flags,
 * which panels it shows for buying and for video offers, how the camera and slider move toward a
 * selection, and how play and back leave the scene. Garage seeds PlayerCash before opening the
 * main menu and then the garage, so the scene starts from that cash. The tests then call the
 * button handlers directly and read back the UI and PlayerPrefs they change.
 */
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

	/// <summary>
	/// Child 1 of each vehicle image is its lock icon, and child 1 of the slider is the buy button.
	/// </summary>
	static bool Locked (VehicleSelection garage, int vehicle) => garage.vehicles_images [vehicle].transform.GetChild (1).gameObject.activeSelf;
	static bool ShowsBuy (VehicleSelection garage) => garage.slider.transform.GetChild (1).gameObject.activeSelf;

	[Fact]
	public void StartShowsTheSavedVehicle ()
	{
		// Vehicle0 is written as owned on start even though only Vehicle1 is set here, and vehicle
		// 2 stays locked.
		PlayerPrefs.SetInt ("currentVehicle", 1);
		PlayerPrefs.SetInt ("Vehicle1", 1);
		var garage = Garage (1234);
		Assert.Equal (1, PlayerPrefs.GetInt ("Vehicle0"));
		Assert.Equal ("1234", garage.your_cash.text);
		Assert.False (Locked (garage, 0));
		Assert.False (Locked (garage, 1));
		Assert.True (Locked (garage, 2));
		// An owned vehicle shows a price of 0.
		Assert.Equal ("0", garage.vehicle_cash.text);
		Assert.Equal (0.6f, garage.acceleration.fillAmount);
		Assert.False (ShowsBuy (garage));
		Assert.False (garage.VideoNotAvailableScreen.activeSelf);
		Assert.False (garage.NotEnoughCashScreen.activeSelf);
	}

	[Fact]
	public void SelectingAVehicleShowsItAndMovesTowardIt ()
	{
		var garage = Garage (0);
		// Selecting vehicle 2 shows its 8000 price and its stats and, because it is not owned, the
		// buy button.
		garage.vehicleBtnAction (2);
		Assert.Equal ("8000", garage.vehicle_cash.text);
		Assert.Equal (1f, garage.power.fillAmount);
		Assert.Equal (0.7f, garage.suspension.fillAmount);
		Assert.True (ShowsBuy (garage));
		var target = garage.vehicles3d [2].transform.position;
		float distance = (target - garage.main_camera.transform.position).magnitude;
		// After Frames (1) the camera is one unit closer to the chosen vehicle, checked to three
		// decimals.
		Frames (1);
		Assert.Equal (distance - 1, (target - garage.main_camera.transform.position).magnitude, 3);
		float x = garage.slider.transform.localPosition.x;
		Frames (1);
		// The slider moves right by at least one unit but stays at or below 600.
		Assert.InRange (garage.slider.transform.localPosition.x, x + 1, 600);
	}

	[Fact]
	public void BuyingGoesInOrderWithCash ()
	{
		var garage = Garage (0);
		garage.vehicleBtnAction (1);
		// Vehicles must be bought in order: with no cash, vehicle 1 shows NotEnoughCash, while
		// vehicle 2 first asks to unlock the previous vehicle.
		garage.btnEvents ("buy");
		Assert.True (garage.NotEnoughCashScreen.activeSelf);
		Assert.False (garage.unlock_previous_panel.activeSelf);
		garage.vehicleBtnAction (2);
		garage.btnEvents ("buy");
		Assert.True (garage.unlock_previous_panel.activeSelf);
		garage.btnEvents ("cross");
		Assert.False (garage.unlock_previous_panel.activeSelf);

		// With 12000 cash, vehicle 1 costs 3000 and leaves 9000, and vehicle 2 costs 8000 and
		// leaves 1000.
		PlayerPrefs.SetInt ("PlayerCash", 12000);
		garage.vehicleBtnAction (1);
		garage.btnEvents ("buy");
		Assert.Equal (1, PlayerPrefs.GetInt ("Vehicle1"));
		Assert.Equal ("9000", garage.your_cash.text);
		Assert.False (Locked (garage, 1));
		Assert.False (PlayerPrefs.HasKey ("UnlockVehicles"));
		garage.vehicleBtnAction (2);
		garage.btnEvents ("buy");
		Assert.Equal (1000, PlayerPrefs.GetInt ("PlayerCash"));
		// Owning every vehicle sets UnlockVehicles and hides the unlock-all button one frame
		// later.
		Assert.Equal (1, PlayerPrefs.GetInt ("UnlockVehicles"));
		Assert.True (garage.UnlockAllVehiclesButton.activeSelf);
		Frames (1);
		Assert.False (garage.UnlockAllVehiclesButton.activeSelf);
	}

	[Fact]
	public void VideoButtonsShowNoVideoAndRewardsWorkWhenCalled ()
	{
		var garage = Garage (2500);
		// The video buttons open the no-video panel, while the reward methods still work when
		// called directly.
		garage.btnEvents ("videoCash");
		Assert.True (garage.VideoNotAvailableScreen.activeSelf);
		garage.CloseVideoNotAvailableScreen ();
		garage.btnEvents ("videoVehicle");
		Assert.True (garage.VideoNotAvailableScreen.activeSelf);
		garage.CloseVideoNotAvailableScreen ();
		Assert.False (garage.VideoNotAvailableScreen.activeSelf);

		// The cash reward adds 500: 2500 becomes 3000.
		garage.GetCashReward ();
		Assert.Equal ("3000", garage.your_cash.text);
		garage.vehicleBtnAction (1);
		// The vehicle reward unlocks the selected vehicle, and PlayerCash reads 0 afterward.
		garage.GetVehicleReward ();
		Assert.Equal (1, PlayerPrefs.GetInt ("Vehicle1"));
		Assert.Equal (0, PlayerPrefs.GetInt ("PlayerCash"));
		garage.NotEnoughCashScreen.SetActive (true);
		garage.CloseNotEnoughCashScreen ();
		Assert.False (garage.NotEnoughCashScreen.activeSelf);
	}

	[Fact]
	public void PlayHandsOnTheVehicleAndBackGoesToTheMenu ()
	{
		var garage = Garage (0);
		var sceneController = SceneController.instance;
		garage.vehicleBtnAction (2);
		// Play saves the selection as currentVehicle and hands it to SceneController before scene
		// 2 loads.
		garage.btnEvents ("play");
		Frames (2);
		Assert.Equal (2, Scene);
		Assert.Equal (2, PlayerPrefs.GetInt ("currentVehicle"));
		Assert.Equal (2, SceneController.instance.vehicleNumber);

		Open (1);
		// Back returns to the main menu, where the original SceneController survives and no second
		// one is found.
		Get<VehicleSelection> ().btnEvents ("back");
		Frames (2);
		Assert.Equal (0, Scene);
		Assert.Same (sceneController, SceneController.instance);
		Assert.Same (sceneController, Get<SceneController> ());
	}
}
