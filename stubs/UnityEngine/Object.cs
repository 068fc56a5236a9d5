// Stand-in for the Unity engine's objects: Object, GameObject, Component, Behaviour, MonoBehaviour
// and Transform. The scene that holds them and runs their frames is SceneManager.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine {
	public class Object {
		internal bool destroyed;

		public virtual string name { get; set; }

		/// <summary>
		/// Removes a game object and its children from the scene at once.
		/// </summary>
		public static void Destroy (Object obj) {
			if (obj is GameObject go) {
				foreach (GameObject child in go.Children ()) {
					Destroy (child);
				}
				go.destroyed = true;
				SceneManager.objects.Remove (go);
			}
		}

		/// <summary>
		/// Clones a game object with its components into the scene; the clone wakes at once.
		/// </summary>
		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object {
			GameObject source = original as GameObject;
			GameObject clone = new GameObject (source.name + "(Clone)");
			clone.tag = source.tag;
			clone.layer = source.layer;
			foreach (Component component in source.components.Where (c => !(c is Transform))) {
				clone.components.Add (component.CopyTo (clone));
			}
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			SceneManager.Wake (clone);
			return clone as T;
		}

		/// <summary>
		/// The components of type T on active objects.
		/// </summary>
		public static T[] FindObjectsOfType<T> () {
			return SceneManager.objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components.OfType<T> ()).ToArray ();
		}
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component> ();

		public string tag = "Untagged";
		public int layer;
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			SceneManager.objects.Add (this);
		}

		public bool active { get { return activeSelf; } }

		public bool activeInHierarchy {
			get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value) {
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}

		/// <summary>
		/// Looks on this object, then down its active children.
		/// </summary>
		public T GetComponentInChildren<T> () {
			T found = GetComponent<T> ();
			foreach (GameObject child in Children ().Where (c => c.activeInHierarchy && found == null)) {
				found = child.GetComponentInChildren<T> ();
			}
			return found;
		}

		internal IEnumerable<GameObject> Children () {
			return SceneManager.objects.Where (o => o.transform.parent == transform).ToList ();
		}

		public static GameObject Find (string name) {
			return SceneManager.objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy);
		}

		public static GameObject FindWithTag (string tag) {
			return SceneManager.objects.FirstOrDefault (o => o.tag == tag && o.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			return FindWithTag (tag);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public override string name { get { return gameObject.name; } }

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}

		public T GetComponentInChildren<T> () {
			return gameObject.GetComponentInChildren<T> ();
		}

		internal virtual Component CopyTo (GameObject owner) {
			Component copy = (Component)MemberwiseClone ();
			copy.gameObject = owner;
			return copy;
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;
		internal List<Coroutine> coroutines = new List<Coroutine> ();

		public static void print (object message) {
			Debug.Log (message);
		}

		/// <summary>
		/// Runs the named method up to its first yield, then once a frame while it waits.
		/// </summary>
		public void StartCoroutine (string methodName) {
			Coroutine routine = new Coroutine (methodName, (IEnumerator)SceneManager.Call (this, methodName));
			coroutines.Add (routine);
			routine.Step (this);
		}

		public void StopCoroutine (string methodName) {
			coroutines.RemoveAll (c => c.name == methodName);
		}

		internal override Component CopyTo (GameObject owner) {
			MonoBehaviour copy = (MonoBehaviour)base.CopyTo (owner);
			copy.awoken = copy.started = false;
			copy.coroutines = new List<Coroutine> ();
			return copy;
		}
	}

	public class Coroutine {
		internal readonly string name;
		readonly IEnumerator body;
		float wait;

		internal Coroutine (string name, IEnumerator body) {
			this.name = name;
			this.body = body;
		}

		internal void Tick (MonoBehaviour owner) {
			wait -= Time.deltaTime;
			if (wait <= 0f) {
				Step (owner);
			}
		}

		internal void Step (MonoBehaviour owner) {
			if (body.MoveNext ()) {
				wait = (body.Current as WaitForSeconds)?.seconds ?? 0f;
			} else {
				owner.coroutines.Remove (this);
			}
		}
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	/// <summary>
	/// Position and rotation, kept relative to the parent so that children follow it.
	/// </summary>
	public class Transform : Component {
		Transform parentTransform;
		Vector3 localPosition;
		Quaternion localRotation = Quaternion.identity;

		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 keptPosition = position;
				Quaternion keptRotation = rotation;
				parentTransform = value;
				position = keptPosition;
				rotation = keptRotation;
			}
		}

		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse (parent.rotation) * (value - parent.position); }
		}

		public Quaternion rotation {
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse (parent.rotation) * value; }
		}

		public Vector3 forward {
			get { return rotation * Vector3.forward; }
			set { rotation = Quaternion.LookRotation (value); }
		}

		public void Rotate (Vector3 eulerAngles) {
			localRotation = localRotation * Quaternion.Euler (eulerAngles);
		}

		public Vector3 InverseTransformDirection (Vector3 direction) {
			return Quaternion.Inverse (rotation) * direction;
		}
	}
}
