using UnityEngine;

public class ParkingScript : MonoBehaviour {

	/// <summary>
	/// The level's parking script, set when it wakes so a hazard can find it.
	/// </summary>
	public static ParkingScript instance;

	public bool isfail;

	void Awake () {
		instance = this;
	}
}
