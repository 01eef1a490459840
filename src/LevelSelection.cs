/*
 * Drives the level-selection screen. Every frame it reads saved completion flags from PlayerPrefs
 * and hides or shows a lock object over each level button. Each level button handler plays a click
 * sound, requests an interstitial ad, loads the loading scene and stores a target scene index in
 * LoadingScript's static field. Start must run before any handler, since it adds the AudioSource
 * that the source property looks up. Other handlers return to the main menu, this selection scene
 * or car selection by scene name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelSelection : MonoBehaviour
{

	/// <summary>
	/// Lock overlays, one per level from 2 to 30; level 1 has no lock field here.
	/// </summary>
	public GameObject level02L;
	public GameObject level03L;
	public GameObject level04L;
	public GameObject level05L;
	public GameObject level06L;
	public GameObject level07L;
	public GameObject level08L;
	public GameObject level09L;
	public GameObject level10L;
	public GameObject level11L;
	public GameObject level12L;
	public GameObject level13L;
	public GameObject level14L;
	public GameObject level15L;
	public GameObject level16L;
	public GameObject level17L;
	public GameObject level18L;
	public GameObject level19L;
	public GameObject level20L;
	public GameObject level21L;
	public GameObject level22L;
	public GameObject level23L;
	public GameObject level24L;
	public GameObject level25L;
	public GameObject level26L;
	public GameObject level27L;
	public GameObject level28L;
	public GameObject level29L;
	public GameObject level30L;
	public GameObject[] LevelLock;
	public AudioClip soundbtn;
	void Start ()
	{
		
		// Time scale persists across scene loads, so it is reset to 1 here in case the previous
		// scene left the game paused or slowed.
		Time.timeScale = 1;
		// The AudioSource is added at runtime; the source property then finds it through
		// GetComponent, so this must run before any playsound call.
		gameObject.AddComponent<AudioSource> ();


		// With a clip set and playOnAwake off, the source stays silent until a button calls
		// playsound.
		source.clip = soundbtn;
		source.playOnAwake = false;

			
	}
	/// <summary>
	/// Polled every frame, so locks update at once if a flag changes while this screen is open.
	/// Each key LevelN equal to 1 unlocks level N+1: for example Level4 == 1 hides level05L. A
	/// missing key reads as 0 through PlayerPrefs.GetInt's default, so the lock stays visible, as
	/// it does for any value other than 1.
	/// </summary>
	void Update ()
	{
		if (PlayerPrefs.GetInt ("Level1") == 1) {
			level02L.SetActive (false);
		} else {
			level02L.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level2") == 1) {
			level03L.SetActive (false);

		} else {
			level03L.SetActive (true);

		}
		if (PlayerPrefs.GetInt ("Level3") == 1) {
			level04L.SetActive (false);

		} else {
			level04L.SetActive (true);

		}
		if (PlayerPrefs.GetInt ("Level4") == 1) {
			level05L.SetActive (false);

		} else {
			level05L.SetActive (true);

		}
		if (PlayerPrefs.GetInt ("Level5") == 1) {
			level06L.SetActive (false);

		} else {
			level06L.SetActive (true);

		}
		if (PlayerPrefs.GetInt ("Level6") == 1) {
			level07L.SetActive (false);

		} else {
			level07L.SetActive (true);

		}
		if (PlayerPrefs.GetInt ("Level7") == 1) {
			level08L.SetActive (false);

		} else {
			level08L.SetActive (true);

		}
		if (PlayerPrefs.GetInt ("Level8") == 1) {
			level09L.SetActive (false);

		} else {
			level09L.SetActive (true);

		}
		if (PlayerPrefs.GetInt ("Level9") == 1) {
			level10L.SetActive (false);

		} else {
			level10L.SetActive (true);

		}
		if (PlayerPrefs.GetInt ("Level10") == 1) {
			level11L.SetActive (false);

		} else {
			level11L.SetActive (true);

		}
		if (PlayerPrefs.GetInt ("Level11") == 1) {
			level12L.SetActive (false);

		} else {
			level12L.SetActive (true);

		}
		if (PlayerPrefs.GetInt ("Level12") == 1) {
			level13L.SetActive (false);

		} else {
			level13L.SetActive (true);

		}

		if (PlayerPrefs.GetInt ("Level13") == 1) {
			level14L.SetActive (false);

		} else {
			level14L.SetActive (true);

		}
		if (PlayerPrefs.GetInt ("Level14") == 1) {
			level15L.SetActive (false);

		} else {
			level15L.SetActive (true);

		}

		if (PlayerPrefs.GetInt ("Level15") == 1) {
			level16L.SetActive (false);

		} else {
			level16L.SetActive (true);

		}
		if (PlayerPrefs.GetInt ("Level16") == 1) {
			level17L.SetActive (false);

		} else {
			level17L.SetActive (true);

		}


		if (PlayerPrefs.GetInt ("Level17") == 1) {
			level18L.SetActive (false);

		} else {
			level18L.SetActive (true);

		}
		if (PlayerPrefs.GetInt ("Level18") == 1) {
			level19L.SetActive (false);

		} else {
			level19L.SetActive (true);

		}
		if (PlayerPrefs.GetInt ("Level19") == 1) {
			level20L.SetActive (false);

		} else {
			level20L.SetActive (true);

		}

		if (PlayerPrefs.GetInt ("Level20") == 1) {
			level21L.SetActive (false);

		} else {
			level21L.SetActive (true);

		}
		if (PlayerPrefs.GetInt ("Level21") == 1) {
			level22L.SetActive (false);

		} else {
			level22L.SetActive (true);

		}
		if (PlayerPrefs.GetInt ("Level22") == 1) {
			level23L.SetActive (false);

		} else {
			level23L.SetActive (true);

		}

		if (PlayerPrefs.GetInt ("Level23") == 1) {
			level24L.SetActive (false);

		} else {
			level24L.SetActive (true);

		}
		if (PlayerPrefs.GetInt ("Level24") == 1) {
			level25L.SetActive (false);

		} else {
			level25L.SetActive (true);

		}
		if (PlayerPrefs.GetInt ("Level25") == 1) {
			level26L.SetActive (false);

		} else {
			level26L.SetActive (true);

		}
		if (PlayerPrefs.GetInt ("Level26") == 1) {
			level27L.SetActive (false);

		} else {
			level27L.SetActive (true);

		}
		if (PlayerPrefs.GetInt ("Level27") == 1) {
			level28L.SetActive (false);

		} else {
			level28L.SetActive (true);

		}
		if (PlayerPrefs.GetInt ("Level28") == 1) {
			level29L.SetActive (false);

		} else {
			level29L.SetActive (true);

		}
		// Last check: Level29 unlocks level30L; Level30 is never read here, so finishing the final
		// level changes no lock on this screen.
		if (PlayerPrefs.GetInt ("Level29") == 1) {
			level30L.SetActive (false);

		} else {
			level30L.SetActive (true);

		}
	}

	/// <summary>
	/// Looks up the component on every access instead of caching it, returning whichever
	/// AudioSource GetComponent finds first, which is the one Start added unless the object already
	/// carried one.
	/// </summary>
	AudioSource source {
		get {
			return GetComponent<AudioSource> ();
		}
	}

	/// <summary>
	/// Every level handler follows one pattern: click sound, interstitial request, load
	/// LoadingScene by name, then store the target scene index. level1 sends index 5, while level2
	/// to level30 send N + 5, so level2 gives 7 and level30 gives 35; no button here sends 6.
	/// </summary>
	public void level1 ()
	{
		playsound ();
		AdsManager.Instance.ShowInterstitial ();
		// LevelToLoad is static, so the value assigned after the load request survives the scene
		// change.
		Application.LoadLevel ("LoadingScene");
		LoadingScript.LevelToLoad = 5;
	}

	public void level2 ()
	{
		playsound ();
		AdsManager.Instance.ShowInterstitial ();
		Application.LoadLevel ("LoadingScene");
		LoadingScript.LevelToLoad = 7;

	}

	public void level3 ()
	{
		playsound ();
		AdsManager.Instance.ShowInterstitial ();
		Application.LoadLevel ("LoadingScene");
		LoadingScript.LevelToLoad = 8;

	}
	public void level4 ()
	{
		playsound ();
		AdsManager.Instance.ShowInterstitial ();
		Application.LoadLevel ("LoadingScene");
		LoadingScript.LevelToLoad = 9;

	}

	public void level5 ()
	{
		playsound ();
		AdsManager.Instance.ShowInterstitial ();
		Application.LoadLevel ("LoadingScene");
		LoadingScript.LevelToLoad = 10;
	}

	public void level6 ()
	{
			playsound ();
		AdsManager.Instance.ShowInterstitial ();
			Application.LoadLevel ("LoadingScene");
			LoadingScript.LevelToLoad = 11;

	}

	public void level7 ()
	{
			playsound ();
		AdsManager.Instance.ShowInterstitial ();
			Application.LoadLevel ("LoadingScene");
			LoadingScript.LevelToLoad = 12;

	}

	public void level8 ()
	{
			playsound ();
		AdsManager.Instance.ShowInterstitial ();
			Application.LoadLevel ("LoadingScene");
			LoadingScript.LevelToLoad = 13;

	}

	public void level9 ()
	{
			playsound ();
		AdsManager.Instance.ShowInterstitial ();
			Application.LoadLevel ("LoadingScene");
			LoadingScript.LevelToLoad = 14;

	}

	public void level10 ()
	{
			playsound ();
		AdsManager.Instance.ShowInterstitial ();
			Application.LoadLevel ("LoadingScene");
			LoadingScript.LevelToLoad = 15;

	}

	public void level11 ()
	{
			playsound ();
		AdsManager.Instance.ShowInterstitial ();
			Application.LoadLevel ("LoadingScene");
			LoadingScript.LevelToLoad = 16;

	}

	public void level12 ()
	{
			playsound ();
		AdsManager.Instance.ShowInterstitial ();
			Application.LoadLevel ("LoadingScene");
			LoadingScript.LevelToLoad = 17;

	}

	public void level13 ()
	{
			playsound ();
		AdsManager.Instance.ShowInterstitial ();
			Application.LoadLevel ("LoadingScene");
			LoadingScript.LevelToLoad = 18;

	}

	public void level14 ()
	{
			playsound ();
		AdsManager.Instance.ShowInterstitial ();
			Application.LoadLevel ("LoadingScene");
			LoadingScript.LevelToLoad = 19;

	}

	public void level15 ()
	{
			playsound ();
		AdsManager.Instance.ShowInterstitial ();
			Application.LoadLevel ("LoadingScene");
			LoadingScript.LevelToLoad = 20;

	}

	public void level16 ()
	{
			playsound ();
		AdsManager.Instance.ShowInterstitial ();
			Application.LoadLevel ("LoadingScene");
			LoadingScript.LevelToLoad = 21;

	}

	public void level17 ()
	{
			playsound ();
		AdsManager.Instance.ShowInterstitial ();
			Application.LoadLevel ("LoadingScene");
			LoadingScript.LevelToLoad = 22;

	}

	public void level18 ()
	{
			playsound ();
		AdsManager.Instance.ShowInterstitial ();
			Application.LoadLevel ("LoadingScene");
			LoadingScript.LevelToLoad = 23;

	}

	public void level19 ()
	{
			playsound ();
		AdsManager.Instance.ShowInterstitial ();
			Application.LoadLevel ("LoadingScene");
			LoadingScript.LevelToLoad = 24;

	}

	public void level20 ()
	{
			playsound ();
		AdsManager.Instance.ShowInterstitial ();
			Application.LoadLevel ("LoadingScene");
			LoadingScript.LevelToLoad = 25;

	}

	public void level21 ()
	{
			playsound ();
		AdsManager.Instance.ShowInterstitial ();
			Application.LoadLevel ("LoadingScene");
			LoadingScript.LevelToLoad = 26;

	}

	public void level22 ()
	{
			playsound ();
		AdsManager.Instance.ShowInterstitial ();
			Application.LoadLevel ("LoadingScene");
			LoadingScript.LevelToLoad = 27;

	}

	public void level23 ()
	{
			playsound ();
		AdsManager.Instance.ShowInterstitial ();
			Application.LoadLevel ("LoadingScene");
			LoadingScript.LevelToLoad = 28;

	}

	public void level24 ()
	{
			playsound ();
		AdsManager.Instance.ShowInterstitial ();
			Application.LoadLevel ("LoadingScene");
			LoadingScript.LevelToLoad = 29;

	}

	public void level25 ()
	{
			playsound ();
		AdsManager.Instance.ShowInterstitial ();
			Application.LoadLevel ("LoadingScene");
			LoadingScript.LevelToLoad = 30;

	}
	public void level26 ()
	{
			playsound ();
		AdsManager.Instance.ShowInterstitial ();
			Application.LoadLevel ("LoadingScene");
			LoadingScript.LevelToLoad = 31;

	}

	public void level27 ()
	{
			playsound ();
		AdsManager.Instance.ShowInterstitial ();
			Application.LoadLevel ("LoadingScene");
			LoadingScript.LevelToLoad = 32;

	}

	public void level28 ()
	{
			playsound ();
		AdsManager.Instance.ShowInterstitial ();
			Application.LoadLevel ("LoadingScene");
			LoadingScript.LevelToLoad = 33;

	}

	public void level29 ()
	{
			playsound ();
		AdsManager.Instance.ShowInterstitial ();
			Application.LoadLevel ("LoadingScene");
			LoadingScript.LevelToLoad = 34;

	}

	/// <summary>
	/// The highest index sent, 35, is the top of the 21–35 range that Explosion maps to a fail
	/// counter of 4.
	/// </summary>
	public void level30 ()
	{
			playsound ();
		AdsManager.Instance.ShowInterstitial ();
			Application.LoadLevel ("LoadingScene");
			LoadingScript.LevelToLoad = 35;

	}


	/// <summary>
	/// Unlike the level and back handlers, MainMenu and Levelselection play no click sound and show
	/// no ad; they switch scenes by name straight away.
	/// </summary>
	public void MainMenu()
	{
		Application.LoadLevel ("MainMenu");
	}

	public void Levelselection()
	{
		Application.LoadLevel ("LevelSelection");
	}

	/// <summary>
	/// Starts the click sound, then calls AdsManager's Nativealargedestroy before loading the
	/// CarSelection scene.
	/// </summary>
	public void back ()
	{
		playsound ();
		AdsManager.Instance.Nativealargedestroy();
		Application.LoadLevel ("CarSelection");
	}

	/// <summary>
	/// PlayOneShot plays soundbtn without replacing source.clip, so rapid clicks can overlap.
	/// </summary>
	public void playsound ()
	{
		source.PlayOneShot (soundbtn);		
	}
}
