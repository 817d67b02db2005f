/*
 * Handles main menu buttons. At start it hides the settings and exit panels and records open-world
 * mode once exactly ten levels are unlocked. Play and the external links are forwarded to
 * SceneController and GameConstants, and the options panel opens and closes through an Animator
 * flag.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

 
public class MainMenuController : MonoBehaviour
{
    public GameObject SettingScreen;
    public GameObject ExitScreen;
    public GameObject RemoveAdsButton;
    public GameObject UnlockAllButton;
	public GameObject OptionsPanel;
	private bool isOptionsPanelOpen=true;

    void Awake()
    {
		
    }
    void Start() {
   
        SettingScreen.SetActive(false);
        ExitScreen.SetActive(false);

        // GetInt returns 0 for a missing key. Because the test uses ==, only a value of exactly 10
        // sets the flag.
        if (PlayerPrefs.GetInt("LevelsUnlocked")==10) {
            PlayerPrefs.SetInt("hasOpenWorldMode", 1);
        }
        

    }
    void Update() {
    }
	public void Play () 
	{
		SceneController.instance.NextScene ();
	}
	public void Settings(bool shouldClose)
    {
        if (shouldClose)
        SettingScreen.SetActive(false);
        else
        SettingScreen.SetActive(true);

    }
    public void Exit ()
	{
		print ("Exit");
		// This only works on Android. It calls a Java method named Exit on the current activity,
		// and the using blocks release the Java references.
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) 
		{
			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity")) 
			{
				jo.Call("Exit");
			}
		}
	}
	public void RateUs(){
		GameConstants.RateUs ();
	}

	public void MoreAppsYes()
	{
	}

	public void DoExit()
	{
		Application.Quit ();
	}
	public void DontExit()
	{
		ExitScreen.SetActive(false);
	}
	public void Game1(){
		GameConstants.Game1 ();
	}
	public void Game2(){
		GameConstants.Game2 ();
	}
	public void Game3(){
		GameConstants.Game3 ();
	}

	public void ShowOptionsPanel()
	{
		Debug.Log ("here");
		// The flag starts true, so the first call sends false to the Animator's ShouldOpen
		// parameter.
		isOptionsPanelOpen = !isOptionsPanelOpen;
		Animator anim = OptionsPanel.GetComponent<Animator> ();
		anim.SetBool ("ShouldOpen", isOptionsPanelOpen);

	}
}
