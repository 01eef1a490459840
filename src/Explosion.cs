/*
 * Acts as a hazard trigger: when the Player enters, it shows the blast effects and sound, sets the
 * static failure flag, disables the car's controller, launches the car upward and records a
 * scene-dependent fail counter before deactivating itself.
 */
using UnityEngine;

public class Explosion : MonoBehaviour {

	public GameObject explosionEffect;
	public GameObject exp;
	public GameObject soundBlast;

	/// <summary>
	/// Static and shared by all instances; each instance's Start resets it to false.
	/// </summary>
	public static bool missionFailed = false;

	void Start(){
		explosionEffect.SetActive (false);
		exp.SetActive (false);
		missionFailed = false;
		soundBlast.SetActive (false);
	}
	void Update(){
	}

	void OnTriggerEnter(Collider col){
		// Only colliders tagged Player start the sequence.
		if (col.transform.tag == "Player") {

            ParkingScript.instance.isfail = false;
			explosionEffect.SetActive (true);
			soundBlast.SetActive (true);
			missionFailed = true;
			exp.SetActive (true);
			// Switching off the car controller removes driving input before the car is pushed
			// along its own local up axis.
			col.transform.GetComponent<RCC_CarControllerV3> ().enabled = false;
			col.transform.GetComponent<Rigidbody> ().AddForce ((col.transform.up) * 500000);
			// The fail counter follows the loaded scene index: 6–15 set 2, 16–20 set 3, 21–35 set
			// 4, and any other index leaves it unchanged.
			if (Application.loadedLevel == 6 || Application.loadedLevel == 7 || Application.loadedLevel == 8 || Application.loadedLevel == 9 || Application.loadedLevel == 10 || Application.loadedLevel == 11 || Application.loadedLevel == 12 || Application.loadedLevel == 13 || Application.loadedLevel == 14 || Application.loadedLevel == 15) {
				MainMenu.failCounter = 2;
                ParkingScript.instance.isfail = false;
                Debug.Log("fialCounting " + MainMenu.failCounter);
			}

			if (Application.loadedLevel == 21 || Application.loadedLevel == 22 || Application.loadedLevel == 23 || Application.loadedLevel == 24 || Application.loadedLevel == 25 || Application.loadedLevel == 26 || Application.loadedLevel == 27 || Application.loadedLevel == 28 || Application.loadedLevel == 29 || Application.loadedLevel == 30 || Application.loadedLevel == 31 || Application.loadedLevel == 32 || Application.loadedLevel == 33 || Application.loadedLevel == 34 || Application.loadedLevel == 35) {
				MainMenu.failCounter = 4;
                ParkingScript.instance.isfail = false;
                Debug.Log("fialCounting " + MainMenu.failCounter);
			}

			if (Application.loadedLevel == 16 || Application.loadedLevel == 17 || Application.loadedLevel == 18 || Application.loadedLevel == 19 || Application.loadedLevel == 20) {
				MainMenu.failCounter = 3;
                Debug.Log("fialCounting " + MainMenu.failCounter);
            }


			// Deactivating this trigger object ends the sequence, so it cannot fire again while
			// inactive.
			this.gameObject.SetActive (false);
		}
	}
}
