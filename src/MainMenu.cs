using UnityEngine;

public class MainMenu : MonoBehaviour {

	/// <summary>
	/// Static, so it outlives scene loads; a hazard sets it by the level's build index.
	/// </summary>
	public static int failCounter;
}
