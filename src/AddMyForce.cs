using UnityEngine;

/// <summary>
/// Empty behaviour; attaching it adds nothing at start or per frame.
/// </summary>
public class AddMyForce : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}
}
