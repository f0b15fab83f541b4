// A plain stand-in for the Unity engine, which is not rebuilt here: only the members that the
// scripts, the host and the tests call. There are no animation clips or browser: Animator and
// Application keep and print what they were told to play or open.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Quaternion {
		public Vector3 eulerAngles;
	}

	public class GameObject {
		// The loaded scene: every object created since the host last cleared it.
		public static List<GameObject> scene = new List<GameObject> ();
		public string name;
		public Transform transform;
		List<Component> components = new List<Component> ();
		bool active = true;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			scene.Add (this);
		}

		public static GameObject Find (string name) {
			return scene.Find (g => g.name == name && g.activeInHierarchy);
		}

		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value) {
			active = value;
		}

		public T AddComponent<T> () where T : Component, new () {
			var c = new T ();
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public T GetComponent<T> () {
			foreach (var c in components)
				if (c is T t)
					return t;
			return default (T);
		}

		// Calls the method of that name, private or not, on each component that has it.
		public void SendMessage (string methodName) {
			foreach (var c in components) {
				var m = c.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (m != null)
					m.Invoke (c, null);
			}
		}
	}

	public class Component {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
	}

	public class MonoBehaviour : Component {
	}

	public class Transform : Component {
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		float angle;
		Transform parentTransform;
		List<Transform> children = new List<Transform> ();

		public Transform parent {
			get { return parentTransform; }
			set { parentTransform = value; value.children.Add (this); }
		}

		public Vector3 position {
			get {
				if (parent == null)
					return localPosition;
				var p = parent.position;
				return new Vector3 (p.x + localPosition.x, p.y + localPosition.y, p.z + localPosition.z);
			}
		}

		// Turning is about z only, reported in [0, 360).
		public Quaternion rotation { get { return new Quaternion { eulerAngles = new Vector3 (0, 0, angle) }; } }

		public int childCount { get { return children.Count; } }

		public Transform FindChild (string name) {
			return children.Find (c => c.gameObject.name == name);
		}

		public void Rotate (float x, float y, float z) {
			angle = ((angle + z) % 360 + 360) % 360;
		}

		public void Translate (float x, float y, float z) {
			localPosition = new Vector3 (localPosition.x + x, localPosition.y + y, localPosition.z + z);
		}
	}

	public class Rigidbody2D : Component {
		// Degrees a second; positive turns z up.
		public float angularVelocity;
		public Vector2 centerOfMass;
	}

	public class TextMesh : Component {
		public string text;
	}

	public class Animator : Component {
		public List<string> played = new List<string> ();

		public void Play (string stateName) {
			played.Add (stateName);
			Console.WriteLine (gameObject.name + " plays " + stateName);
		}
	}

	public static class Application {
		public static string openedURL;

		public static void OpenURL (string url) {
			openedURL = url;
			Console.WriteLine ("opens " + url);
		}
	}

	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new Dictionary<string, int> ();
		public static int GetInt (string key) { return ints.TryGetValue (key, out var v) ? v : 0; }
		public static void SetInt (string key, int value) { ints [key] = value; }
		public static void DeleteAll () { ints.Clear (); }
	}

	public static class Input {
		// The pointer in pixels, moved by the host.
		public static Vector3 mousePosition;
	}

	public static class Random {
		static System.Random generator = new System.Random ();
		public static int Range (int min, int max) { return generator.Next (min, max); }
	}
}
