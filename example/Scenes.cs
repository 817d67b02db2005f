// The five scenes in build order, built in code in place of the scene files: plain blank objects
// (no art) with the fields set as the Inspector would.
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// Program hands this array to Engine.Scenes, so SceneManager.LoadScene(n) runs entry n and a
	/// method's place in the array is its build index. SceneController.NextScene adds 1 to the
	/// index, so this order is also the menu flow: level selection (2) goes on to loading (3).
	/// </summary>
	public static readonly Action[] BuildList = { MainMenu, Garage, LevelSelection, Loading, Gameplay };
	/// <summary>
	/// Levels are numbered 1 to 12. LevelsController's arrays and the level tiles are sized by this
	/// count, and Timer and StarController read levelTime at currentLevel - 1.
	/// </summary>
	public const int LevelCount = 12;

	/// <summary>
	/// A null parent makes the object a root. An object made inactive keeps its scripts unawoken
	/// after the load, and they get Awake and OnEnable only when it is set active later.
	/// </summary>
	static GameObject Obj (string name, GameObject parent = null, bool active = true)
	{
		var go = new GameObject (name);
		go.transform.SetParent (parent?.transform);
		go.SetActive (active);
		return go;
	}

	static Text Label (string name, GameObject parent)
	{
		return Obj (name, parent).AddComponent<Text> ();
	}

	static void MainMenu ()
	{
		// Only the main menu adds a SceneController, and it survives later loads. Timer in the
		// gameplay scene reads SceneController.instance, so that scene needs this one loaded
		// first, as GameTest.Play does.
		Obj ("SceneController").AddComponent<SceneController> ();
		var canvas = Obj ("MainMenuCanvas");
		// Fields are filled after AddComponent. This works because a scene's scripts get Awake
		// only after the whole build method returns.
		var menu = canvas.AddComponent<MainMenuController> ();
		menu.SettingScreen = Obj ("SettingScreen", canvas);
		menu.ExitScreen = Obj ("ExitScreen", canvas);
		menu.RemoveAdsButton = Obj ("RemoveAdsButton", canvas);
		menu.UnlockAllButton = Obj ("UnlockAllButton", canvas);
		menu.OptionsPanel = Obj ("OptionsPanel", canvas);
		menu.OptionsPanel.AddComponent<Animator> ();
	}

	static void Garage ()
	{
		// Only the garage has an EventSystem. Its OnEnable makes it EventSystem.current, and
		// loading another scene destroys it.
		Obj ("EventSystem").AddComponent<EventSystem> ();
		var canvas = Obj ("GarageCanvas");
		var garage = canvas.AddComponent<VehicleSelection> ();
		garage.your_cash = Label ("YourCash", canvas);
		garage.vehicle_cash = Label ("VehicleCash", canvas);
		// Entry i of set_vehicle_cash, slider_position, vehicle_specification, vehicles_images and
		// vehicles3d all describe vehicle i, and each array has three entries. For example,
		// vehicle 1 costs 3000 and its slider position is 300.
		garage.set_vehicle_cash = new[] { 0, 3000, 8000 };
		garage.slider_position = new[] { 0f, 300f, 600f };
		garage.vehicle_specification = new[] {
			new VehicleSpecification { acceleration = 0.4f, power = 0.5f, braking = 0.3f, suspension = 0.4f },
			new VehicleSpecification { acceleration = 0.6f, power = 0.7f, braking = 0.6f, suspension = 0.5f },
			new VehicleSpecification { acceleration = 0.9f, power = 1f, braking = 0.8f, suspension = 0.7f }
		};
		garage.acceleration = Obj ("Acceleration", canvas).AddComponent<Image> ();
		garage.power = Obj ("Power", canvas).AddComponent<Image> ();
		garage.braking = Obj ("Braking", canvas).AddComponent<Image> ();
		garage.suspension = Obj ("Suspension", canvas).AddComponent<Image> ();
		garage.slider = Obj ("Slider", canvas);
		// Price, BuyButton and Owned sit under the slider and are held by no field here.
		Label ("Price", garage.slider);
		Obj ("BuyButton", garage.slider);
		Obj ("Owned", garage.slider);
		garage.vehicles_images = new GameObject[3];
		garage.vehicles3d = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			garage.vehicles_images [i] = Obj ("VehicleCard" + i, canvas);
			Obj ("Highlight", garage.vehicles_images [i]);
			Obj ("Lock", garage.vehicles_images [i]);
			garage.vehicles3d [i] = Obj ("Vehicle" + i);
			// The 3D vehicles are roots placed at x = 0, 20 and 40.
			garage.vehicles3d [i].transform.position = new Vector3 (20 * i, 0, 0);
		}
		garage.main_camera = Obj ("MainCamera");
		garage.main_camera.transform.position = new Vector3 (0, 3, -10);
		// UnlockPreviousPanel starts inactive, while the screens below it start active.
		garage.unlock_previous_panel = Obj ("UnlockPreviousPanel", canvas, false);
		garage.VideoNotAvailableScreen = Obj ("VideoNotAvailableScreen", canvas);
		garage.NotEnoughCashScreen = Obj ("NotEnoughCashScreen", canvas);
		garage.UnlockAllVehiclesButton = Obj ("UnlockAllVehiclesButton", canvas);
	}

	static void LevelSelection ()
	{
		var canvas = Obj ("LevelSelectionCanvas");
		var menu = canvas.AddComponent<LevelMenuController> ();
		menu.Content = Obj ("Content", canvas);
		// The tiles are named Level1 to Level12, each with Button, Selected, Lock and
		// RewardedVideo children.
		for (int i = 1; i <= LevelCount; i++) {
			var tile = Obj ("Level" + i, menu.Content);
			foreach (var child in new[] { "Button", "Selected", "Lock", "RewardedVideo" })
				Obj (child, tile);
		}
		menu.SelectLevelButton = Obj ("SelectLevelButton", canvas);
		menu.VideoNotAvailableScreen = Obj ("VideoNotAvailableScreen", canvas);
	}

	static void Loading ()
	{
		Obj ("Loading").AddComponent<LoadingController> ();
	}

	static void Gameplay ()
	{
		var root = Obj ("GameController");
		var game = root.AddComponent<GameController> ();
		game.GameEnvironments = new GameObject[3];
		game.GameSkyboxes = new Material[3];
		for (int i = 0; i < 3; i++) {
			game.GameEnvironments [i] = Obj ("Environment" + (i + 1));
			game.GameSkyboxes [i] = new Material { name = "Skybox" + (i + 1) };
		}
		var train = Obj ("Train");
		game.m_playerController = train.AddComponent<PlayerController> ();
		// The Doors Animator is a child of the train. The door buttons that TrainInputController
		// switches are set on LevelsUIManager further down.
		train.AddComponent<TrainInputController> ().DoorsAnimator = Obj ("Doors", train).AddComponent<Animator> ();
		var camera = game.m_VehicleCameraController = Obj ("VehicleCamera").AddComponent<EVP.VehicleCameraController> ();
		camera.views = new Transform[3];
		for (int i = 0; i < 3; i++) {
			camera.views [i] = Obj ("CameraView" + i, train).transform;
			// The views sit under the train at local (0, 2, 0), (0, 4, -4) and (0, 6, -8), so
			// their positions follow the train.
			camera.views [i].localPosition = new Vector3 (0, 2 + 2 * i, -4 * i);
		}

		var levels = Obj ("LevelsController", root).AddComponent<LevelsController> ();
		levels.EnvNoForEachLevel = new int[LevelCount];
		levels.levelTime = new float[LevelCount];
		for (int i = 0; i < LevelCount; i++) {
			// Each level object starts inactive, holding its four task children.
			var level = Obj ("Level" + (i + 1), levels.gameObject, false);
			foreach (var task in new[] { "DrivingTask", "PickingTask", "Passenger", "DroppingTask" })
				Obj (task, level);
			// EnvNoForEachLevel cycles 1, 2, 3, 1, and so on. levelTime grows by 15 a level, from
			// 120 for level 1 to 285 for level 12.
			levels.EnvNoForEachLevel [i] = i % 3 + 1;
			levels.levelTime [i] = 120 + 15 * i;
		}
		var stars = Obj ("StarController", root).AddComponent<StarController> ();

		var ui = Obj ("LevelsUIManager");
		var manager = ui.AddComponent<LevelsUIManager> ();
		// The HUD and controls canvases start hidden and the screens canvas is shown. Canvases
		// lists only the first two.
		var hud = Obj ("HUDCanvas", ui, false);
		var controls = Obj ("ControlsCanvas", ui, false);
		var screens = Obj ("ScreensCanvas", ui);
		manager.Canvases = new[] { hud, controls };
		// There is one DialogScreen for each ScreenName below none, stored at its own enum value,
		// so Screens[(int)s] is screen s. Each screen object is named after its value and starts
		// inactive.
		manager.Screens = new DialogScreen[(int)ScreenName.none];
		for (int i = 0; i < manager.Screens.Length; i++)
			manager.Screens [i] = new DialogScreen { _ScreenName = (ScreenName)i, ScreenObject = Obj (((ScreenName)i).ToString (), screens, false) };
		// One Timer, on the LevelsUIManager object, is shared by the manager and LevelsController.
		var timer = manager._timerScript = levels._timerScript = ui.AddComponent<Timer> ();
		timer.TimeLeftText = Label ("TimeLeft", hud);
		var ends = new[] { ScreenName.LevelCompleteScreen, ScreenName.LastLevelCompleteScreen, ScreenName.TimesUpScreen, ScreenName.GameOverScreen };
		// Each of the four end screens gets its own TimeTaken label, and SetLevelCompleteTime
		// writes the same time into all of them.
		timer.TimeTakenTexts = Array.ConvertAll (ends, s => Label ("TimeTaken", manager.Screens [(int)s].ScreenObject));
		stars.Stars = new GameObject[3];
		// Three inactive stars go on the level-complete screen, and SaveStars may turn on the
		// first one to three of them.
		for (int i = 0; i < 3; i++)
			stars.Stars [i] = Obj ("Star" + (i + 1), manager.Screens [(int)ScreenName.LevelCompleteScreen].ScreenObject, false);
		// GameOverText holds the label's GameObject, not its Text.
		manager.GameOverText = Label ("GameOverText", manager.Screens [(int)ScreenName.GameOverScreen].ScreenObject).gameObject;
		manager.speedSlider = Obj ("SpeedSlider", controls).AddComponent<Slider> ();
		manager.turnSlider = Obj ("TurnSlider", controls).AddComponent<Slider> ();
		manager.YourSpeedUI = Obj ("YourSpeedUI", hud);
		manager.PlayerUI = Obj ("PlayerUI", hud);
		// SlowDownUI and CloseDoorButton start hidden, while OpenDoorButton starts shown.
		manager.SlowDownUI = Obj ("SlowDownUI", hud, false);
		manager.OpenDoorButton = Obj ("OpenDoorButton", controls);
		manager.CloseDoorButton = Obj ("CloseDoorButton", controls, false);
		manager.TurnAheadUI = Obj ("TurnAheadUI", hud);
		manager.LeftTurnImage = Obj ("LeftTurnImage", manager.TurnAheadUI);
		manager.RightTurnImage = Obj ("RightTurnImage", manager.TurnAheadUI);

		var sound = Obj ("SoundManager").AddComponent<SoundManager> ();
		sound.TrafficAmbiance = Obj ("TrafficAmbiance", sound.gameObject).AddComponent<AudioSource> ();
		// Effects is the source that PlaySound uses for the three named clips. TrafficAmbiance is
		// a separate source.
		sound.EffectsSource = Obj ("Effects", sound.gameObject).AddComponent<AudioSource> ();
		sound.AchievementSound = new AudioClip { name = "Achievement" };
		sound.LevelFailSound = new AudioClip { name = "LevelFail" };
		sound.LevelCompleteSound = new AudioClip { name = "LevelComplete" };

		var water = Obj ("Water");
		water.AddComponent<Renderer> ();
		water.AddComponent<WaterMovement> ();
	}
}
