// Does the engine's part: builds the scene a script sits in, wakes and starts it, then runs the
// steps (frames, saved values, trigger hits, button presses), printing one line after each.
// Usage: <scene> <script> [step ...]
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program {

	/// <summary>
	/// car is the tagged player the scripts look up and that "enter=Player" sends; obj is the
	/// script's object built from args[1], which every later step and Print act on.
	/// </summary>
	public static GameObject car, obj;

	public static void Main (string[] args) {
		int index;
		// A numeric scene loads by build index with an empty name, any other by name with index
		// -1. Loading clears GameObject.scene, so it must run before the car and scripts are made.
		if (int.TryParse (args[0], out index))
			Application.LoadLevel (index);
		else
			Application.LoadLevel (args[0]);
		// Tagged "Player" so a tag lookup finds it; its Collider is reused by "enter=Player"
		// instead of a new one.
		car = new GameObject ("Car") { tag = "Player" };
		car.transform.position = new Vector3 (0, 0, 10);
		car.AddComponent<Collider> ();
		car.AddComponent<Rigidbody> ();
		car.AddComponent<RCC_CarControllerV3> ();
		// Its Awake sets ParkingScript.instance before the script is built, so a hazard can reach
		// it.
		new GameObject ("Parking").AddComponent<ParkingScript> ();
		obj = Build (args[1]);
		Print ("Start");
		foreach (string step in args.Skip (2)) {
			Step (step);
			Print (step);
		}
	}

	/// <summary>The script's object, its GameObject and AudioClip fields wired as a scene file would; then Start.</summary>
	static GameObject Build (string script) {
		GameObject o = new GameObject (script);
		// AddComponent runs Awake here, before the fields below are wired; only Start, sent after,
		// sees them.
		Component s = o.AddComponent (typeof (ParkingScript).Assembly.GetType (script));
		foreach (FieldInfo f in s.GetType ().GetFields ()) {
			if (f.FieldType == typeof (GameObject))
				f.SetValue (s, new GameObject (f.Name));
			if (f.FieldType == typeof (AudioClip))
				f.SetValue (s, new AudioClip { name = f.Name });
		}
		// Start goes to every object in the scene, car and parking object included, not only the
		// new one.
		SendToScene ("Start");
		return o;
	}

	static void SendToScene (string message) {
		// Iterating a copy, since a handler may add objects or load a level, which empties the
		// list.
		foreach (GameObject each in GameObject.scene.ToArray ())
			each.SendMessage (message);
	}

	public static void Step (string step) {
		// The step is read in order: an integer is that many Update frames ("60" is one second at
		// timeScale 1), "enter=Tag" a trigger hit, "key=number" a saved int, anything else a
		// method called on the script.
		string[] pair = step.Split ('=');
		int frames;
		if (int.TryParse (step, out frames)) {
			for (int i = 0; i < frames; i++)
				SendToScene ("Update");
		} else if (pair[0] == "enter") {
			// Any tag but Player gets a fresh object with that tag.
			GameObject other = pair[1] == "Player" ? car : new GameObject (pair[1]) { tag = pair[1] };
			obj.SendMessage ("OnTriggerEnter", other.GetComponent<Collider> () ?? other.AddComponent<Collider> ());
		} else if (pair.Length == 2) {
			// A value that is not an integer makes int.Parse throw.
			PlayerPrefs.SetInt (pair[0], int.Parse (pair[1]));
		} else {
			obj.SendMessage (step);
		}
		// A step that opened LoadingScene gets its script, whose Start loads LevelToLoad by index;
		// obj keeps the earlier script.
		if (Application.loadedLevelName == "LoadingScene")
			Build ("LoadingScript");
	}

	static void Print (string step) {
		MonoBehaviour s = obj.GetComponent<MonoBehaviour> ();
		// Lists the GameObject fields whose wired object is still active.
		var shown = s.GetType ().GetFields ().Where (f => f.FieldType == typeof (GameObject) && ((GameObject)f.GetValue (s)).activeSelf);
		Console.WriteLine ("{0}: scene {1} {2} | shown: {3} | {4} at {5} | car at {6}, velocity {7}, controller {8} | ControllerType {9}, LevelToLoad {10}, failCounter {11}, missionFailed {12}",
			step, Application.loadedLevel, Application.loadedLevelName, string.Join (" ", shown.Select (f => f.Name)),
			obj.name, obj.transform.position, car.transform.position, car.GetComponent<Rigidbody> ().velocity,
			car.GetComponent<RCC_CarControllerV3> ().enabled ? "on" : "off", PlayerPrefs.GetInt ("ControllerType"),
			LoadingScript.LevelToLoad, MainMenu.failCounter, Explosion.missionFailed);
	}
}
