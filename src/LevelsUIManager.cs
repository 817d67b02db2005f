/*
 * Runs the in-level UI as a singleton: it shows and hides dialog screens from the Screens array,
 * pauses and resumes the game, and forwards button presses to GameController, SceneController and
 * GameConstants. Pausing is tracked by the shared pausePress flag. Pause and PauseGameforVideo set
 * it, set Time.timeScale to 0 and mute sounds, and Resume acts only while it is set. LockScreens
 * is the main way screens change. It activates one screen, can hide the rest, and then calls
 * PlayScreenSounds, which plays the fail or complete sound and records the finish time on the
 * timer.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

 
public class LevelsUIManager : MonoBehaviour
{

	 public static LevelsUIManager instance;
	 public GameObject[] Canvases;
	 public DialogScreen[] Screens;
	 private bool pausePress;
	 public bool isRateUsActive;
	 public Slider speedSlider, turnSlider;
	 public GameObject YourSpeedUI, PlayerUI, OpenDoorButton, CloseDoorButton, TurnAheadUI, LeftTurnImage, RightTurnImage, SlowDownUI, GameOverText;
	 public Timer _timerScript;
 
	 
     /// <summary>
     /// Defaults to true, so the manager is destroyed with its scene unless MakeSingleton(false) or
     /// the property turns that off.
     /// </summary>
     private bool shouldDestroyOnLoad = true; 

     /// <summary>
     /// The newest instance wins. If another manager is already registered, its whole GameObject is
     /// destroyed and this one takes its place.
     /// </summary>
     public void MakeSingleton()
     {
         if (instance == null)
         {
             instance = this;
         }
         else if (instance != this)
         {
             Destroy(instance.gameObject);
             instance = this;
         }
     }

     /// <summary>
     /// Exactly one arrow is shown. For example, false shows RightTurnImage and hides
     /// LeftTurnImage.
     /// </summary>
     public void ShowTurnAheadUI(bool shouldTurnLeft)
     {
         TurnAheadUI.SetActive(true);

         if (shouldTurnLeft)
         {
             LeftTurnImage.SetActive(true);
             RightTurnImage.SetActive(false);
         }
         else
         {
             LeftTurnImage.SetActive(false);
             RightTurnImage.SetActive(true);
         }
     }

     public void HideTurnAheadUI()
     {
         TurnAheadUI.SetActive(false);
     }
     

     /// <summary>
     /// This works like MakeSingleton() but also applies the persistence flag through the property,
     /// so false keeps this object across scene loads.
     /// </summary>
     public void MakeSingleton(bool _shouldDestroyOnLoad)
     {
         if (instance == null)
         {
             instance = this;
         }
         else if (instance != this)
         {
             Destroy(instance.gameObject);
             instance = this;
         }
         ShouldDestroyOnLoad = _shouldDestroyOnLoad; 
     }
     public bool ShouldDestroyOnLoad
     {
         get { return shouldDestroyOnLoad; }
         // DontDestroyOnLoad is called only when the value is false. Setting true only stores the
         // flag.
         set
         {
             shouldDestroyOnLoad = value; 
             if (!shouldDestroyOnLoad)
             {
                 DontDestroyOnLoad(this.gameObject);
             }
         }
     }
  

     void Awake()
     {
         MakeSingleton();
     }
     /// <summary>
     /// This runs each time the object is enabled, including after EnableCanvases(true), so a turn
     /// indicator left from before starts hidden.
     /// </summary>
     void OnEnable()
    {
		HideTurnAheadUI();

		RegisterRewardCallBack();
	 }

	void RegisterRewardCallBack()
    {
        
    }
    void OnDisable ()
    {
        UnRegisterRewardCallBack();
	 }

	void UnRegisterRewardCallBack() { }

	void onRewardedVideoCompleted() { }

	 void RewardedVideoComp() { }

    // Use this for initialization
    void Start()
	{
        ChangeCamera();
	}
    
    /// <summary>
    /// Disabling this GameObject also fires OnDisable. Re-enabling it fires OnEnable again.
    /// </summary>
    public void EnableCanvases(bool shouldEnable)
    {
        for (int i = 0; i < Canvases.Length; i++)
        {
            Canvases[i].SetActive(shouldEnable);
        }
        gameObject.SetActive(shouldEnable);
    }
	
	/// <summary>
	/// Clears the times-up state and sets the level deadline to 75 seconds after the current level
	/// time. For example, at timeSinceLevelLoad 120 the deadline becomes 195. Resume only unpauses
	/// if a pause such as PauseGameforVideo set pausePress.
	/// </summary>
	public void GetReward()
	{
        Debug.LogWarning("unity time get reward");
		GameController.instance.m_levelController._timerScript.TimesUp = false;
		GameController.instance.m_levelController._timerScript.LevelTime = Time.timeSinceLevelLoad + 75f;
        Resume ();
        }

	public void GetHealthReward()
	{
        Resume ();

    }

	void NoRewardForUser()
	{
        LockScreens(ScreenName.TimesUpScreen, true);
	}

	void NoHealthRewardForUser()
	{
		LockScreens (ScreenName.GameOverScreen, true);
	}

    /// <summary>
    /// Returns the first matching entry's object, or null if there is none. The rewarded-screen
    /// methods use the result without a null check, so both level-complete screens must be listed
    /// in Screens.
    /// </summary>
    public GameObject getScreenObject(ScreenName _uiName)
    {
        for (int i = 0; i < Screens.Length; i++)
        {
            if (Screens[i]._ScreenName == _uiName)
            {
                return Screens[i].ScreenObject;
            }
        }
        return null; 
    }

    /// <summary>
    /// Every entry with the given name is activated. With shouldHideOtherScreens, all other entries
    /// are deactivated. Resume passes ScreenName.none for this reason, so that every screen not
    /// tagged none is hidden.
    /// </summary>
    public void LockScreens(ScreenName _screenName, bool shouldHideOtherScreens)
    {
        for (int i = 0; i < Screens.Length; i++)
        {
            if (Screens[i]._ScreenName == _screenName)
            {
                Screens[i].ScreenObject.SetActive(true);
            }
            else if (shouldHideOtherScreens)
            {
                Screens[i].ScreenObject.SetActive(false);
            }
        }

        // This runs for every name, but only game-over, times-up and the two level-complete
        // screens have any effect.
        PlayScreenSounds (_screenName);
    }

    public void PlayScreenSounds(ScreenName _screenName)
	{
		// Only game over freezes time here. Times-up leaves Time.timeScale unchanged.
		if (_screenName == ScreenName.GameOverScreen) {
			Time.timeScale = 0;
			SoundManager.instance.SetLevelFailSound ();
			_timerScript.SetLevelCompleteTime ();
		}
		if (_screenName == ScreenName.TimesUpScreen) {
			SoundManager.instance.SetLevelFailSound ();
			_timerScript.SetLevelCompleteTime ();
		}
		if (_screenName == ScreenName.LevelCompleteScreen || _screenName==ScreenName.LastLevelCompleteScreen) {
			SoundManager.instance.SetLevelCompleteSound ();
			_timerScript.SetLevelCompleteTime ();
		}
	}

	/// <summary>
	/// Unlike LockScreens, this only hides the screen. It plays no sounds and leaves the time scale
	/// as it is.
	/// </summary>
	public void DeactiveScreen(ScreenName _screenName)
    {

        for (int i = 0; i < Screens.Length; i++)
        {
            if (Screens[i]._ScreenName == _screenName)
            {
                Screens[i].ScreenObject.SetActive(false);
            }
        }
    }

    public void GotoMainMenu()
    {
        // Time.timeScale is global and stays set across scene loads, so it is reset before leaving
        // a paused or game-over screen.
        Time.timeScale = 1;
        SceneController.instance.GotoMainMenu();
    }

    public void Restart()
    {
        Time.timeScale = 1;

        SceneController.instance.ReloadScene ();
    }

    public void Resume()
    {
		// The guard makes a second Resume call, or one made while not paused, do nothing.
		if (pausePress) {
            pausePress = false;
			Time.timeScale = 1;
			LockScreens (ScreenName.none, true);
			SoundManager.instance.MuteSounds(false);
		}
    }

    public void GotoNextLevel()
    {
        SceneController.instance.currentLevel++; 
        SceneController.instance.PreviousScene();
        
    }

    public void Game1()
    {
        GameConstants.Game1();
    }
    public void Game2()
    {
        GameConstants.Game2();
    }
    public void Game3()
    {
        GameConstants.Game3();
    }
    public void RateUs()
    {
        GameConstants.RateUs();
    }
    public void RateUsLikeIt()
    {
        RateUsDismiss();
        RateUs();
    }
    public void RateUsDismiss()
    {
        DeactiveScreen(ScreenName.RateUsScreen);
        isRateUsActive = false;
    }
    /// <summary>
    /// This pauses the same way as Pause but shows no pause screen, so the caller can show the
    /// video offer instead.
    /// </summary>
    public void PauseGameforVideo() {
        if (!pausePress) {
            SoundManager.instance.MuteSounds(true);

            pausePress = true;
            Time.timeScale = 0;
        }
    }

    public void Pause()
    {
        if (!pausePress) {
			SoundManager.instance.MuteSounds(true);

            pausePress = true;
			Time.timeScale =0;
			LockScreens(ScreenName.PauseScreen,true);
		}
    }

    public void DismissRewardedVideoScreen()
    {
        // Resume hides every screen first, so the times-up screen must be shown after it.
        // Reversing the order would hide it again. LockScreens also replays the fail sound and
        // records the time again.
        Resume();
        instance.LockScreens(ScreenName.TimesUpScreen, true);
    }
    public void DismissHealthRewardedVideoScreen()
    {
        Resume();
        instance.LockScreens(ScreenName.GameOverScreen, true);
    }
    public void ShowTimeRewardedScreen()
    {
        // The offer is skipped when either level-complete screen is visible, so it never covers a
        // finished level.
        if (!getScreenObject(ScreenName.LevelCompleteScreen).activeInHierarchy && !getScreenObject(ScreenName.LastLevelCompleteScreen).activeInHierarchy)
        { PauseGameforVideo();
        LockScreens(ScreenName.TimeRewardedVideoScreen,true);
        }
    }
    public void ShowHealthRewardedScreen()
    {
        if (!getScreenObject(ScreenName.LevelCompleteScreen).activeInHierarchy && !getScreenObject(ScreenName.LastLevelCompleteScreen).activeInHierarchy)
        { PauseGameforVideo();
        LockScreens(ScreenName.BulletRewardedVideoScreen,true);
        }
    }

    public void WatchVideo()
    {
        NoRewardForUser();
    }
    public void WatchHealthVideo()
    {
        NoHealthRewardForUser();
    }
    public void ShowTimeRewardedVideoScreen()
    {
            // The method is called by its string name, so renaming ShowTimeRewardedScreen breaks
            // this silently. The delay runs in scaled time, so it waits while Time.timeScale is 0.
            Invoke("ShowTimeRewardedScreen", 0.5f);
    }
	public void ShowHealthRewardedVideoScreen()
	{
            Invoke("ShowHealthRewardedScreen", 1f);
    }
    public void RateUsScreen()
    {
            // Time is frozen, and the rate screen is laid over the current screens without hiding
            // them.
            Time.timeScale = 0;

            LockScreens(ScreenName.RateUsScreen, false);

    }

    //Controls
    public void ChangeCamera()
    {
        GameController.instance.m_VehicleCameraController.ChangeCameraView();
    }
    public void OpenTrainDoor()
    {
        OpenDoorButton.SetActive(false);
       
        // Both door methods need a TrainInputController on the player controller's GameObject.
        GameController.instance.m_playerController.GetComponent<TrainInputController>().OpenTrainDoors();

    }
    public void CloseTrainDoor()
    {
        CloseDoorButton.SetActive(false);
        
        GameController.instance.m_playerController.GetComponent<TrainInputController>().CloseTrainDoors();
    }

    public void SetGameOverText(string gameoverText)
    {
        GameOverText.GetComponent<Text>().text = gameoverText;
    }
}
