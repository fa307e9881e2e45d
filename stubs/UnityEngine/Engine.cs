// Stand-in for the Unity engine: time, input, screen, level loading, saved prefs, and the host's
// part, Engine, which runs frames as the engine's player loop does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Time {
		public static float deltaTime { get; internal set; }
	}

	//values the host sets, 0 when unset
	public static class Input {
		public static Dictionary<string, float> axes = new Dictionary<string, float> ();
		public static bool anyKey;
		public static Vector3 acceleration;

		public static float GetAxis (string axisName) {
			float value;
			axes.TryGetValue (axisName, out value);
			return value;
		}
	}

	public static class Screen {
		public static int width, height, sleepTimeout;
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public static class Application {
		public static string[] levels = new string[0]; //the build order, set by the host
		public static int loadedLevel { get; internal set; }
		internal static string pending;

		//takes effect at the end of the frame
		public static void LoadLevel (string name) {
			pending = name;
		}

		public static void LoadLevel (int index) {
			pending = levels[index];
		}
	}

	//a "key=value" line each in a plain text file in the working folder, so they last between runs
	public static class PlayerPrefs {
		const string file = "PlayerPrefs.txt";

		static Dictionary<string, int> Read () {
			Dictionary<string, int> prefs = new Dictionary<string, int> ();
			if (File.Exists (file))
				foreach (string line in File.ReadAllLines (file))
					prefs[line.Split ('=')[0]] = int.Parse (line.Split ('=')[1]);
			return prefs;
		}

		public static int GetInt (string key) {
			int value;
			Read ().TryGetValue (key, out value);
			return value;
		}

		public static void SetInt (string key, int value) {
			Dictionary<string, int> prefs = Read ();
			prefs[key] = value;
			File.WriteAllLines (file, prefs.Select (p => p.Key + "=" + p.Value));
		}
	}

	//the host's part
	public static class Engine {
		public static Action<string> buildScene; //the host builds the named scene's objects
		internal static List<Component> added = new List<Component> ();
		internal static List<GameObject> kept = new List<GameObject> ();
		static List<Routine> routines = new List<Routine> ();
		static float now;

		internal class Routine {
			public MonoBehaviour owner;
			public IEnumerator steps;
			public float wake;
		}

		//Awake for all new scripts, then their Start, Update, due coroutines, OnGUI, a pending load
		public static void Frame (float deltaTime) {
			Time.deltaTime = deltaTime;
			now += deltaTime;
			MonoBehaviour[] fresh = added.OfType<MonoBehaviour> ().Where (s => s.gameObject.activeInHierarchy).ToArray ();
			added.Clear ();
			foreach (MonoBehaviour script in fresh)
				Call (script, "Awake");
			foreach (MonoBehaviour script in fresh)
				Call (script, "Start");
			Each ("Update");
			foreach (Routine routine in routines.ToArray ())
				if (!routine.owner.gameObject.activeInHierarchy)
					routines.Remove (routine);
				else if (routine.wake <= now)
					Resume (routine);
			GUI.drawn.Clear ();
			if (GUI.click != null) { //the click's input event comes before the repaint that is recorded
				Each ("OnGUI");
				GUI.drawn.Clear ();
				GUI.click = null;
			}
			Each ("OnGUI");
			if (Application.pending != null)
				Load ();
		}

		//removes every object, kept ones too, and what the host set
		public static void Reset () {
			foreach (GameObject g in GameObject.all.ToArray ())
				Destroy (g);
			kept.Clear ();
			added.Clear ();
			routines.Clear ();
			Application.pending = null;
			GUI.click = null;
			GUI.drawn.Clear ();
			AudioSource.played.Clear ();
			Input.axes.Clear ();
			Input.anyKey = false;
			Input.acceleration = new Vector3 ();
		}

		static void Each (string message) {
			foreach (MonoBehaviour script in GameObject.all.SelectMany (g => g.components).OfType<MonoBehaviour> ().ToArray ())
				if (script.enabled && script.gameObject.activeInHierarchy)
					Call (script, message);
		}

		//messages are found by name, private or public
		internal static void Call (MonoBehaviour script, string message, params object[] args) {
			MethodInfo method = script.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke (script, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		//runs to the next yield, then waits for it
		internal static void Resume (Routine routine) {
			routines.Remove (routine);
			if (routine.steps.MoveNext ()) {
				WaitForSeconds wait = routine.steps.Current as WaitForSeconds;
				routine.wake = now + (wait != null ? wait.seconds : 0);
				routines.Add (routine);
			}
		}

		//every object not kept by DontDestroyOnLoad goes, then the host builds the scene
		static void Load () {
			string name = Application.pending;
			Application.pending = null;
			Application.loadedLevel = Array.IndexOf (Application.levels, name);
			foreach (GameObject g in GameObject.all.ToArray ())
				if (!kept.Contains (g))
					Destroy (g);
			buildScene (name);
		}

		static void Destroy (GameObject g) {
			GameObject.all.Remove (g);
			g.destroyed = true;
			foreach (Component component in g.components)
				component.destroyed = true;
		}
	}
}
