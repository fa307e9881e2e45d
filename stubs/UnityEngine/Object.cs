// Stand-in for the Unity engine: objects, components, scripts and the transform, only as far as
// the game's scripts use them. No physics, rendering or audio output.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Object {
		static int lastId;
		int id = ++lastId; //never 0
		internal bool destroyed;
		public string name;

		public int GetInstanceID () {
			return id;
		}

		//false for null and for what a level load destroyed
		public static implicit operator bool (Object o) {
			return o != null && !o.destroyed;
		}

		public static void DontDestroyOnLoad (Object target) {
			// Casts to GameObject, so a component throws here; Unity accepts a component and keeps
			// its whole object.
			Engine.kept.Add ((GameObject)target);
		}
	}

	public class GameObject : Object {
		internal static List<GameObject> all = new List<GameObject> ();
		internal List<Component> components = new List<Component> ();
		bool activeSelf = true;
		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject (string name) {
			this.name = name;
			all.Add (this);
			transform = AddComponent<Transform> ();
		}

		//active only while it and its parents are
		public bool activeInHierarchy {
			get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value) {
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new () {
			T component = new T ();
			component.gameObject = this;
			component.name = name;
			components.Add (component);
			Engine.added.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public Component GetComponent (string type) {
			return components.Find (c => c.GetType ().Name == type);
		}

		public static GameObject Find (string name) {
			return all.Find (g => g.name == name && g.activeInHierarchy);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag) {
			// An undefined tag gives an empty array in this stub, unlike Unity, which throws.
			return all.Where (g => g.tag == tag && g.activeInHierarchy).ToArray ();
		}

		//calls the method on every script of an active object; the host delivers OnTriggerEnter2D so
		public void SendMessage (string methodName, object value) {
			// A message no script receives is dropped silently here; Unity's default options log
			// an error.
			if (activeInHierarchy)
				foreach (MonoBehaviour script in components.OfType<MonoBehaviour> ().ToArray ())
					Engine.Call (script, methodName, value);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}

		public Component GetComponent (string type) {
			return gameObject.GetComponent (type);
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		public static void print (object message) {
			Console.WriteLine (message);
		}

		public void StartCoroutine (IEnumerator routine) {
			// Returns nothing, unlike Unity, which returns a Coroutine.
			Engine.Resume (new Engine.Routine { owner = this, steps = routine });
		}
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	//rotates about z only; foreach gives the children
	public class Transform : Component, IEnumerable {
		Vector3 place;
		float angle;
		Transform parentTransform;
		List<Transform> children = new List<Transform> ();

		//children move with their parent
		public Vector3 position {
			get { return place; }
			set {
				foreach (Transform child in children)
					child.position += value - place;
				place = value;
			}
		}

		public Vector3 up { get { return new Vector3 (-Sin (), Cos (), 0); } }
		public Vector3 right { get { return new Vector3 (Cos (), Sin (), 0); } }

		float Sin () { return (float)Math.Sin (angle * Math.PI / 180); }
		float Cos () { return (float)Math.Cos (angle * Math.PI / 180); }

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null)
					parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null)
					value.children.Add (this);
			}
		}

		//in the object's own axes, as the engine's default Space.Self
		public void Translate (Vector3 translation) {
			position += translation.x * right + translation.y * up + translation.z * Vector3.forward;
		}

		public void Translate (float x, float y, float z) {
			Translate (new Vector3 (x, y, z));
		}

		public void Rotate (Vector3 eulerAngles) {
			// Only the z angle is kept; Unity also applies x and y.
			angle += eulerAngles.z;
		}

		public void DetachChildren () {
			foreach (Transform child in children.ToArray ())
				child.parent = null;
		}

		public IEnumerator GetEnumerator () {
			return children.ToArray ().GetEnumerator ();
		}
	}
}
