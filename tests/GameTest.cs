using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's state (PlayerPrefs, Time, the scene, the instance fields) is shared: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Each test starts from a clean engine with the example's build list.</summary>
public abstract class GameTest
{
	protected GameTest ()
	{
		Engine.Reset ();
		Engine.Scenes = Scenes.BuildList;
	}

	/// <summary>Loads the scene at the end of a frame, then runs the frame that starts it.</summary>
	protected static void Open (int scene)
	{
		SceneManager.LoadScene (scene);
		Frames (2);
	}

	/// <summary>Gameplay at a level, reached from the main menu that holds the SceneController.</summary>
	protected static void Play (int level)
	{
		Open (0);
		SceneController.instance.currentLevel = level;
		Open (4);
	}

	protected static void Frames (int count, float seconds = 1 / 30f)
	{
		for (int i = 0; i < count; i++)
			Engine.Frame (seconds);
	}

	protected static T Get<T> () where T : UnityEngine.Object => UnityEngine.Object.FindObjectOfType<T> ();
	protected static int Scene => SceneManager.GetActiveScene ().buildIndex;

	protected static string Logged (Action action)
	{
		var log = new StringWriter ();
		var console = Console.Out;
		Console.SetOut (log);
		try {
			action ();
		} finally {
			Console.SetOut (console);
		}
		return log.ToString ();
	}
}
