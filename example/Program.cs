// Does the engine's part for the game: loads scene 0 of Scenes.BuildList, then reads the player's
// touches from standard input, one a line:
//   click Type.Method [argument]   calls that public method on the active component of that type
//   frames N [seconds]             runs N frames of that many seconds each (1/30 if left out)
//   show                           prints the scene, the active objects with their texts, PlayerPrefs
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program
{
	const float FrameTime = 1 / 30f;

	static void Main ()
	{
		bool quit = false;
		Application.quitting += () => quit = true;
		Engine.Scenes = Scenes.BuildList;
		SceneManager.LoadScene (0);
		Engine.Frame (0);
		Engine.Frame (FrameTime);
		string line;
		while (!quit && (line = Console.ReadLine ()) != null) {
			var words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length > 1 && words [0] == "click")
				Click (words [1], words.Length > 2 ? words [2] : null);
			else if (words.Length > 1 && words [0] == "frames")
				for (int i = int.Parse (words [1]); i > 0; i--)
					Engine.Frame (words.Length > 2 ? float.Parse (words [2], CultureInfo.InvariantCulture) : FrameTime);
			else if (words.Length == 1 && words [0] == "show")
				Show ();
			else if (words.Length > 0)
				Console.WriteLine ("unknown command: " + line);
		}
	}

	static void Click (string target, string argument)
	{
		var names = target.Split ('.');
		var type = typeof (SceneController).Assembly.GetType (names [0]);
		var component = type == null ? null : UnityEngine.Object.FindObjectOfType (type);
		var method = component == null || names.Length < 2 ? null : type.GetMethods ().FirstOrDefault (m => m.Name == names [1] && m.GetParameters ().Length == (argument == null ? 0 : 1));
		if (method == null) {
			Console.WriteLine ("nothing to click: " + target);
			return;
		}
		var arguments = argument == null ? new object[0] : new[] { Convert.ChangeType (argument, method.GetParameters () [0].ParameterType, CultureInfo.InvariantCulture) };
		method.Invoke (component, arguments);
	}

	static void Show ()
	{
		Console.WriteLine ("scene " + SceneManager.GetActiveScene ().buildIndex);
		foreach (var go in Engine.Objects.Where (o => o.transform.parent == null).ToArray ())
			Print (go, "");
		foreach (var pref in PlayerPrefs.Saved)
			Console.WriteLine ("PlayerPrefs " + pref.Key + " = " + pref.Value);
	}

	static void Print (GameObject go, string path)
	{
		if (!go.activeSelf)
			return;
		path += "/" + go.name;
		var text = go.GetComponent<Text> ();
		Console.WriteLine (text == null ? path : path + ": " + text.text);
		for (int i = 0; i < go.transform.childCount; i++)
			Print (go.transform.GetChild (i).gameObject, path);
	}
}
