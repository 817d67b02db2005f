using UnityEngine;

/// <summary>
/// Gives 1 to 3 stars by the share of the level's time left, and keeps the best per level under
/// "Stars" + level.
/// </summary>
public class StarController : MonoBehaviour
{
	public GameObject[] Stars;

	public void SaveStars ()
	{
		LevelsController levelsController = GameController.instance.m_levelController;
		int level = levelsController.currentLevel;
		float timeLeft = levelsController._timerScript.LevelTime - Time.timeSinceLevelLoad;
		float share = timeLeft / levelsController.levelTime [level - 1];
		int stars = 1;
		if (share > 2f / 3f) {
			stars = 3;
		} else if (share > 1f / 3f) {
			stars = 2;
		}
		for (int i = 0; i < Stars.Length; i++) {
			Stars [i].SetActive (levelsController.shouldShowLevelCompleteStars && i < stars);
		}
		if (stars > PlayerPrefs.GetInt ("Stars" + level)) {
			PlayerPrefs.SetInt ("Stars" + level, stars);
		}
	}
}
