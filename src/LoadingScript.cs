using UnityEngine;

public class LoadingScript : MonoBehaviour {

	/// <summary>
	/// The build index this scene opens, set by the level buttons before it loads.
	/// </summary>
	public static int LevelToLoad;

	void Start () {
		Application.LoadLevel (LevelToLoad);
	}
}
