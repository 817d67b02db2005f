using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Counts the level's time down. LevelTime is the time since level load at which time runs out.
/// </summary>
public class Timer : MonoBehaviour
{
	public Text TimeLeftText;
	/// <summary>
	/// The end screens' texts that show how long the level took.
	/// </summary>
	public Text[] TimeTakenTexts;
	[HideInInspector]
	public float LevelTime;
	[HideInInspector]
	public bool TimesUp;
	bool isStopped;

	void Start ()
	{
		LevelTime = Time.timeSinceLevelLoad + GameController.instance.m_levelController.levelTime [SceneController.instance.currentLevel - 1];
	}

	void Update ()
	{
		if (isStopped || TimesUp) {
			return;
		}
		float timeLeft = LevelTime - Time.timeSinceLevelLoad;
		if (timeLeft <= 0) {
			timeLeft = 0;
			TimesUp = true;
			LevelsUIManager.instance.ShowTimeRewardedVideoScreen ();
		}
		TimeLeftText.text = FormatTime (timeLeft);
	}

	public void SetLevelCompleteTime ()
	{
		isStopped = true;
		for (int i = 0; i < TimeTakenTexts.Length; i++) {
			TimeTakenTexts [i].text = FormatTime (Time.timeSinceLevelLoad);
		}
	}

	string FormatTime (float _time)
	{
		int seconds = (int)_time;
		return (seconds / 60).ToString () + " : " + (seconds % 60).ToString ("00");
	}
}
