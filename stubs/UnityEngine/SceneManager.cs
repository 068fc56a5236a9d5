// Stand-in for the Unity engine's scene and frame loop. The start builds a level's objects in
// code, then calls RunFrame once a frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		/// <summary>
		/// The seconds that one frame, and one physics step, take.
		/// </summary>
		public const float frameTime = 0.02f;

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();

		/// <summary>
		/// One frame: Awake and Start for what is new, FixedUpdate and the triggers while time runs,
		/// Update, the coroutines, then the audio clock.
		/// </summary>
		public static void RunFrame () {
			foreach (GameObject go in objects.Where (o => o.activeInHierarchy).ToList ()) {
				Wake (go);
			}
			foreach (MonoBehaviour behaviour in Behaviours ().Where (b => !b.started)) {
				behaviour.started = true;
				Call (behaviour, "Start");
			}
			if (Time.timeScale > 0f) {
				Send ("FixedUpdate");
				Physics.StepTriggers ();
			}
			Send ("Update");
			foreach (MonoBehaviour behaviour in objects.SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ()) {
				foreach (Coroutine routine in behaviour.coroutines.ToList ()) {
					if (behaviour.coroutines.Contains (routine) && !behaviour.gameObject.destroyed) {
						routine.Tick (behaviour);
					}
				}
			}
			foreach (AudioSource source in objects.SelectMany (o => o.components.OfType<AudioSource> ())) {
				source.Advance (frameTime);
			}
		}

		/// <summary>
		/// Empties the scene before a level is built.
		/// </summary>
		public static void Clear () {
			foreach (GameObject go in objects) {
				go.destroyed = true;
			}
			objects.Clear ();
			Physics.Clear ();
		}

		/// <summary>
		/// Takes an object out of the scene to serve as a prefab for Instantiate.
		/// </summary>
		public static void Prefab (GameObject go) {
			objects.Remove (go);
		}

		/// <summary>
		/// Calls Awake, once, on the behaviours of an active object.
		/// </summary>
		internal static void Wake (GameObject go) {
			foreach (MonoBehaviour behaviour in go.components.OfType<MonoBehaviour> ().Where (b => !b.awoken).ToList ()) {
				behaviour.awoken = true;
				Call (behaviour, "Awake");
			}
		}

		internal static void SendMessage (GameObject go, string message, object argument) {
			foreach (MonoBehaviour behaviour in go.components.OfType<MonoBehaviour> ().Where (b => b.enabled && go.activeInHierarchy).ToList ()) {
				Call (behaviour, message, argument);
			}
		}

		/// <summary>
		/// Calls the named method, private or public, when the behaviour has one.
		/// </summary>
		internal static object Call (MonoBehaviour behaviour, string message, params object[] arguments) {
			if (!methods.TryGetValue ((behaviour.GetType (), message), out MethodInfo method)) {
				method = behaviour.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				methods [(behaviour.GetType (), message)] = method;
			}
			if (method == null) {
				return null;
			}
			object[] passed = method.GetParameters ().Length == 0 ? null : arguments;
			return method.Invoke (behaviour, BindingFlags.DoNotWrapExceptions, null, passed, null);
		}

		static void Send (string message) {
			foreach (MonoBehaviour behaviour in Behaviours ().Where (b => b.started)) {
				if (behaviour.enabled && behaviour.gameObject.activeInHierarchy) {
					Call (behaviour, message);
				}
			}
		}

		// The enabled behaviours on active objects, as the frame starts the step.
		static List<MonoBehaviour> Behaviours () {
			return Object.FindObjectsOfType<MonoBehaviour> ().Where (b => b.enabled).ToList ();
		}
	}
}
