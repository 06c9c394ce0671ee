// A plain stand-in for the Unity engine, the host: only the members the scripts use, and what
// example/Example.cs needs to play the engine's part. No animator controller, physics or rendering.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		// A copy of a GameObject, with new components of the same types, in the scene.
		public static T Instantiate<T> (T original) where T : Object {
			GameObject source = original as GameObject;
			GameObject copy = new GameObject (source.tag);
			copy.transform.position = source.transform.position;
			foreach (Component c in source.components)
				if (!(c is Transform))
					copy.AddComponent (c.GetType ());
			return copy as T;
		}
	}

	public class GameObject : Object {
		public static readonly List<GameObject> scene = new List<GameObject> ();

		public string tag;
		public readonly Transform transform;
		public bool activeSelf { get; private set; }
		internal readonly List<Component> components = new List<Component> ();

		public GameObject (string tag = "Untagged") {
			this.tag = tag;
			activeSelf = true;
			transform = AddComponent <Transform> ();
			scene.Add (this);
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			return scene.Find (g => g.tag == tag);
		}

		public T AddComponent<T> () where T : Component {
			return (T) AddComponent (typeof (T));
		}

		internal Component AddComponent (Type type) {
			Component c = (Component) Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public void SetActive (bool value) {
			activeSelf = value;
		}

		// Calls the method of that name, private ones too, on each component.
		public void SendMessage (string methodName, object value = null) {
			foreach (Component c in components.ToArray ()) {
				MethodInfo m = c.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (m != null)
					m.Invoke (c, m.GetParameters ().Length == 0 ? null : new object[] { value });
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}

		public T GetComponentInParent<T> () {
			for (Transform t = transform; t != null; t = t.parent) {
				T found = t.GetComponent<T> ();
				if (found != null)
					return found;
			}
			return default (T);
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Transform parent;
	}

	public class MonoBehaviour : Component {}
	public class Collider : Component {}
	public class AudioSource : Component {}

	public class CharacterController : Collider {
		public bool enabled = true;
	}

	public class ParticleSystem : Component {
		public void Play () {}
	}

	public class Animator : Component {
		public float speed = 1;
		// Set by the host: the current layer-0 state and whether a transition runs in this frame.
		public int stateHash;
		public bool inTransition;
		readonly Dictionary<int, bool> bools = new Dictionary<int, bool> ();

		// FNV-1a: the same name always gives the same id.
		public static int StringToHash (string name) {
			int hash = -2128831035;
			foreach (char c in name)
				hash = (hash ^ c) * 16777619;
			return hash;
		}

		public void SetBool (int id, bool value) {
			bools[id] = value;
		}

		public bool GetBool (int id) {
			return bools.ContainsKey (id) && bools[id];
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo (int layerIndex) {
			return new AnimatorStateInfo { nameHash = stateHash };
		}

		public bool IsInTransition (int layerIndex) {
			return inTransition;
		}
	}

	public struct AnimatorStateInfo {
		public int nameHash;
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x; this.y = y; this.z = z;
		}

		public override string ToString () {
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}

	public struct Quaternion {
		public float x, y, z, w;

		// Rotates about z, then x, then y, as Unity does.
		public static Quaternion Euler (float x, float y, float z) {
			double r = Math.PI / 360;
			double cx = Math.Cos (x * r), sx = Math.Sin (x * r), cy = Math.Cos (y * r);
			double sy = Math.Sin (y * r), cz = Math.Cos (z * r), sz = Math.Sin (z * r);
			return new Quaternion {
				x = (float) (cy * sx * cz + sy * cx * sz), y = (float) (sy * cx * cz - cy * sx * sz),
				z = (float) (cy * cx * sz - sy * sx * cz), w = (float) (cy * cx * cz + sy * sx * sz)
			};
		}
	}

	public enum KeyCode { C, E, Z }

	public static class Input {
		// Set by the host: the keys pressed in this frame.
		public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode> ();

		public static bool GetKeyDown (KeyCode key) {
			return keysDown.Contains (key);
		}
	}

	public static class Screen {
		public static bool lockCursor;
	}

	public static class Mathf {
		public static float Min (float a, float b) {
			return Math.Min (a, b);
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}
}
