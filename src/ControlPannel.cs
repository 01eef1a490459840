/*
 * Records the chosen control scheme: each of three handlers shows one of the sh, bh and th
 * objects, hides the other two, and saves a code under the ControllerType preference. Okay then
 * loads Level1.
 */
using UnityEngine;
using UnityEngine.UI;

public class ControlPannel : MonoBehaviour {

	public GameObject steeringControlBtn;
	public GameObject buttonsControlBtn;
	public GameObject tiltControlBtn;
	public GameObject sh;
	public GameObject bh;
	public GameObject th;


	public bool isPressed;



	/// <summary>
	/// All three start hidden, so none shows until a handler runs.
	/// </summary>
	void Start () {
		sh.SetActive (false);
		bh.SetActive (false);
		th.SetActive (false);
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void SteerringControl(){
		sh.SetActive (true);
		bh.SetActive (false);
		th.SetActive (false);
		isPressed = false;
		// Stored codes are 2 here, 0 in ButtonControl and 1 in tileControl.
		PlayerPrefs.SetInt ("ControllerType", 2);

	}
	public void ButtonControl(){
		sh.SetActive (false);
		bh.SetActive (true);
		th.SetActive (false);
		isPressed = false;
		PlayerPrefs.SetInt ("ControllerType", 0);

	}
	public void tileControl(){
		sh.SetActive (false);
		bh.SetActive (false);
		th.SetActive (true);
		isPressed = false;
		PlayerPrefs.SetInt ("ControllerType", 1);

	}
	public void Okay(){
		Application.LoadLevel ("Level1");
	}
}
