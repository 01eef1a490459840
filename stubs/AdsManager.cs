// Stand-in for the ad service, which is not rebuilt: each call leaves one log line and nothing more.
using UnityEngine;

public class AdsManager {

	public static readonly AdsManager Instance = new AdsManager ();

	public void ShowInterstitial () {
		Debug.Log ("AdsManager: interstitial requested");
	}

	public void Nativealargedestroy () {
		Debug.Log ("AdsManager: large native ad closed");
	}
}
