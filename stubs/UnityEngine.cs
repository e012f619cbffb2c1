// Stand-in for the Unity engine, a host that can't be had here: only what the game's scripts call,
// and PlayerLoop, the host's frame loop. It draws nothing; Animator and AudioSource keep what they
// were last given, and a sound played is logged.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;

		// Carried out at the end of the frame, as the engine does.
		public static void Destroy (Object obj) {
			PlayerLoop.doomed.Add (obj);
		}
		public static GameObject Instantiate (GameObject original) {
			return Instantiate (original, original.transform.position, original.transform.rotation);
		}
		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation) {
			GameObject copy = new GameObject (original.name + "(Clone)") { tag = original.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = original.transform.localScale;
			return copy;
		}
		public static T[] FindObjectsOfType<T> () where T : Object {
			return PlayerLoop.scene.Where (g => g.activeSelf).SelectMany (g => g.components.OfType<T> ()).ToArray ();
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform = new Transform ();
		public bool activeSelf { get; private set; } = true;
		internal List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			PlayerLoop.scene.Add (this);
		}
		public GameObject gameObject { get { return this; } }
		public void SetActive (bool value) {
			activeSelf = value;
		}
		public T GetComponent<T> () where T : Component {
			return components.OfType<T> ().FirstOrDefault ();
		}
		public T AddComponent<T> () where T : Component, new () {
			T component = new T { gameObject = this };
			components.Add (component);
			Call (component, "Awake");
			return component;
		}
		// Calls the named method on each of the object's components that has it: this is how the
		// engine calls OnTriggerEnter2D and an animation clip's events.
		public void SendMessage (string methodName, object value = null) {
			foreach (Component component in components.ToArray ()) {
				Call (component, methodName, value);
			}
		}
		internal static void Call (Component component, string methodName, object value = null) {
			MethodInfo method = component.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null) {
				method.Invoke (component, method.GetParameters ().Length == 0 ? null : new [] { value });
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}
	}
	public class Behaviour : Component { }
	public class MonoBehaviour : Behaviour {
		internal bool started;
	}
	public class Collider2D : Behaviour { }
	public class Animator : Behaviour {
		public string lastTrigger;
		public void SetTrigger (string name) {
			lastTrigger = name;
		}
	}
	public class AudioClip : Object { }
	public class AudioSource : Behaviour {
		public AudioClip lastClip;
		public void PlayOneShot (AudioClip clip) {
			lastClip = clip;
			Debug.Log ("sound: " + clip.name);
		}
	}

	public class Transform {
		public Vector3 position;
		public Quaternion rotation;
		public Vector3 localScale = new Vector3 (1, 1, 1);
	}
	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
		public static float Distance (Vector3 a, Vector3 b) {
			return (float)Math.Sqrt ((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
		}
		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta) {
			float distance = Distance (current, target);
			if (distance <= maxDistanceDelta) {
				return target;
			}
			float t = maxDistanceDelta / distance;
			return new Vector3 (current.x + (target.x - current.x) * t, current.y + (target.y - current.y) * t, current.z + (target.z - current.z) * t);
		}
		public override string ToString () {
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}
	public struct Quaternion {
		public float x, y, z, w;
		public Quaternion (float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}
	}

	public static class Time {
		public static float deltaTime;
	}
	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}
	// Kept in memory for the life of the process.
	public static class PlayerPrefs {
		static Dictionary<string, int> values = new Dictionary<string, int> ();

		public static int GetInt (string key, int defaultValue = 0) {
			int value;
			return values.TryGetValue (key, out value) ? value : defaultValue;
		}
		public static void SetInt (string key, int value) {
			values [key] = value;
		}
		public static void DeleteAll () {
			values.Clear ();
		}
	}

	// The host's frame loop: Start once before a behaviour's first Update, then Update on each live
	// behaviour, then the frame's Destroys (and those sent in between frames, before the frame).
	public static class PlayerLoop {
		public static readonly List<GameObject> scene = new List<GameObject> ();
		internal static readonly List<Object> doomed = new List<Object> ();

		public static void Frame (float deltaTime) {
			Time.deltaTime = deltaTime;
			Flush ();
			MonoBehaviour[] live = Object.FindObjectsOfType<MonoBehaviour> ();
			foreach (MonoBehaviour behaviour in live.Where (b => !b.started)) {
				behaviour.started = true;
				GameObject.Call (behaviour, "Start");
			}
			foreach (MonoBehaviour behaviour in live) {
				GameObject.Call (behaviour, "Update");
			}
			Flush ();
		}
		static void Flush () {
			foreach (Object obj in doomed) {
				scene.Remove (obj as GameObject);
			}
			doomed.Clear ();
		}
	}
}

namespace UnityEngine.UI {
	public class Text : Behaviour {
		public string text;
	}
}
