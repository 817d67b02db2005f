using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Moves between the scenes in build order: 0 main menu, 1 garage, 2 level selection, 3 loading,
/// 4 gameplay. It is kept across scene loads, and a second copy from the main menu is destroyed.
/// </summary>
public class SceneController : MonoBehaviour
{
	public static SceneController instance;
	[HideInInspector]
	public int currentLevel = 1;
	[HideInInspector]
	public int vehicleNumber;

	void Awake ()
	{
		if (instance == null) {
			instance = this;
			DontDestroyOnLoad (gameObject);
		} else if (instance != this) {
			Destroy (gameObject);
		}
	}

	public int getSceneNumber ()
	{
		return SceneManager.GetActiveScene ().buildIndex;
	}

	public void NextScene ()
	{
		SceneManager.LoadScene (getSceneNumber () + 1);
	}

	public void PreviousScene ()
	{
		SceneManager.LoadScene (getSceneNumber () - 1);
	}

	public void ReloadScene ()
	{
		SceneManager.LoadScene (getSceneNumber ());
	}

	public void GotoMainMenu ()
	{
		SceneManager.LoadScene (0);
	}
}
