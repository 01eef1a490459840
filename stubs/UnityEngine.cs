// Stand-in for the Unity engine, which is not on this machine: only the members that src/, its
// missing classes and example/ call, doing their work plainly so the scripts can run.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.UI { }
namespace UnityEngine.SceneManagement { }

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;
		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public override string ToString () { return string.Format ("({0:F2}, {1:F2}, {2:F2})", x, y, z); }
	}

	public class GameObject {
		/// <summary>The objects of the loaded scene; loading a level empties it.</summary>
		public static List<GameObject> scene = new List<GameObject> ();
		public string name;
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;
		List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			scene.Add (this);
		}
		public void SetActive (bool value) { activeSelf = value; }

		/// <summary>Attaches the component and wakes it, as the engine does.</summary>
		public Component AddComponent (Type type) {
			Component c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			Call (c, "Awake", null);
			return c;
		}
		public T AddComponent<T> () where T : Component { return (T)AddComponent (typeof (T)); }
		public T GetComponent<T> () { return components.OfType<T> ().FirstOrDefault (); }

		public static GameObject FindGameObjectWithTag (string tag) {
			return scene.FirstOrDefault (o => o.activeSelf && o.tag == tag);
		}

		/// <summary>Calls the method, public or not, on each script of an active object.</summary>
		public void SendMessage (string method, object value = null) {
			if (!activeSelf)
				return;
			foreach (Component c in components.ToArray ())
				Call (c, method, value);
		}
		static void Call (Component c, string method, object value) {
			MethodInfo m = c.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null)
				m.Invoke (c, m.GetParameters ().Length == 0 ? null : new object[] { value });
		}
	}

	public class Component {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour { }

	public class Transform : Component {
		public Vector3 position;
		public Vector3 up = Vector3.up;

		/// <summary>Turns the position about the point; a positive angle about up turns +z toward +x.</summary>
		public void RotateAround (Vector3 point, Vector3 axis, float angle) {
			Vector3 k = axis * (1 / axis.magnitude), v = position - point;
			double a = angle * Math.PI / 180;
			float c = (float)Math.Cos (a), s = (float)Math.Sin (a), d = k.x * v.x + k.y * v.y + k.z * v.z;
			Vector3 cross = new Vector3 (k.y * v.z - k.z * v.y, k.z * v.x - k.x * v.z, k.x * v.y - k.y * v.x);
			position = point + v * c + cross * s + k * (d * (1 - c));
		}
	}

	public class Collider : Component { }

	public class Rigidbody : Component {
		public Vector3 velocity;
		/// <summary>Unit mass, the force applied as one impulse.</summary>
		public void AddForce (Vector3 force) { velocity = velocity + force; }
	}

	public class AudioClip {
		public string name;
	}

	/// <summary>No sound device here: a play is one log line naming the clip.</summary>
	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool playOnAwake = true;
		public void PlayOneShot (AudioClip clip) { Debug.Log ("PlayOneShot " + clip.name); }
	}

	public static class Time {
		public static float timeScale = 1;
		/// <summary>One frame of 1/60 s, scaled by timeScale.</summary>
		public static float deltaTime { get { return timeScale / 60; } }
	}

	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new Dictionary<string, int> ();
		public static void SetInt (string key, int value) { ints[key] = value; }
		public static int GetInt (string key) {
			int value;
			return ints.TryGetValue (key, out value) ? value : 0;
		}
	}

	/// <summary>
	/// Loading a level ends the current scene. There are no build settings here: a level loaded by
	/// name has index -1, one loaded by index has no name.
	/// </summary>
	public static class Application {
		public static int loadedLevel = -1;
		public static string loadedLevelName = "";
		public static void LoadLevel (string name) { Load (-1, name); }
		public static void LoadLevel (int index) { Load (index, ""); }
		static void Load (int index, string name) {
			GameObject.scene.Clear ();
			loadedLevel = index;
			loadedLevelName = name;
		}
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine (message); }
	}
}
