// Stand-in for Unity's player loop and scene loading; not a Unity API. The example registers its
// scenes and prefabs here, and the console player runs the frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>
		/// Every frame advances the clock by this fixed 20 ms, scaled by Time.timeScale. In Unity,
		/// deltaTime instead follows the real time that has passed.
		/// </summary>
		internal const long FrameMs = 20;

		internal static List<GameObject> objects = new List<GameObject> ();
		internal static List<Object> destroyed = new List<Object> ();
		internal static List<string> events = new List<string> ();
		internal static long frame, scaledMs, deltaMs;
		static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>> ();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo> ();
		static bool quiet;
		static int pendingScene = -1;

		internal static string SceneName { get; private set; }

		internal static bool QuitRequested { get; set; }

		// Adds a scene to the build order; a scene added again under its name keeps its index.
		public static void AddScene (string name, Action build)
		{
			int index = scenes.FindIndex (s => s.Key == name);
			KeyValuePair<string, Action> scene = new KeyValuePair<string, Action> (name, build);
			if (index < 0) {
				scenes.Add (scene);
			} else {
				scenes [index] = scene;
			}
		}

		// A prefab is built like a scene object but stays out of the scene, for Instantiate.
		public static GameObject Prefab (string name)
		{
			GameObject go = new GameObject (name);
			go.prefab = true;
			return go;
		}

		// Clears the scene, time, input and PlayerPrefs, as a fresh start of the game.
		internal static void Reset ()
		{
			objects.Clear ();
			destroyed.Clear ();
			events.Clear ();
			frame = scaledMs = 0;
			pendingScene = -1;
			SceneName = null;
			QuitRequested = false;
			Time.timeScale = 1;
			Input.escape = Input.mouse = false;
			Screen.sleepTimeout = SleepTimeout.SystemSetting;
			PlayerPrefs.DeleteAll ();
		}

		internal static void Event (string text)
		{
			events.Add (text);
		}

		internal static long Ms (float seconds)
		{
			return (long)Math.Round (seconds * 1000);
		}

		internal static void LoadScene (string name)
		{
			int index = scenes.FindIndex (s => s.Key == name);
			if (index < 0) {
				Event ("error: scene " + name + " is not in the build");
			} else {
				LoadScene (index);
			}
		}

		internal static void LoadScene (int index)
		{
			pendingScene = index;
		}

		internal static GameObject Root (GameObject go)
		{
			return go.transform.parent == null ? go : Root (go.transform.parent.gameObject);
		}

		static bool IsUnder (GameObject go, GameObject top)
		{
			return go == top || (go.transform.parent != null && IsUnder (go.transform.parent.gameObject, top));
		}

		static List<GameObject> Subtree (GameObject top)
		{
			return objects.Where (go => IsUnder (go, top)).ToList ();
		}

		internal static IEnumerable<GameObject> Live ()
		{
			return objects.Where (go => !Root (go).prefab);
		}

		// The live objects that are active in the hierarchy, in creation order.
		internal static IEnumerable<GameObject> Active ()
		{
			return Live ().Where (go => go.activeInHierarchy);
		}

		static bool IsLive (GameObject go)
		{
			return go.Alive && !Root (go).prefab;
		}

		static bool Running (Behaviour b)
		{
			return b.Alive && b.gameObject.activeInHierarchy;
		}

		static List<Behaviour> Behaviours ()
		{
			return Active ().SelectMany (go => go.components).OfType<Behaviour> ().ToList ();
		}

		// Unity logs an exception from a script and goes on with the frame.
		internal static void Guard (Action action)
		{
			try {
				action ();
			} catch (Exception e) {
				Exception cause = e is TargetInvocationException ? e.InnerException : e;
				Event ("error: " + cause.GetType ().Name + ": " + cause.Message);
			}
		}

		internal static void Call (object target, string name)
		{
			Type type = target.GetType ();
			string key = type.FullName + "." + name;
			MethodInfo method;
			if (!methods.TryGetValue (key, out method)) {
				for (Type t = type; method == null && t != null; t = t.BaseType) {
					method = t.GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				}
				methods [key] = method;
			}
			if (method != null) {
				Guard (() => method.Invoke (target, null));
			}
		}

		static void Wake (Behaviour b)
		{
			if (!b.awoken) {
				b.awoken = true;
				Call (b, "Awake");
			}
			if (b.enabled && Running (b)) {
				Call (b, "OnEnable");
			}
		}

		static void Activate (List<GameObject> list)
		{
			foreach (Behaviour b in list.SelectMany (go => go.components).OfType<Behaviour> ().ToList ()) {
				Wake (b);
			}
		}

		static void Deactivate (List<GameObject> list)
		{
			foreach (Behaviour b in list.SelectMany (go => go.components).OfType<Behaviour> ().ToList ()) {
				if (b.enabled && b.awoken) {
					Call (b, "OnDisable");
				}
				MonoBehaviour mono = b as MonoBehaviour;
				if (mono != null) {
					mono.coroutines.Clear ();
				}
			}
		}

		internal static void Added (Component component)
		{
			Behaviour b = component as Behaviour;
			if (!quiet && b != null && IsLive (b.gameObject) && b.gameObject.activeInHierarchy) {
				Wake (b);
			}
		}

		internal static void SetActive (GameObject go, bool value)
		{
			if (go.active == value) {
				return;
			}
			if (quiet || !IsLive (go)) {
				go.active = value;
				return;
			}
			List<GameObject> before = Subtree (go).Where (o => o.activeInHierarchy).ToList ();
			go.active = value;
			if (value) {
				Activate (Subtree (go).Where (o => o.activeInHierarchy).ToList ());
			} else {
				Deactivate (before);
			}
		}

		// Disabling a behaviour calls OnDisable but, as in Unity, leaves its coroutines running.
		internal static void Enabled (Behaviour b)
		{
			if (quiet || !IsLive (b.gameObject) || !b.gameObject.activeInHierarchy) {
				return;
			}
			if (b.enabled) {
				Wake (b);
			} else if (b.awoken) {
				Call (b, "OnDisable");
			}
		}

		// Copies the object and its children; references inside the copy point to the copies.
		internal static GameObject Clone (GameObject original)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object> ();
			bool wasQuiet = quiet;
			quiet = true;
			foreach (GameObject source in Subtree (original)) {
				GameObject copy = new GameObject (source == original ? source.name + "(Clone)" : source.name);
				copy.tag = source.tag;
				copy.active = source.active;
				copy.components = source.components.Select (c => {
					Component k = (Component)c.Copy ();
					k.gameObject = copy;
					k.Copied ();
					map [c] = k;
					return k;
				}).ToList ();
				map [source] = copy;
			}
			foreach (Component k in map.Values.OfType<Component> ()) {
				for (Type t = k.GetType (); t != typeof(Object); t = t.BaseType) {
					foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						Object value = f.GetValue (k) as Object;
						if (!ReferenceEquals (value, null) && map.ContainsKey (value)) {
							f.SetValue (k, map [value]);
						}
					}
				}
			}
			quiet = wasQuiet;
			GameObject root = (GameObject)map [original];
			root.transform.parent = null;
			if (!quiet) {
				Activate (Subtree (root).Where (go => go.activeInHierarchy).ToList ());
			}
			return root;
		}

		internal static void Step (MonoBehaviour b, Coroutine c)
		{
			bool more = false;
			Guard (() => more = c.routine.MoveNext ());
			if (!more || !b.coroutines.Contains (c)) {
				b.coroutines.Remove (c);
				return;
			}
			WaitForSeconds wait = c.routine.Current as WaitForSeconds;
			c.resumeFrame = frame + 1;
			c.resumeAt = wait == null ? 0 : scaledMs + Ms (wait.seconds);
		}

		static void RunStarts ()
		{
			foreach (Behaviour b in Behaviours ()) {
				if (!b.started && b.enabled && Running (b)) {
					b.started = true;
					Call (b, "Start");
				}
			}
		}

		// One frame: Start, Update, coroutines, Invoke, then what waits for the end of the frame.
		internal static void Frame ()
		{
			// Only Start, Update, coroutines and Invoke run here. Unity also calls FixedUpdate and
			// LateUpdate, which no script receives in this loop.
			deltaMs = (long)Math.Round (FrameMs * Time.timeScale);
			RunStarts ();
			foreach (Behaviour b in Behaviours ()) {
				if (b.started && b.enabled && Running (b)) {
					Call (b, "Update");
				}
			}
			foreach (MonoBehaviour b in Behaviours ().OfType<MonoBehaviour> ()) {
				foreach (Coroutine c in b.coroutines.ToList ()) {
					if (Running (b) && b.coroutines.Contains (c) && frame >= c.resumeFrame && scaledMs >= c.resumeAt) {
						Step (b, c);
					}
				}
			}
			foreach (MonoBehaviour b in Live ().SelectMany (go => go.components).OfType<MonoBehaviour> ().ToList ()) {
				foreach (KeyValuePair<string, long> invoke in b.invokes.ToList ()) {
					if (b.Alive && scaledMs >= invoke.Value) {
						b.invokes.Remove (invoke);
						Call (b, invoke.Key);
					}
				}
			}
			Input.escape = Input.mouse = false;
			EndOfFrame ();
			frame++;
			scaledMs += deltaMs;
		}

		static void EndOfFrame ()
		{
			while (destroyed.Count > 0) {
				Object obj = destroyed [0];
				destroyed.RemoveAt (0);
				Remove (obj);
			}
			if (pendingScene >= 0) {
				int index = pendingScene;
				pendingScene = -1;
				foreach (GameObject go in objects.Where (o => !Root (o).kept).ToList ()) {
					Remove (go);
				}
				Build (index);
				RunStarts ();
			}
		}

		/// <summary>
		/// No OnDestroy is called on removed components or objects. Unity calls OnDestroy on
		/// destroyed scripts that had been active.
		/// </summary>
		static void Remove (Object obj)
		{
			if (!obj) {
				return;
			}
			GameObject go = obj as GameObject;
			if (go == null) {
				Component component = (Component)obj;
				Behaviour b = component as Behaviour;
				if (b != null && b.enabled && b.awoken && Running (b)) {
					Call (b, "OnDisable");
				}
				component.gameObject.components.Remove (component);
				return;
			}
			List<GameObject> subtree = Subtree (go);
			Deactivate (subtree.Where (o => o.activeInHierarchy).ToList ());
			foreach (GameObject o in subtree) {
				o.destroyedNow = true;
				objects.Remove (o);
			}
		}

		// Every object is created and wired first, then Awake and OnEnable run on the active ones.
		static void Build (int index)
		{
			SceneName = scenes [index].Key;
			int first = objects.Count;
			quiet = true;
			scenes [index].Value ();
			quiet = false;
			Activate (objects.Skip (first).Where (go => IsLive (go) && go.activeInHierarchy).ToList ());
		}
	}
}
