// One test a job, each through the example's scene: objects built, fields wired, Start, then the steps.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Runs share static state (Program.car and obj, PlayerPrefs, failCounter, timeScale), so tests run
/// one at a time; PlayerPrefs is never cleared between runs.
/// </summary>
public class JobTests {

	/// <summary>Runs the example with these arguments and returns what it printed.</summary>
	static string Run (params string[] args) {
		// Restored in finally so a throwing Main leaves later output uncaptured.
		TextWriter stdout = Console.Out;
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		try {
			Program.Main (args);
		} finally {
			Console.SetOut (stdout);
		}
		return output.ToString ();
	}

	/// <summary>
	/// Reads after Run, when Program.obj holds the script under test.
	/// </summary>
	static bool Shown (string field) {
		MonoBehaviour s = Program.obj.GetComponent<MonoBehaviour> ();
		return ((GameObject)s.GetType ().GetField (field).GetValue (s)).activeSelf;
	}

	[Fact]
	public void ControlChoiceShowsOnlyItsHighlightAndSavesItsCode () {
		Run ("MainMenu", "ControlPannel");
		Assert.False (Shown ("sh") || Shown ("bh") || Shown ("th"));
		string[] choices = { "SteerringControl", "ButtonControl", "tileControl" };
		string[] highlights = { "sh", "bh", "th" };
		// SteerringControl saves 2, ButtonControl 0, tileControl 1.
		int[] codes = { 2, 0, 1 };
		for (int i = 0; i < 3; i++) {
			Program.Step (choices[i]);
			for (int h = 0; h < 3; h++)
				Assert.Equal (h == i, Shown (highlights[h]));
			Assert.Equal (codes[i], PlayerPrefs.GetInt ("ControllerType"));
		}
		Program.Step ("Okay");
		Assert.Equal ("Level1", Application.loadedLevelName);
	}

	[Fact]
	public void MenuCameraCirclesTheCarAtThreeDegreesASecond () {
		// Zero first, so the check below proves the script set it back to 1.
		Time.timeScale = 0;
		Run ("MainMenu", "CamRotator", "60");
		Assert.Equal (1, Time.timeScale);
		Vector3 fromCar = Program.obj.transform.position - Program.car.transform.position;
		// The camera starts at the origin, 10 from the car at (0,0,10); 60 frames of 1/60 s turn
		// the offset (0,0,-10) by 3° about up to x = -10·sin 3° ≈ -0.523, length still 10.
		Assert.Equal (10, fromCar.magnitude, 3);
		Assert.Equal (-10 * Math.Sin (3 * Math.PI / 180), fromCar.x, 3);
	}

	[Theory]
	[InlineData (12, 2)]
	[InlineData (18, 3)]
	[InlineData (30, 4)]
	[InlineData (3, 7)]
	public void HazardFailsTheCarAndSetsFailCounterByScene (int scene, int failCounter) {
		MainMenu.failCounter = 7;
		// An Enemy entering must leave everything as it was; only the Player sets the hazard off.
		Run (scene.ToString (), "Explosion", "enter=Enemy");
		Rigidbody body = Program.car.GetComponent<Rigidbody> ();
		Assert.False (Shown ("explosionEffect") || Shown ("exp") || Shown ("soundBlast") || Explosion.missionFailed);
		Assert.True (Program.car.GetComponent<RCC_CarControllerV3> ().enabled && Program.obj.activeSelf);
		Assert.Equal (0, body.velocity.magnitude);
		Assert.Equal (7, MainMenu.failCounter);

		Program.Step ("enter=Player");
		Assert.True (Shown ("explosionEffect") && Shown ("exp") && Shown ("soundBlast") && Explosion.missionFailed);
		Assert.False (Program.car.GetComponent<RCC_CarControllerV3> ().enabled || Program.obj.activeSelf);
		// Unit mass, so the upward force is the velocity.
		Assert.Equal (500000, body.velocity.y);
		Assert.Equal (failCounter, MainMenu.failCounter);
	}

	[Fact]
	public void EachLevelDoneUnlocksTheNextAtTheNextFrame () {
		Run ("LevelSelection", "LevelSelection", "1");
		for (int n = 1; n <= 29; n++) {
			// Finishing level n hides the lock on n+1; n = 1 gives "level02L".
			string lockN = "level" + (n + 1).ToString ("00") + "L";
			Assert.True (Shown (lockN));
			Program.Step ("Level" + n + "=1");
			Assert.True (Shown (lockN));
			// The saved value alone changes nothing; the next frame's Update hides the lock.
			Program.Step ("1");
			Assert.False (Shown (lockN));
		}
		// Setting Level1 back to 0 shows the lock again, so locks follow the current saved values
		// each frame.
		Program.Step ("Level1=0");
		Program.Step ("1");
		Assert.True (Shown ("level02L"));
	}

	[Fact]
	public void EachLevelButtonClicksAndOpensItsSceneThroughLoadingScene () {
		for (int n = 1; n <= 30; n++) {
			string output = Run ("LevelSelection", "LevelSelection", "level" + n);
			// Level 1 opens index 5 and level n index n+5, so index 6 is skipped: level 2 opens 7,
			// level 30 opens 35.
			int index = n == 1 ? 5 : n + 5;
			Assert.Equal (index, LoadingScript.LevelToLoad);
			// Equal because Step builds LoadingScript, whose Start loads the saved index.
			Assert.Equal (index, Application.loadedLevel);
			Assert.Contains ("PlayOneShot soundbtn", output);
			Assert.Contains ("interstitial requested", output);
		}
	}

	[Fact]
	public void MenuButtonsLoadTheirScenes () {
		Run ("LevelSelection", "LevelSelection", "MainMenu");
		Assert.Equal ("MainMenu", Application.loadedLevelName);
		Run ("LevelSelection", "LevelSelection", "Levelselection");
		Assert.Equal ("LevelSelection", Application.loadedLevelName);
		// Back leads to CarSelection and also closes the large native ad.
		string output = Run ("LevelSelection", "LevelSelection", "back");
		Assert.Equal ("CarSelection", Application.loadedLevelName);
		Assert.Contains ("PlayOneShot soundbtn", output);
		Assert.Contains ("large native ad closed", output);
	}
}
