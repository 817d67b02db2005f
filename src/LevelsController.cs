/*
 * Runs a level's task sequence. On Start it takes the level number from SceneController, locks the
 * matching environment through GameController, activates only that level's child and builds the
 * task list from that child's children. ChangeTask then steps through the tasks, hiding the
 * finished task object and showing the next one. At the closing Task.none slot it raises
 * LevelsUnlocked and may offer the rate-us screen. It also shows a completion screen, saves stars,
 * adds 5000 to PlayerCash and records the completion time. Level numbers are 1-based and child
 * indices are 0-based.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelsController : MonoBehaviour
{
	[HideInInspector]
	public Level m_level;
	public int[] EnvNoForEachLevel;
	public float[] levelTime;

	[HideInInspector]
	public bool shouldShowLevelCompleteStars;
	[HideInInspector]
	public int currentLevel=2;
	public Timer _timerScript;

	/// <summary>
	/// Each child of this object is one level, so the child count is the level count.
	/// </summary>
	int totalLevels{
		get{ 
			return transform.childCount;
		}
	}

	void Start ()
	{
		PlayerPrefs.SetInt ("ShouldShowAd", 1);
		currentLevel = SceneController.instance.currentLevel;
		GameController.instance.LockEnvironment (EnvNoForEachLevel [currentLevel - 1]);
		ActivateLevel ();
	}

	void ActivateLevel ()
	{
		for (int i = 0; i < transform.childCount; i++) {
			if (i == currentLevel - 1) {
				Debug.Log ("currentLEvel:" + currentLevel);
				SetTasks (transform.GetChild (i).gameObject);
				transform.GetChild (i).gameObject.SetActive (true);
			} else {
				transform.GetChild (i).gameObject.SetActive (false);
			}
		}
		ChangeTask ();
	}

	public void SetTasks (GameObject currentLevelObject)
	{

		// One extra slot holds Task.none as the end marker; 3 task objects give arrays of length
		// 4, with slot 3 set to none.
		m_level.m_Tasks = new Task[currentLevelObject.transform.childCount+1];
		m_level.m_TaskObjects=new GameObject[currentLevelObject.transform.childCount+1];
		for (int i = 0; i < currentLevelObject.transform.childCount; i++) {
			m_level.m_TaskObjects[i] = currentLevelObject.transform.GetChild (i).gameObject;
			m_level.m_TaskObjects [i].SetActive (false);
			for (int j = 0; j < System.Enum.GetValues (typeof(Task)).Length; j++) {
				// A task object's type is the first Task name, in enum order, that its name
				// contains. An object matching no name keeps the array's default value.
				if (m_level.m_TaskObjects [i].name.Contains (System.Enum.GetValues (typeof(Task)).GetValue (j).ToString ())) {
					m_level.m_Tasks [i] = (Task)(System.Enum.GetValues (typeof(Task)).GetValue (j));
					break;
				}
			}
			Debug.Log ("m_level.m_Tasks [i]:" + m_level.m_Tasks [i]);
		}
		m_level.m_Tasks [currentLevelObject.transform.childCount] = Task.none;
	}

	public void ChangeTask ()
	{
		LevelsUIManager.instance.EnableCanvases (true);

		Debug.Log ("yo: " + m_level.currentTaskNo);

		// The -1 check skips hiding on the first call, and a Task.none slot has no object to hide.
		if (m_level.currentTaskNo != -1 && !(m_level.isACharacter)) {
			SoundManager.instance.SetAchievementSound ();
			m_level.m_TaskObjects [m_level.currentTaskNo].SetActive (false);
		}

		m_level.currentTaskNo++;

		// A Task.none slot before the last one is passed over by the recursive call below; the
		// final Task.none slot means the level is complete.
		if (!m_level.isACharacter) {
			Debug.Log ("HAAAAAAAAWWWWWWWWWWWWWW");
			if (!(m_level.areAllTasksComplete)) {
				m_level.m_TaskObjects [m_level.currentTaskNo].SetActive (true);
			}

			else {
				Debug.Log ("YAY level completeeeeeee ");
				// The next level is unlocked only when it exists and is higher than the stored
				// value, so finishing the last level writes nothing.
				if (PlayerPrefs.GetInt ("LevelsUnlocked") < (currentLevel + 1) && currentLevel < transform.childCount) {
					PlayerPrefs.SetInt ("LevelsUnlocked", currentLevel + 1);
				}

				RateUs ();
				Debug.Log ("lo");

				if (currentLevel == totalLevels) {
					LevelsUIManager.instance.LockScreens (ScreenName.LastLevelCompleteScreen, true);
				} else {
					LevelsUIManager.instance.LockScreens (ScreenName.LevelCompleteScreen, false);
				}

				// Stars are shown for every level except the last, which gets its own screen.
				shouldShowLevelCompleteStars = !(currentLevel == totalLevels);
				GameController.instance.GetComponentInChildren<StarController> ().SaveStars ();
				PlayerPrefs.SetInt ("PlayerCash", PlayerPrefs.GetInt ("PlayerCash") + 5000);
				Debug.Log("jababababa");
				_timerScript.SetLevelCompleteTime ();
				Debug.Log("mojoojojojojojojo");
			}
		} else {
			ChangeTask ();
		}
	}

	public void RateUs(){
		Debug.Log ("so");
		if ((currentLevel == 3 || currentLevel == 7)&&!PlayerPrefs.HasKey("RateUs")) {
			LevelsUIManager.instance.LockScreens (ScreenName.RateUsScreen,false);
		}
	}
}
