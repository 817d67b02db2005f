/*
 * Drives the gameplay scene through level start, task changes, level completion, the timer and its
 * time offer, pause, scene changes and HUD controls, then checks the state each path leaves in the
 * singletons, PlayerPrefs, the screens and Time.timeScale. The static helpers resolve the current
 * singletons on every call rather than caching them, so after a scene load they point at the newly
 * created instances. Within a test, PlayerPrefs carry over between Play calls, so later blocks see
 * what earlier ones saved. CompleteLevel depends on a level having three working task steps.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameplayTests : GameTest
{
	/// <summary>
	/// Each property is evaluated on every access, so it follows the instance that replaces the old
	/// one after a scene load; RestartMenuAndNextLevelLoadTheirScenes relies on this to compare the
	/// old and new controllers.
	/// </summary>
	static LevelsUIManager UI => LevelsUIManager.instance;
	static LevelsController Levels => GameController.instance.m_levelController;
	static AudioSource Effects => SoundManager.instance.EffectsSource;
	/// <summary>
	/// Reads activeSelf of the screen's own object, so a screen counts as shown even if a parent is
	/// inactive.
	/// </summary>
	static bool Shows (ScreenName screen) => UI.getScreenObject (screen).activeSelf;
	static GameObject TaskObject (int task) => Levels.m_level.m_TaskObjects [task];

	/// <summary>
	/// Three ChangeTask calls finish a level. In level 1 the second call jumps from task 1 to task
	/// 3 over a none slot, so the tasks run 0, 1, 3, and the third call ends the level.
	/// </summary>
	static void CompleteLevel ()
	{
		for (int i = 0; i < 3; i++)
			Levels.ChangeTask ();
	}

	[Fact]
	public void LevelStartTurnsOnItsEnvironmentLevelAndFirstTask ()
	{
		Play (2);
		var game = GameController.instance;
		// Level 2 uses the second environment and skybox, so only index 1 is active; level 3 below
		// switches to index 2 and mutes the traffic ambiance.
		Assert.Equal (new[] { false, true, false }, System.Array.ConvertAll (game.GameEnvironments, e => e.activeSelf));
		Assert.Same (game.GameSkyboxes [1], RenderSettings.skybox);
		Assert.False (SoundManager.instance.TrafficAmbiance.mute);
		// The level controller holds one child per level, and only the child at index level - 1 is
		// active.
		Assert.True (Levels.transform.GetChild (1).gameObject.activeSelf);
		Assert.False (Levels.transform.GetChild (0).gameObject.activeSelf);
		// Task.none slots sit between the working tasks; ChangeTask skips them, as the next test
		// checks.
		Assert.Equal (new[] { Task.DrivingTask, Task.PickingTask, Task.none, Task.DroppingTask, Task.none }, Levels.m_level.m_Tasks);
		Assert.True (TaskObject (0).activeSelf);
		Assert.False (TaskObject (1).activeSelf);
		Assert.Equal (1, game.m_VehicleCameraController.currentView);

		Play (3);
		Assert.True (GameController.instance.GameEnvironments [2].activeSelf);
		Assert.True (SoundManager.instance.TrafficAmbiance.mute);
	}

	[Fact]
	public void ChangeTaskStepsOverThePassenger ()
	{
		Play (1);
		// The first call plays the Achievement effect and hands over from the driving task object
		// to the picking one.
		Levels.ChangeTask ();
		Assert.False (TaskObject (0).activeSelf);
		Assert.True (TaskObject (1).activeSelf);
		Assert.Equal ("Achievement", Effects.clip.name);
		// Task 2 stays inactive because its slot is skipped, which leaves currentTaskNo at 3.
		Levels.ChangeTask ();
		Assert.False (TaskObject (1).activeSelf);
		Assert.False (TaskObject (2).activeSelf);
		Assert.True (TaskObject (3).activeSelf);
		Assert.Equal (3, Levels.m_level.currentTaskNo);
	}

	[Fact]
	public void LevelCompleteUnlocksRewardsAndSavesStars ()
	{
		Play (1);
		// The 30 seconds run here show on the level-complete screen as 0 : 30 and earn all three
		// stars; the 80 seconds run in level 3 below earn only two.
		Frames (1, 30);
		CompleteLevel ();
		// Finishing level 1 unlocks level 2 and saves its three stars under Stars1.
		Assert.Equal (2, PlayerPrefs.GetInt ("LevelsUnlocked"));
		Assert.True (Shows (ScreenName.LevelCompleteScreen));
		Assert.False (Shows (ScreenName.RateUsScreen));
		Assert.Equal (3, PlayerPrefs.GetInt ("Stars1"));
		Assert.True (GameController.instance.GetComponentInChildren<StarController> ().Stars [2].activeSelf);
		Assert.Equal (5000, PlayerPrefs.GetInt ("PlayerCash"));
		Assert.Equal ("LevelComplete", Effects.clip.name);
		Assert.Equal ("0 : 30", UI.getScreenObject (ScreenName.LevelCompleteScreen).GetComponentInChildren<Text> ().text);
		// The timer must stop on completion: five more seconds leave its text unchanged.
		string timeLeft = UI._timerScript.TimeLeftText.text;
		Frames (1, 5);
		Assert.Equal (timeLeft, UI._timerScript.TimeLeftText.text);

		Play (3);
		Frames (1, 80);
		CompleteLevel ();
		// Completing level 3 also raises the rate-us prompt, which level 1 did not.
		Assert.True (Shows (ScreenName.RateUsScreen));
		var stars = GameController.instance.GetComponentInChildren<StarController> ().Stars;
		Assert.True (stars [1].activeSelf);
		Assert.False (stars [2].activeSelf);
		Assert.Equal (2, PlayerPrefs.GetInt ("Stars3"));

		// Level 12 is the last: it shows LastLevelCompleteScreen instead of the usual screen and
		// leaves LevelsUnlocked at 12 rather than 13.
		PlayerPrefs.SetInt ("LevelsUnlocked", 12);
		Play (12);
		CompleteLevel ();
		Assert.True (Shows (ScreenName.LastLevelCompleteScreen));
		Assert.False (Shows (ScreenName.LevelCompleteScreen));
		Assert.Equal (12, PlayerPrefs.GetInt ("LevelsUnlocked"));
	}

	[Fact]
	public void TimesUpOffersMoreTime ()
	{
		Play (1);
		// After 60 seconds of level 1 the timer reads 1 : 00, so this level starts with two
		// minutes.
		Frames (1, 60);
		Assert.Equal ("1 : 00", UI._timerScript.TimeLeftText.text);
		Frames (1, 60);
		Assert.True (UI._timerScript.TimesUp);
		// The offer screen appears half a second after TimesUp is set, which is why timeScale is
		// still 1 until Frames (1, 0.5f).
		Assert.Equal (1, Time.timeScale);
		Frames (1, 0.5f);
		Assert.Equal (0, Time.timeScale);
		Assert.True (Shows (ScreenName.TimeRewardedVideoScreen));

		// GetReward resumes play. Half a second later the timer reads 1 : 14, and the 75 seconds
		// run next use it up again.
		UI.GetReward ();
		Assert.Equal (1, Time.timeScale);
		Frames (1, 0.5f);
		Assert.Equal ("1 : 14", UI._timerScript.TimeLeftText.text);

		Frames (2, 75);
		Assert.True (Shows (ScreenName.TimeRewardedVideoScreen));
		// Here WatchVideo brings up the times-up screen and plays the fail sound rather than
		// granting more time.
		UI.WatchVideo ();
		Assert.True (Shows (ScreenName.TimesUpScreen));
		Assert.Equal ("LevelFail", Effects.clip.name);
		// Dismissing the offer restores timeScale but leaves the times-up screen up.
		UI.DismissRewardedVideoScreen ();
		Assert.Equal (1, Time.timeScale);
		Assert.True (Shows (ScreenName.TimesUpScreen));
		Assert.False (Shows (ScreenName.TimeRewardedVideoScreen));
	}

	[Fact]
	public void PauseAndResume ()
	{
		Play (1);
		// Pause silences audio through AudioListener.volume as well as freezing time; Resume
		// restores both to 1.
		UI.Pause ();
		Assert.Equal (0, AudioListener.volume);
		Assert.Equal (0, Time.timeScale);
		Assert.True (Shows (ScreenName.PauseScreen));
		UI.Resume ();
		Assert.Equal (1, AudioListener.volume);
		Assert.Equal (1, Time.timeScale);
		Assert.False (Shows (ScreenName.PauseScreen));
	}

	[Fact]
	public void RestartMenuAndNextLevelLoadTheirScenes ()
	{
		Play (1);
		// Keeps the current controller so the test can show that the reload creates a new one.
		var levels = Levels;
		UI.Pause ();
		// Restart resets timeScale, which Pause had set to 0, before gameplay scene 4 reloads.
		UI.Restart ();
		Assert.Equal (1, Time.timeScale);
		Frames (2);
		Assert.Equal (4, Scene);
		Assert.NotSame (levels, Levels);

		// Going to the next level passes through loading scene 3 before gameplay scene 4 opens on
		// level 2.
		UI.GotoNextLevel ();
		Frames (1);
		Assert.Equal (3, Scene);
		Frames (2);
		Assert.Equal (4, Scene);
		Assert.Equal (2, Levels.currentLevel);
		Assert.True (Levels.transform.GetChild (1).gameObject.activeSelf);

		UI.Pause ();
		// Going to the main menu also undoes the pause and loads scene 0.
		UI.GotoMainMenu ();
		Assert.Equal (1, Time.timeScale);
		Frames (1);
		Assert.Equal (0, Scene);
	}

	[Fact]
	public void RateUsPromptShowsOverTheScreens ()
	{
		Play (1);
		// LockScreens puts the pause screen up first, so the test can check that the rate-us
		// prompt shows on top of it without hiding it.
		UI.LockScreens (ScreenName.PauseScreen, true);
		UI.RateUsScreen ();
		Assert.Equal (0, Time.timeScale);
		Assert.True (Shows (ScreenName.RateUsScreen));
		Assert.True (Shows (ScreenName.PauseScreen));
		// Liking the game stores RateUs = 1 and closes only the prompt.
		UI.RateUsLikeIt ();
		Assert.False (Shows (ScreenName.RateUsScreen));
		Assert.Equal (1, PlayerPrefs.GetInt ("RateUs"));
		UI.RateUsScreen ();
		UI.RateUsDismiss ();
		Assert.False (Shows (ScreenName.RateUsScreen));
	}

	[Fact]
	public void HealthOfferAfterASecond ()
	{
		Play (1);
		// The health offer is delayed: it is not shown after half a second but is shown after a
		// full one, and it stops time. It uses the BulletRewardedVideoScreen object.
		UI.ShowHealthRewardedVideoScreen ();
		Frames (1, 0.5f);
		Assert.False (Shows (ScreenName.BulletRewardedVideoScreen));
		Frames (1, 0.5f);
		Assert.True (Shows (ScreenName.BulletRewardedVideoScreen));
		Assert.Equal (0, Time.timeScale);
		// As with the time offer, watching here leads to the game-over screen and the fail sound;
		// GetHealthReward then resumes time.
		UI.WatchHealthVideo ();
		Assert.True (Shows (ScreenName.GameOverScreen));
		Assert.Equal ("LevelFail", Effects.clip.name);
		UI.GetHealthReward ();
		Assert.Equal (1, Time.timeScale);

		UI.ShowHealthRewardedVideoScreen ();
		Frames (1, 1);
		// Dismissing instead leaves game-over showing and time still stopped, unlike
		// DismissRewardedVideoScreen for the time offer.
		UI.DismissHealthRewardedVideoScreen ();
		Assert.True (Shows (ScreenName.GameOverScreen));
		Assert.False (Shows (ScreenName.BulletRewardedVideoScreen));
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void DoorsOpenAndCloseAndSwapTheButtons ()
	{
		Play (1);
		// The animator comes from the player's TrainInputController, so the door buttons and the
		// OpenDoors bool must change together.
		var doors = GameController.instance.m_playerController.GetComponent<TrainInputController> ().DoorsAnimator;
		UI.OpenTrainDoor ();
		Assert.True (doors.GetBool ("OpenDoors"));
		Assert.False (UI.OpenDoorButton.activeSelf);
		Assert.True (UI.CloseDoorButton.activeSelf);
		UI.CloseTrainDoor ();
		Assert.False (doors.GetBool ("OpenDoors"));
		Assert.True (UI.OpenDoorButton.activeSelf);
		Assert.False (UI.CloseDoorButton.activeSelf);
	}

	[Fact]
	public void ChangeCameraMovesToTheNextView ()
	{
		Play (1);
		var camera = GameController.instance.m_VehicleCameraController;
		// The view index starts at 1, as the first test shows, so two presses go from 1 to 2 and
		// then wrap to 0.
		UI.ChangeCamera ();
		Assert.Equal (camera.views [2].position, camera.transform.position);
		UI.ChangeCamera ();
		Assert.Equal (camera.views [0].position, camera.transform.position);
	}

	[Fact]
	public void TurnAheadShowsItsArrow ()
	{
		Play (1);
		// true picks the left arrow and false the right; the panel stays visible until
		// HideTurnAheadUI.
		UI.ShowTurnAheadUI (true);
		Assert.True (UI.TurnAheadUI.activeSelf);
		Assert.True (UI.LeftTurnImage.activeSelf);
		Assert.False (UI.RightTurnImage.activeSelf);
		UI.ShowTurnAheadUI (false);
		Assert.False (UI.LeftTurnImage.activeSelf);
		Assert.True (UI.RightTurnImage.activeSelf);
		UI.HideTurnAheadUI ();
		Assert.False (UI.TurnAheadUI.activeSelf);
	}

	[Fact]
	public void SetGameOverTextWritesIt ()
	{
		Play (1);
		UI.SetGameOverText ("Crashed");
		Assert.Equal ("Crashed", UI.GameOverText.GetComponent<Text> ().text);
	}

	[Fact]
	public void NewestControllersWinAndKeptOnesSurviveLoads ()
	{
		Play (2);
		var game = GameController.instance;
		var ui = UI;
		// With ShouldDestroyOnLoad cleared, both controllers survive the load of the main menu.
		game.ShouldDestroyOnLoad = false;
		ui.ShouldDestroyOnLoad = false;
		ui.GotoMainMenu ();
		Frames (2);
		Assert.NotNull (GameController.instance);
		Assert.NotNull (LevelsUIManager.instance);
		// Opening gameplay again creates fresh controllers and destroys the kept ones, so Unity's
		// overloaded == reports the old ones as null while instance points at the new ones.
		Open (4);
		Assert.True (game == null);
		Assert.True (ui == null);
		Assert.NotNull (GameController.instance);
		Assert.NotNull (LevelsUIManager.instance);

		// Writing 0 does not stick: the environment stays at index 1 and envNumber reads back 2.
		GameController.instance.envNumber = 0;
		Assert.Same (GameController.instance.GameEnvironments [1], GameController.instance.currentEnvironment);
		Assert.Equal (2, GameController.instance.envNumber);
	}

	[Fact]
	public void WaterScrollsWithTime ()
	{
		Play (1);
		Frames (1, 2);
		var water = Get<WaterMovement> ();
		// The y offset equals Time.time times scrollSpeed, so the texture scrolls at a constant
		// rate.
		Assert.Equal (Time.time * water.scrollSpeed, water.rend.material.GetTextureOffset ("_MainTex").y);
	}
}
