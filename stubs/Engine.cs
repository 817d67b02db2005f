// Stand-in for the Unity engine, a host program that is not rebuilt here: objects, components,
// their lifecycle by method name, frames, Invoke, coroutines and scene loads, as the game's scripts
// rely on them. Engine is the host's side: the build list, the frame step and a clean start.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static void Destroy (Object obj)
		{
			// Only a GameObject is destroyed, and at once. A component passed here stays, whereas
			// Unity removes it, and Unity waits until the end of the frame.
			if (obj is GameObject go)
				Engine.DestroyObject (go);
		}

		/// <summary>
		/// The argument must be a GameObject here, whereas Unity also takes a component and keeps
		/// that component's object.
		/// </summary>
		public static void DontDestroyOnLoad (Object target)
		{
			((GameObject)target).kept = true;
		}

		public static Object FindObjectOfType (Type type)
		{
			foreach (var go in Engine.objects)
				if (go.activeInHierarchy)
					foreach (var c in go.components)
						if (type.IsInstanceOfType (c))
							return c;
			return null;
		}

		public static T FindObjectOfType<T> () where T : Object => (T)FindObjectOfType (typeof (T));

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator == (Object a, Object b)
		{
			bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b) => !(a == b);
		public override bool Equals (object other) => other is Object o && this == o;
		public override int GetHashCode () => base.GetHashCode ();
		public override string ToString () => name;
	}

	public class GameObject : Object
	{
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component> ();
		internal bool kept;
		bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.objects.Add (this);
		}

		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive (bool value)
		{
			if (active == value)
				return;
			bool was = activeInHierarchy;
			active = value;
			if (was != activeInHierarchy)
				Engine.Activate (this, !was);
		}

		public T AddComponent<T> () where T : Component, new ()
		{
			var c = new T { gameObject = this };
			// As Unity's serializer does: a null public field of a [Serializable] class gets an instance.
			foreach (var f in typeof (T).GetFields (BindingFlags.Instance | BindingFlags.Public))
				if (f.FieldType.IsClass && !f.FieldType.IsArray && f.FieldType != typeof (string)
					&& f.FieldType.IsDefined (typeof (SerializableAttribute), false) && f.GetValue (c) == null)
					f.SetValue (c, Activator.CreateInstance (f.FieldType));
			components.Add (c);
			Engine.Added (c);
			return c;
		}

		public T GetComponent<T> () where T : class => components.OfType<T> ().FirstOrDefault ();

		public T GetComponentInChildren<T> (bool includeInactive = false) where T : class
		{
			if (!includeInactive && !activeInHierarchy)
				return null;
			T found = GetComponent<T> ();
			for (int i = 0; found == null && i < transform.childCount; i++)
				found = transform.GetChild (i).gameObject.GetComponentInChildren<T> (includeInactive);
			return found;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () where T : class => gameObject.GetComponent<T> ();
		public T GetComponentInChildren<T> (bool includeInactive = false) where T : class => gameObject.GetComponentInChildren<T> (includeInactive);
	}

	public class Transform : Component
	{
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;

		public Transform parent => parentTransform;
		public int childCount => children.Count;
		public Transform GetChild (int index) => children [index];

		public Vector3 position {
			// This only adds the parent's position. Unity also applies the parents' rotation and
			// scale.
			get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
			set => localPosition = parentTransform == null ? value : value - parentTransform.position;
		}

		/// <summary>
		/// localPosition is kept, so the world position moves with the new parent. Unity's
		/// SetParent keeps the world position unless told otherwise.
		/// </summary>
		public void SetParent (Transform newParent)
		{
			parentTransform?.children.Remove (this);
			parentTransform = newParent;
			newParent?.children.Add (this);
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken, started;

		public void Invoke (string methodName, float time)
		{
			Engine.invokes.Add ((this, methodName, Time.time + time));
		}

		public static void print (object message)
		{
			Debug.Log (message);
		}
	}

	public static class Engine
	{
		/// <summary>The build list: entry i creates scene i's objects, as its scene file would.</summary>
		public static Action[] Scenes = new Action[0];
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<(MonoBehaviour owner, string method, float due)> invokes = new List<(MonoBehaviour, string, float)> ();
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour> ();
		static readonly List<(MonoBehaviour owner, IEnumerator routine)> coroutines = new List<(MonoBehaviour, IEnumerator)> ();
		internal static int activeScene = -1, pendingScene = -1;
		internal static AsyncOperation pendingOperation;
		static bool loading;

		public static IReadOnlyList<GameObject> Objects => objects;

		/// <summary>One frame of that many seconds: Start, Update, coroutines, due Invokes, then a pending load.</summary>
		public static void Frame (float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.timeSinceLevelLoad += Time.deltaTime;
			var waiting = coroutines.ToArray ();
			foreach (var b in behaviours.ToArray ())
				if (Live (b) && !b.started) {
					b.started = true;
					if (Send (b, "Start") is IEnumerator routine && routine.MoveNext ())
						coroutines.Add ((b, routine));
				}
			foreach (var b in behaviours.ToArray ())
				if (Live (b))
					Send (b, "Update");
			foreach (var c in waiting) {
				// Only an unfinished AsyncOperation holds a coroutine back. Any other yielded
				// value resumes it the next frame, unlike a WaitForSeconds in Unity.
				if (c.owner.destroyed || (c.routine.Current is AsyncOperation op && !op.isDone))
					continue;
				if (!c.routine.MoveNext ())
					coroutines.Remove (c);
			}
			coroutines.RemoveAll (c => c.owner.destroyed);
			foreach (var call in invokes.ToArray ())
				if (Time.time >= call.due) {
					invokes.Remove (call);
					if (!call.owner.destroyed)
						Send (call.owner, call.method);
				}
			if (pendingScene >= 0)
				Load ();
		}

		/// <summary>A clean start: every object destroyed, no scene, time and PlayerPrefs reset.</summary>
		public static void Reset ()
		{
			foreach (var go in objects.ToArray ())
				if (go.transform.parent == null)
					DestroyObject (go);
			invokes.Clear ();
			coroutines.Clear ();
			activeScene = pendingScene = -1;
			Time.time = Time.timeSinceLevelLoad = 0;
			Time.timeScale = 1;
			AudioListener.volume = 1;
			RenderSettings.skybox = null;
			PlayerPrefs.DeleteAll ();
		}

		static void Load ()
		{
			int index = pendingScene;
			pendingScene = -1;
			foreach (var go in objects.ToArray ())
				if (go.transform.parent == null && !go.kept)
					DestroyObject (go);
			activeScene = index;
			Time.timeSinceLevelLoad = 0;
			int first = behaviours.Count;
			loading = true;
			Scenes [index] ();
			loading = false;
			foreach (var b in behaviours.Skip (first).ToArray ())
				if (!b.awoken && !b.destroyed && b.gameObject.activeInHierarchy)
					Wake (b);
			if (pendingOperation != null)
				pendingOperation.isDone = true;
			pendingOperation = null;
		}

		static bool Live (MonoBehaviour b) => !b.destroyed && b.awoken && b.gameObject.activeInHierarchy;

		internal static void Added (Component c)
		{
			if (c is MonoBehaviour b) {
				behaviours.Add (b);
				// Outside a scene build, Awake and OnEnable run inside AddComponent, as in Unity.
				// During a build they wait until the build ends.
				if (!loading && c.gameObject.activeInHierarchy)
					Wake (b);
			}
		}

		static void Wake (MonoBehaviour b)
		{
			if (!b.awoken) {
				b.awoken = true;
				Send (b, "Awake");
			}
			if (!b.destroyed)
				Send (b, "OnEnable");
		}

		/// <summary>Awake and OnEnable, or OnDisable, down the active part of the object's tree.</summary>
		internal static void Activate (GameObject go, bool on)
		{
			if (loading)
				return;
			foreach (var b in go.components.OfType<MonoBehaviour> ().ToArray ())
				if (on)
					Wake (b);
				else if (b.awoken)
					Send (b, "OnDisable");
			for (int i = 0; i < go.transform.childCount; i++) {
				var child = go.transform.GetChild (i).gameObject;
				if (child.activeSelf)
					Activate (child, on);
			}
		}

		internal static void DestroyObject (GameObject go)
		{
			if (go.destroyed)
				return;
			if (go.activeInHierarchy)
				Activate (go, false);
			go.transform.SetParent (null);
			MarkDestroyed (go);
		}

		static void MarkDestroyed (GameObject go)
		{
			go.destroyed = true;
			objects.Remove (go);
			foreach (var c in go.components) {
				c.destroyed = true;
				behaviours.Remove (c as MonoBehaviour);
			}
			for (int i = 0; i < go.transform.childCount; i++)
				MarkDestroyed (go.transform.GetChild (i).gameObject);
		}

		/// <summary>Calls a method by name, private ones too, as Unity sends its messages.</summary>
		static object Send (MonoBehaviour b, string method)
		{
			var m = b.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			try {
				return m?.Invoke (b, null);
			} catch (TargetInvocationException e) {
				// The script's exception reaches the caller and stops the frame, whereas Unity
				// logs it and goes on.
				ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
				throw;
			}
		}
	}
}
