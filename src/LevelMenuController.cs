/*
 * Builds the level-select strip from Content's children, each of which must have four children in
 * the order given by the index fields. The unlocked count lives in PlayerPrefs under
 * LevelsUnlocked. Start reads that count, scrolls to the highest unlocked level and hands off to
 * LockView, which marks the selection and writes it to SceneController.instance.currentLevel.
 * GetReward raises the unlocked count by one and redraws the strip the same way. WatchVideo and
 * the failed-video callback only show the not-available screen.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelMenuController : MonoBehaviour
{
	public GameObject Content;
	public GameObject SelectLevelButton;
	public GameObject VideoNotAvailableScreen;

	[HideInInspector]
	public GameObject[] Levels;
	/// <summary>
	/// These are child indices within each level entry, so the hierarchy under Content must keep
	/// this order.
	/// </summary>
	int button_index = 0;
	int selected_index = 1;
	int locks_index = 2;
	int rewardedVideo_index = 3;
	/// <summary>
	/// selected is 1-based, matching the level numbers passed to SelectLevel.
	/// </summary>
	int selected = 1;
	int levelsUnlocked;


	void Awake ()
	{
	}

	void OnEnable ()
	{
		RegisterRewardCallBack ();
	}

	void RegisterRewardCallBack ()
	{
	}


	void OnDisable ()
	{
		UnRegisterRewardCallBack ();
	}


	void UnRegisterRewardCallBack ()
	{
	}

	void onRewardedVideoCompleted (){
		GetReward ();
	}

	void Start ()
	{

		CloseVideoNotAvailableScreen ();
		// On a first run the value 1 is stored, so the first level is always open.
		if (!PlayerPrefs.HasKey ("LevelsUnlocked")) { 
			PlayerPrefs.SetInt ("LevelsUnlocked", 1);
		}
	    Debug.Log ("LevelsUnlocked: "+ PlayerPrefs.GetInt ("LevelsUnlocked"));
		levelsUnlocked = PlayerPrefs.GetInt ("LevelsUnlocked");
		selected = levelsUnlocked;
		Levels = new GameObject[Content.transform.childCount];
		for (int i = 0; i < Levels.Length; i++) {
			Levels [i] = Content.transform.GetChild (i).gameObject;
			Levels [i].transform.GetChild (selected_index).gameObject.SetActive (false);
			Levels [i].transform.GetChild (button_index).gameObject.SetActive (true);
			// i is 0-based, so with 3 levels unlocked, entries 0 to 2 lose their lock.
			if (i <= levelsUnlocked - 1) {
				Levels [i].transform.GetChild (locks_index).gameObject.SetActive (false);
			} else {
				Levels [i].transform.GetChild (locks_index).gameObject.SetActive (true);
			}
			Levels [i].transform.GetChild (rewardedVideo_index).gameObject.SetActive (false);
		}
		// Each level shifts the strip 450 units left; selected 3 puts Content at x = -900.
		Content.transform.localPosition = new Vector3((selected - 1)*-450,Content.transform.localPosition.y,Content.transform.localPosition.z);
		LockView ();
	}


	/// <summary>
	/// Only the selected entry shows its marker instead of its button. The choice is then published
	/// to SceneController, and the play button appears only when the selected level is unlocked.
	/// </summary>
	public void LockView ()
	{
		for (int i = 0; i < Levels.Length; i++) {
			Levels [i].transform.GetChild (rewardedVideo_index).gameObject.SetActive (false);
			if (i == selected - 1) {
				Levels [i].transform.GetChild (selected_index).gameObject.SetActive (true);
				Levels [i].transform.GetChild (button_index).gameObject.SetActive (false);	
			} else {
				Levels [i].transform.GetChild (selected_index).gameObject.SetActive (false);
				Levels [i].transform.GetChild (button_index).gameObject.SetActive (true);	
			}
		}
		SceneController.instance.currentLevel = selected;
		SelectLevelButton.SetActive (false);
		if (selected <= levelsUnlocked) {
			SelectLevelButton.SetActive (true);
		}
		// The first locked entry, at index levelsUnlocked, swaps its lock for the rewarded-video
		// option, so only one video unlock is offered at a time.
		if (levelsUnlocked < Levels.Length) {
			Levels [(levelsUnlocked)].transform.GetChild (locks_index).gameObject.SetActive (false);
			Levels [(levelsUnlocked)].transform.GetChild (rewardedVideo_index).gameObject.SetActive (true);
		}
	}

	void Update ()
	{

	}

	/// <summary>
	/// 125 seconds shows as "2 : 05": seconds always take two digits.
	/// </summary>
	public void SetTime (Text timeText, int _time)
	{
		// Minutes are not capped, so 3600 shows as "60 : 00".
		int seconds = _time % 60;
		timeText.text = (_time / 60).ToString () + " : " + seconds.ToString ("00");
	}

	public void SelectLevel (int levelNo)
	{
		Debug.Log ("level" + levelNo);
		selected = levelNo;
		LockView ();
	}

	public void NextScene(){
		SceneController.instance.NextScene ();
	}

	public void PreviousScene(){
		SceneController.instance.GotoMainMenu ();
	}

	public void WatchVideo(){
		NoRewardForUser ();
	}
		


	public void GetReward(){
		Debug.LogWarning ("unity Level Selection get reward");
		// The stored value is only ever raised here, by one. Once levelsUnlocked reaches 12 the
		// call just redraws.
		if (PlayerPrefs.GetInt ("LevelsUnlocked") < (levelsUnlocked + 1) && levelsUnlocked < 12) { //no. of levels
			PlayerPrefs.SetInt ("LevelsUnlocked", levelsUnlocked + 1);
		}
		// Re-reading PlayerPrefs keeps the local count equal to the stored one even when the write
		// above was skipped.
		levelsUnlocked = PlayerPrefs.GetInt ("LevelsUnlocked");
		selected = levelsUnlocked;

		for (int i = 0; i < Levels.Length; i++) {
			Levels [i].transform.GetChild (selected_index).gameObject.SetActive (false);
			Levels [i].transform.GetChild (button_index).gameObject.SetActive (true);
			if (i <= levelsUnlocked - 1) {
				Levels [i].transform.GetChild (locks_index).gameObject.SetActive (false);
			} else {
				Levels [i].transform.GetChild (locks_index).gameObject.SetActive (true);
			}
			Levels [i].transform.GetChild (rewardedVideo_index).gameObject.SetActive (false);
		}
		Content.transform.localPosition = new Vector3((selected - 1)*-450,Content.transform.localPosition.y,Content.transform.localPosition.z);
		LockView ();
	}

	void NoRewardForUser ()
	{
		VideoNotAvailableScreen.SetActive (true);
	}

	public void CloseVideoNotAvailableScreen ()
	{
		VideoNotAvailableScreen.SetActive (false);
	}
		
	/// <summary>
	/// A completed video grants the unlock through GetReward; the failure callback below shows the
	/// not-available screen instead.
	/// </summary>
	public void HeyzapAndroidOnRewardedVideoComplete(){
		GetReward ();
	}

	public void HeyzapAndroidOnRewardedVideoFailedToShow(){
		NoRewardForUser ();
	}

}
