// Stand-in for the Unity engine: the audio, particle, animator, renderer and collider components
// and the attributes the game's scripts use. Nothing is heard or drawn: plays are recorded.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class AudioClip : Object {
	}

	public class AudioSource : Behaviour {
		public static List<string> played = new List<string> (); //each play, by clip name
		public AudioClip clip;

		public void Play () {
			Record (clip);
		}

		public void PlayOneShot (AudioClip clip) {
			Record (clip);
		}

		public static void PlayClipAtPoint (AudioClip clip, Vector3 position) {
			Record (clip);
		}

		static void Record (AudioClip clip) {
			played.Add (clip ? clip.name : null);
		}
	}

	//no simulation: emitted particles stay counted
	public class ParticleSystem : Component {
		public bool enableEmission = true;
		public int maxParticles = 1000;
		public int particleCount { get; private set; }

		public void Emit (int count) {
			particleCount = Math.Min (maxParticles, particleCount + count);
		}
	}

	public class Animator : Behaviour {
		Dictionary<string, int> values = new Dictionary<string, int> ();

		public void SetInteger (string name, int value) {
			values[name] = value;
		}

		public int GetInteger (string name) {
			int value;
			values.TryGetValue (name, out value);
			return value;
		}
	}

	public class Renderer : Component {
		public bool enabled = true;
	}

	public class SpriteRenderer : Renderer {
	}

	public class Collider2D : Behaviour {
	}

	public class HideInInspector : Attribute {
	}

	public class ExecuteInEditMode : Attribute {
	}
}
