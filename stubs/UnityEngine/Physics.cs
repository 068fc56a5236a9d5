// Stand-in for the Unity engine's physics: axis-aligned box colliders, rays against them, layer
// masks, trigger messages and the Rigidbody's rotation. Nothing falls or collides.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine {
	public struct Ray {
		public Vector3 origin;
		public Vector3 direction;

		public Ray (Vector3 origin, Vector3 direction) {
			this.origin = origin;
			this.direction = Vector3.Normalize (direction);
		}
	}

	public struct RaycastHit {
		public Vector3 point;
		public float distance;
		public Collider collider;
	}

	public class Collider : Component {
		public bool isTrigger;

		internal virtual Vector3 Min { get { return transform.position; } }
		internal virtual Vector3 Max { get { return transform.position; } }
	}

	/// <summary>
	/// A box around its object's position, offset by center; rotation and scale are not applied.
	/// </summary>
	public class BoxCollider : Collider {
		public Vector3 center;
		public Vector3 size = new Vector3 (1, 1, 1);

		internal override Vector3 Min { get { return transform.position + center - size / 2f; } }
		internal override Vector3 Max { get { return transform.position + center + size / 2f; } }
	}

	public class Rigidbody : Component {
		public void MoveRotation (Quaternion rotation) {
			transform.rotation = rotation;
		}
	}

	public static class LayerMask {
		// The layers of this project's tag manager: Unity's built-in ones and user layer 8.
		static readonly string[] layers = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "", "Shootable" };

		public static int NameToLayer (string layerName) {
			return Array.IndexOf (layers, layerName);
		}

		public static int GetMask (params string[] layerNames) {
			return layerNames.Select (NameToLayer).Where (l => l >= 0).Aggregate (0, (mask, l) => mask | 1 << l);
		}
	}

	public static class Physics {
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)> ();

		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo) {
			return Raycast (new Ray (origin, direction), out hitInfo, Mathf.Infinity, ~0);
		}

		/// <summary>
		/// The nearest collider on the mask that the ray enters within maxDistance; a collider that
		/// the ray starts inside is not hit.
		/// </summary>
		public static bool Raycast (Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask) {
			hitInfo = new RaycastHit { distance = Mathf.Infinity };
			Vector3 direction = Vector3.Normalize (ray.direction);
			foreach (Collider collider in Colliders ().Where (c => (layerMask & 1 << c.gameObject.layer) != 0)) {
				float enter = Enter (ray.origin, direction, collider.Min, collider.Max);
				if (enter > 0f && enter <= maxDistance && enter < hitInfo.distance) {
					hitInfo = new RaycastHit { point = ray.origin + direction * enter, distance = enter, collider = collider };
				}
			}
			return hitInfo.collider != null;
		}

		// The distance at which the ray enters the box, or -1 when it misses or starts inside.
		static float Enter (Vector3 origin, Vector3 direction, Vector3 min, Vector3 max) {
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			float[] o = { origin.x, origin.y, origin.z }, d = { direction.x, direction.y, direction.z };
			float[] lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
			for (int i = 0; i < 3; i++) {
				if (Math.Abs (d [i]) < 1e-6f) {
					if (o [i] < lo [i] || o [i] > hi [i]) {
						return -1f;
					}
					continue;
				}
				float t1 = (lo [i] - o [i]) / d [i], t2 = (hi [i] - o [i]) / d [i];
				near = Math.Max (near, Math.Min (t1, t2));
				far = Math.Min (far, Math.Max (t1, t2));
			}
			return near <= far && near > 0f ? near : -1f;
		}

		/// <summary>
		/// Sends OnTriggerEnter, OnTriggerStay and OnTriggerExit to both objects of each trigger
		/// and other collider that overlap.
		/// </summary>
		internal static void StepTriggers () {
			List<Collider> colliders = Colliders ().ToList ();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)> ();
			foreach (Collider trigger in colliders.Where (c => c.isTrigger)) {
				foreach (Collider other in colliders.Where (c => !c.isTrigger && c.gameObject != trigger.gameObject && Overlap (trigger, c))) {
					now.Add ((trigger, other));
				}
			}
			foreach ((Collider trigger, Collider other) in now) {
				string message = touching.Contains ((trigger, other)) ? "OnTriggerStay" : "OnTriggerEnter";
				SceneManager.SendMessage (trigger.gameObject, message, other);
				SceneManager.SendMessage (other.gameObject, message, trigger);
			}
			// A pair that ended because an object was hidden or destroyed gets no exit.
			foreach ((Collider trigger, Collider other) in touching.Where (p => !now.Contains (p) && colliders.Contains (p.Item1) && colliders.Contains (p.Item2))) {
				SceneManager.SendMessage (trigger.gameObject, "OnTriggerExit", other);
				SceneManager.SendMessage (other.gameObject, "OnTriggerExit", trigger);
			}
			touching = now;
		}

		internal static void Clear () {
			touching.Clear ();
		}

		static bool Overlap (Collider a, Collider b) {
			Vector3 aMin = a.Min, aMax = a.Max, bMin = b.Min, bMax = b.Max;
			return aMin.x < bMax.x && bMin.x < aMax.x && aMin.y < bMax.y && bMin.y < aMax.y && aMin.z < bMax.z && bMin.z < aMax.z;
		}

		static IEnumerable<Collider> Colliders () {
			return Object.FindObjectsOfType<Collider> ();
		}
	}
}
