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

	static bool Shows (LevelMenuController menu, int level, int child) => menu.Content.transform.GetChild (level - 1).GetChild (child).gameObject.activeSelf;
	const int Selected = 1, Lock = 2, RewardedVideo = 3;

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
	public void LoadingLoadsGameplay ()
	{
		Open (0);
		SceneManager.LoadScene (3);
		Frames (1);
		Assert.Equal (3, Scene);
		Frames (2);
		Assert.Equal (4, Scene);
		Assert.NotNull (Get<LevelsController> ());
	}

	[Fact]
	public void SetTimeWritesTwoDigitSeconds ()
	{
		var menu = LevelMenu ();
		var text = new GameObject ("Time").AddComponent<Text> ();
		menu.SetTime (text, 125);
		Assert.Equal ("2 : 05", text.text);
	}
}
