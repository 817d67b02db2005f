/*
 * Checks the main menu controller: play opens the garage, the settings and exit panels open and
 * close, exit calls the Android activity's Exit, the options animator flips, the rate-us flag is
 * saved from the menu and from gameplay, and the open-world flag is set once ten levels are
 * unlocked.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests : GameTest
{
	[Fact]
	public void PlayGoesToTheGarage ()
	{
		Open (0);
		Get<MainMenuController> ().Play ();
		Frames (2);
		Assert.Equal (1, Scene);
		Assert.NotNull (Get<VehicleSelection> ());
	}

	[Fact]
	public void SettingsShowsAndHidesItsScreen ()
	{
		Open (0);
		var menu = Get<MainMenuController> ();
		Assert.False (menu.SettingScreen.activeSelf);
		Assert.False (menu.ExitScreen.activeSelf);
		// The argument tells whether the screen is open now: false opens it and true closes it.
		menu.Settings (false);
		Assert.True (menu.SettingScreen.activeSelf);
		menu.Settings (true);
		Assert.False (menu.SettingScreen.activeSelf);
	}

	[Fact]
	public void ExitCallsTheActivityAndDoExitQuits ()
	{
		Open (0);
		var menu = Get<MainMenuController> ();
		Assert.Contains ("com.unity3d.player.UnityPlayer.currentActivity.Exit", Logged (menu.Exit));
		bool quit = false;
		// DoExit is checked through Application.quitting, and the handler is removed right after
		// so it does not outlive the test.
		System.Action onQuit = () => quit = true;
		Application.quitting += onQuit;
		menu.DoExit ();
		Application.quitting -= onQuit;
		Assert.True (quit);
		menu.ExitScreen.SetActive (true);
		menu.DontExit ();
		Assert.False (menu.ExitScreen.activeSelf);
	}

	[Fact]
	public void ShowOptionsPanelFlipsShouldOpen ()
	{
		Open (0);
		var menu = Get<MainMenuController> ();
		var animator = menu.OptionsPanel.GetComponent<Animator> ();
		// The first call clears ShouldOpen and the second sets it, so the bool flips on each call.
		menu.ShowOptionsPanel ();
		Assert.False (animator.GetBool ("ShouldOpen"));
		menu.ShowOptionsPanel ();
		Assert.True (animator.GetBool ("ShouldOpen"));
	}

	[Fact]
	public void RateUsIsSavedFromTheMenuAndFromGameplay ()
	{
		Open (0);
		Get<MainMenuController> ().RateUs ();
		Assert.Equal (1, PlayerPrefs.GetInt ("RateUs"));
		Play (1);
		// PlayerPrefs are wiped so the 1 read next can only come from the gameplay RateUs.
		PlayerPrefs.DeleteAll ();
		LevelsUIManager.instance.RateUs ();
		Assert.Equal (1, PlayerPrefs.GetInt ("RateUs"));
	}

	[Fact]
	public void OpenWorldModeOnlyWithTenLevelsUnlocked ()
	{
		// With nine levels unlocked no hasOpenWorldMode key is written; with ten it is written as
		// 1.
		PlayerPrefs.SetInt ("LevelsUnlocked", 9);
		Open (0);
		Assert.False (PlayerPrefs.HasKey ("hasOpenWorldMode"));
		PlayerPrefs.SetInt ("LevelsUnlocked", 10);
		Open (0);
		Assert.Equal (1, PlayerPrefs.GetInt ("hasOpenWorldMode"));
	}
}
