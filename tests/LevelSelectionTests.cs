/*
 * Checks the level menu scene: which level buttons show as selected, locked or unlockable by video
 * based on LevelsUnlocked, how a selection sets SceneController.currentLevel, the video unlock
 * reward, scene navigation and the time text. LevelMenu opens the main menu before the level menu,
 * and Shows reads one child of a level's button under Content.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelSelectionTests : GameTest
{
	static LevelMenuController LevelMenu ()
	{
		Open (0);
		Open (2);
		return Get<LevelMenuController> ();
	}

	/// <summary>
	/// level is 1-based, so its button is child level - 1 of Content; child is one of the constants
	/// below.
	/// </summary>
	static bool Shows (LevelMenuController menu, int level, int child) => menu.Content.transform.GetChild (level - 1).GetChild (child).gameObject.activeSelf;
	const int Selected = 1, Lock = 2, RewardedVideo = 3;

	[Fact]
	public void StartUnlocksAndSelectsTheHighestLevel ()
	{
		var menu = LevelMenu ();
		// With nothing saved, start writes LevelsUnlocked = 1, selects level 1, offers level 2 by
		// video and locks level 3.
		Assert.Equal (1, PlayerPrefs.GetInt ("LevelsUnlocked"));
		Assert.True (Shows (menu, 1, Selected));
		Assert.False (Shows (menu, 2, Lock));
		Assert.True (Shows (menu, 2, RewardedVideo));
		Assert.True (Shows (menu, 3, Lock));

		PlayerPrefs.SetInt ("LevelsUnlocked", 3);
		menu = LevelMenu ();
		Assert.False (Shows (menu, 1, Selected));
		Assert.True (Shows (menu, 3, Selected));
		Assert.False (Shows (menu, 3, Lock));
		Assert.True (Shows (menu, 4, RewardedVideo));
		// With three levels unlocked, the highest is selected, the next is offered by video, and
		// Content scrolls to x = -900.
		Assert.Equal (-900, menu.Content.transform.localPosition.x);
		Assert.Equal (3, SceneController.instance.currentLevel);
	}

	[Fact]
	public void SelectLevelPicksTheLevelThatLoads ()
	{
		PlayerPrefs.SetInt ("LevelsUnlocked", 3);
		var menu = LevelMenu ();
		menu.SelectLevel (2);
		Assert.True (Shows (menu, 2, Selected));
		Assert.False (Shows (menu, 3, Selected));
		Assert.Equal (2, SceneController.instance.currentLevel);
		Assert.True (menu.SelectLevelButton.activeSelf);
		// Selecting a locked level hides the select button.
		menu.SelectLevel (5);
		Assert.False (menu.SelectLevelButton.activeSelf);
	}

	[Fact]
	public void WatchVideoShowsNoVideoAndRewardsUnlockUpToTwelve ()
	{
		var menu = LevelMenu ();
		menu.WatchVideo ();
		Assert.True (menu.VideoNotAvailableScreen.activeSelf);
		menu.CloseVideoNotAvailableScreen ();
		Assert.False (menu.VideoNotAvailableScreen.activeSelf);
		// The reward and the completion callback each unlock one level, taking 1 to 3 and
		// selecting the newest; at 12 the value stays 12.
		menu.GetReward ();
		menu.HeyzapAndroidOnRewardedVideoComplete ();
		Assert.Equal (3, PlayerPrefs.GetInt ("LevelsUnlocked"));
		Assert.True (Shows (menu, 3, Selected));

		PlayerPrefs.SetInt ("LevelsUnlocked", 12);
		menu = LevelMenu ();
		menu.GetReward ();
		Assert.Equal (12, PlayerPrefs.GetInt ("LevelsUnlocked"));
	}

	[Fact]
	public void NextGoesToLoadingAndPreviousToTheMenu ()
	{
		LevelMenu ().NextScene ();
		Frames (1);
		Assert.Equal (3, Scene);
		LevelMenu ().PreviousScene ();
		Frames (1);
		Assert.Equal (0, Scene);
	}

	[Fact]
	public void SetTimeWritesTwoDigitSeconds ()
	{
		var menu = LevelMenu ();
		var text = new GameObject ("Time").AddComponent<Text> ();
		// 125 seconds is 2 minutes and 5 seconds, and the seconds are padded to two digits: 2 :
		// 05.
		menu.SetTime (text, 125);
		Assert.Equal ("2 : 05", text.text);
	}

	[Fact]
	public void LoadingLoadsGameplay ()
	{
		Open (0);
		// Loading scene 3 shows first and then opens gameplay scene 4.
		SceneManager.LoadScene (3);
		Frames (1);
		Assert.Equal (3, Scene);
		Frames (2);
		Assert.Equal (4, Scene);
		Assert.NotNull (Get<LevelsController> ());
	}
}
