// Stand-in for the Unity engine's audio, camera, animator, light, line renderer and particle
// system: they keep the state set on them; nothing is heard or drawn.
using System.Collections.Generic;

namespace UnityEngine {
	public class AudioClip : Object {
	}

	public static class AudioListener {
		public static bool pause;
	}

	/// <summary>
	/// time is the play position in seconds; it advances while playing and the listener isn't
	/// paused.
	/// </summary>
	public class AudioSource : Behaviour {
		public AudioClip clip;
		public float time;
		public bool mute;
		public float minDistance = 1f;
		public bool isPlaying { get; private set; }

		public void Play () {
			isPlaying = true;
		}

		public void Stop () {
			isPlaying = false;
			time = 0f;
		}

		public void PlayOneShot (AudioClip oneShot) {
		}

		internal void Advance (float seconds) {
			if (isPlaying && !AudioListener.pause) {
				time += seconds;
			}
		}
	}

	public class Camera : Behaviour {
		public float orthographicSize = 5f;

		/// <summary>
		/// The camera tagged MainCamera.
		/// </summary>
		public static Camera main {
			get { return GameObject.FindWithTag ("MainCamera")?.GetComponent<Camera> (); }
		}
	}

	public class Animator : Behaviour {
		readonly Dictionary<string, object> parameters = new Dictionary<string, object> ();

		public void SetBool (string name, bool value) { parameters [name] = value; }
		public void SetFloat (string name, float value) { parameters [name] = value; }
		public void SetTrigger (string name) { parameters [name] = true; }
	}

	public class Light : Behaviour {
	}

	public class LineRenderer : Behaviour {
		readonly Vector3[] positions = new Vector3[2];

		public void SetPosition (int index, Vector3 position) { positions [index] = position; }
	}

	public class ParticleSystem : Component {
		public bool isPlaying { get; private set; }

		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}
}
