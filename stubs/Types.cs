// Stand-in for the Unity engine's plain types that the game's scripts call: maths, time, saved
// settings, logging, materials, animation and sound state, and the Android bridge (no Android here).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float magnitude => (float)Math.Sqrt (x * x + y * y + z * z);
		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);

		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			float distance = (target - current).magnitude;
			return distance <= maxDistanceDelta ? target : current + (target - current) * (maxDistanceDelta / distance);
		}

		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) => a + (b - a) * Math.Clamp (t, 0f, 1f);
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeSinceLevelLoad { get; internal set; }
		public static float timeScale = 1;
	}

	/// <summary>Kept in memory for the process.</summary>
	public static class PlayerPrefs
	{
		static readonly SortedDictionary<string, int> ints = new SortedDictionary<string, int> ();

		public static int GetInt (string key) => ints.TryGetValue (key, out int value) ? value : 0;
		public static void SetInt (string key, int value) => ints [key] = value;
		public static bool HasKey (string key) => ints.ContainsKey (key);
		public static void DeleteAll () => ints.Clear ();
		/// <summary>The host's view of what is saved (not Unity's).</summary>
		public static IEnumerable<KeyValuePair<string, int>> Saved => ints;
	}

	public static class Debug
	{
		public static void Log (object message) => Console.WriteLine (message);
		public static void LogWarning (object message) => Console.WriteLine ("Warning: " + message);
	}

	public static class Application
	{
		public static event Action quitting;
		/// <summary>
		/// This only raises quitting and nothing exits here, unlike a Unity player, which then
		/// closes.
		/// </summary>
		public static void Quit () => quitting?.Invoke ();
	}

	public class HideInInspector : Attribute
	{
	}

	public class Material : Object
	{
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2> ();

		public void SetTextureOffset (string propertyName, Vector2 offset) => offsets [propertyName] = offset;
		public Vector2 GetTextureOffset (string propertyName) => offsets.TryGetValue (propertyName, out var offset) ? offset : new Vector2 ();
	}

	public class Renderer : Component
	{
		Material own;
		/// <summary>This renderer's own material.</summary>
		public Material material => own ??= new Material { name = gameObject.name };
	}

	public static class RenderSettings
	{
		public static Material skybox;
	}

	public class Animator : Component
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool> ();

		public void SetBool (string name, bool value) => bools [name] = value;
		public bool GetBool (string name) => bools.TryGetValue (name, out bool value) && value;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool mute, isPlaying;
		/// <summary>
		/// This only sets isPlaying, which stays true, and no sound plays. Unity clears isPlaying
		/// when the clip ends.
		/// </summary>
		public void Play () => isPlaying = true;
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class AsyncOperation
	{
		public bool isDone { get; internal set; }
	}

	public class AndroidJavaObject : IDisposable
	{
		readonly string javaName;

		public AndroidJavaObject (string javaName)
		{
			this.javaName = javaName;
		}

		public T GetStatic<T> (string fieldName) => (T)(object)new AndroidJavaObject (javaName + "." + fieldName);
		/// <summary>
		/// This only logs the call and no Java method runs, as it would through Unity on Android.
		/// </summary>
		public void Call (string methodName, params object[] args) => Debug.Log ("No Android here: " + javaName + "." + methodName + " is not called");
		public void Dispose ()
		{
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass (string className) : base (className)
		{
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
	}

	public class Image : Component
	{
		float fill = 1;
		public float fillAmount { get => fill; set => fill = Math.Clamp (value, 0f, 1f); }
	}

	public class Slider : Component
	{
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public int buildIndex { get; internal set; }
	}

	/// <summary>Scenes load at the end of the frame, from the host's build list (Engine.Scenes).</summary>
	public static class SceneManager
	{
		public static Scene GetActiveScene () => new Scene { buildIndex = Engine.activeScene };
		public static void LoadScene (int sceneBuildIndex) => Engine.pendingScene = sceneBuildIndex;

		public static AsyncOperation LoadSceneAsync (int sceneBuildIndex)
		{
			LoadScene (sceneBuildIndex);
			return Engine.pendingOperation = new AsyncOperation ();
		}
	}
}

namespace UnityEngine.EventSystems
{
	public class EventSystem : MonoBehaviour
	{
		public static EventSystem current { get; private set; }
		public GameObject currentSelectedGameObject;

		void OnEnable () => current = this;
		void OnDisable () => current = current == this ? null : current;
	}
}
