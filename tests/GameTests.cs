/*
 * xUnit tests that drive Game the way Main does: they preset progress in PlayerPrefs, build a
 * Game, pass typed lines or send messages straight to objects, then check which objects are shown,
 * what prefs hold and what was written to the console. xUnit builds a fresh instance per test, and
 * its constructor clears the prefs and sends Console output into a private StringWriter that Said
 * searches. PlayLevel starts a level from the menu, and DriveRoute hits checkpoints until the
 * completion screen shows. The scripts' state is static, so parallel runs are turned off below.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scripts share static state (PlayerPrefs, Time, LevelFailHandler.IsLevelOver, MainSCeneUi.Level_n).
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class GameTests
{
	/// <summary>
	/// Receives all Console output, including Debug.Log and Application.OpenURL lines.
	/// </summary>
	readonly StringWriter output = new StringWriter ();

	public GameTests ()
	{
		// Values loads PlayerPrefs.txt on first access, so clearing here also drops whatever the
		// file held; no test calls Save.
		PlayerPrefs.DeleteAll ();
		Console.SetOut (output);
	}

	int Said (string text)
	{
		// Escaping makes characters such as the "?" in a store address match literally; the count
		// is of non-overlapping matches.
		return Regex.Matches (output.ToString (), Regex.Escape (text)).Count;
	}

	static int[] Pressable (Game game)
	{
		return Enumerable.Range (1, 15).Where (n => game.Menu.LevelBtn [n - 1].GetComponent<Button> ().interactable).ToArray ();
	}

	/// <summary>Launches with progress up to the level, picks the car and starts the level from the menu.</summary>
	static Game PlayLevel (int level, bool secondCar = false, int progress = 0)
	{
		// For example, PlayLevel(2, progress: 5) stores 5, so level 2's button is already
		// unlocked.
		PlayerPrefs.SetInt ("LevelCompleted", Math.Max (level, progress));
		Game game = new Game ();
		if (secondCar)
			game.Do ("OnNextVehicle");
		// The selection's frame loads scene 1 at its end, so game.Checkpoint is ready on return.
		game.Do ("OnLevelSelection " + level);
		return game;
	}

	static void DriveRoute (Game game)
	{
		// Level 1 needs four hits; the cap of ten stops the loop if the screen never shows.
		for (int hit = 0; hit < 10 && !game.Checkpoint.levelCompScreen.activeSelf; hit++)
			game.Do ("checkpoint");
	}

	[Fact]
	public void LevelButtonsFollowTheHighWaterMarkOfProgress ()
	{
		Game game = new Game ();
		Assert.Equal (new[] { 1 }, Pressable (game));
		game.Do ("OnLevelSelection 2");
		// A locked button gets no click, so the level scene is never built.
		Assert.Null (game.Checkpoint);

		// Each new Game rebuilds the menu from the prefs.
		PlayerPrefs.SetInt ("LevelCompleted", 4);
		Assert.Equal (new[] { 1, 2, 3, 4 }, Pressable (new Game ()));
		// The buttons stay unlocked even where LevelCompleted is lower than Lev.
		PlayerPrefs.SetInt ("LevelCompleted", 2);
		Assert.Equal (new[] { 1, 2, 3, 4 }, Pressable (new Game ()));
	}

	[Fact]
	public void SoundToggleIsSavedAndRestoredOnLaunch ()
	{
		Game game = new Game ();
		Assert.Equal ("SoundOn", game.Menu.Sound.image.sprite.name);
		game.Do ("SoundOnOff");
		Assert.True (AudioListener.pause);
		Assert.Equal ("SoundOff", game.Menu.Sound.image.sprite.name);

		// Cleared first, so the pause seen next comes from the saved "Sound" pref read at launch.
		AudioListener.pause = false;
		game = new Game ();
		Assert.True (AudioListener.pause);
		Assert.Equal ("SoundOff", game.Menu.Sound.image.sprite.name);
		game.Do ("SoundOnOff");
		Assert.False (AudioListener.pause);
		Assert.Equal ("On", PlayerPrefs.GetString ("Sound"));
	}

	[Fact]
	public void MenuScreensFollowTheButtons ()
	{
		Game game = new Game ();
		game.Do ("OnPlayClick");
		Assert.True (game.Menu.NextButtons.activeSelf);
		Assert.False (game.Menu.MainScreen.activeSelf);
		game.Do ("OnVehicleSelect");
		Assert.True (game.Menu.LEvelSelectionScren.activeSelf);
		game.Do ("OnBackClick");
		Assert.True (game.Menu.MainScreen.activeSelf);
		Assert.False (game.Menu.NextButtons.activeSelf);
		Assert.False (game.Menu.LEvelSelectionScren.activeSelf);
	}

	[Fact]
	public void SecondCarIsLockedUntilLevelThreeIsCompleted ()
	{
		Game game = new Game ();
		game.Do ("OnPlayClick");
		game.Do ("OnNextVehicle");
		Assert.True (game.Menu.Vehicles [1].activeSelf);
		Assert.False (game.Menu.Vehicles [0].activeSelf);
		Assert.True (game.Menu.LockButton.activeSelf);
		// Car1 records the car shown: 2 for the second car, 1 for the first.
		Assert.Equal (2, PlayerPrefs.GetInt ("Car1"));
		game.Do ("OnVehicleSelect");
		// Do withholds the select click while the lock covers it.
		Assert.False (game.Menu.LEvelSelectionScren.activeSelf);
		game.Do ("OnBackClick");
		game.Do ("OnPlayClick");
		Assert.True (game.Menu.LockButton.activeSelf);

		game.Do ("OnBackVehicle");
		Assert.True (game.Menu.Vehicles [0].activeSelf);
		Assert.False (game.Menu.LockButton.activeSelf);
		Assert.Equal (1, PlayerPrefs.GetInt ("Car1"));

		PlayerPrefs.SetInt ("Unlock", 1);
		// With two cars, going back from the first shows the second.
		game.Do ("OnBackVehicle");
		Assert.True (game.Menu.Vehicles [1].activeSelf);
		Assert.False (game.Menu.LockButton.activeSelf);
		game.Do ("OnVehicleSelect");
		Assert.True (game.Menu.LEvelSelectionScren.activeSelf);
	}

	[Fact]
	public void LevelSelectionLoadsTheLevelScene ()
	{
		Game game = PlayLevel (1);
		Assert.Equal (1, PlayerPrefs.GetInt ("LevelNumber"));
		Assert.Equal (1, MainSCeneUi.Level_n);
		Assert.Equal (1, Application.loadedLevel);
		Assert.NotNull (game.Checkpoint);
	}

	[Fact]
	public void StoreLinksOpenTheirAddresses ()
	{
		Game game = new Game ();
		game.Do ("RateUs");
		game.Do ("MoreGames");
		Assert.Equal (1, Said ("Opening market://details?id="));
		Assert.Equal (1, Said ("Opening https://play.google.com/store/apps/developer?id="));
	}

	[Fact]
	public void ChosenCarStandsAtTheLevelsStartPose ()
	{
		PlayerPrefs.SetInt ("Unlock", 1);
		Game game = PlayLevel (2, secondCar: true);
		Assert.True (game.Play.MazdaCar.activeSelf);
		Assert.False (game.Play.buggyCar.activeSelf);
		foreach (GameObject car in new[] { game.Play.buggyCar, game.Play.MazdaCar }) {
			// Both cars get the same pose, the hidden one too.
			Assert.Equal ("(103.00, 32.39, 904.10)", car.transform.position.ToString ());
			Assert.Equal (190, car.transform.rotation.eulerAngles.y);
		}
	}

	/// <summary>
	/// Columns: level, timer text after one frame, first terrain texture, index of the first shown
	/// point (-1 for none), whether RoadBraker shows, and the checkpoint's position.
	/// </summary>
	[Theory]
	[InlineData (10, " 184", "Green1", -1, true, "(483.13, 36.32, 831.60)")]
	[InlineData (3, " 69", "Desert1", 1, false, "(89.30, 34.98, 205.78)")]
	public void LevelSetupFollowsTheLevelNumber (int level, string timer, string texture, int point, bool roadBraker, string checkpoint)
	{
		Game game = PlayLevel (level);
		// One Update has to run before the timer text is written.
		game.Frame ();
		Assert.Equal (timer, game.Checkpoint.TimerText.text);
		Assert.Equal (texture, game.Checkpoint.Trn.terrainData.splatPrototypes [0].texture.name);
		Assert.Equal (point, Array.FindIndex (game.Checkpoint.point, p => p.activeSelf));
		Assert.Equal (roadBraker, game.Checkpoint.RoadBraker.activeSelf);
		Assert.Equal (checkpoint, game.Checkpoint.transform.position.ToString ());
	}

	[Fact]
	public void CheckpointRouteCompletesTheLevelAndSavesProgress ()
	{
		Game game = PlayLevel (1);
		game.Do ("checkpoint");
		// The first hit moves the checkpoint from its start at (74.77, 34.98, 90.30) to the
		// route's next point.
		Assert.Equal ("(70.84, 34.98, 125.16)", game.Checkpoint.transform.position.ToString ());
		game.Do ("checkpoint");
		Assert.False (game.Checkpoint.levelCompScreen.activeSelf);
		game.Do ("checkpoint");
		game.Do ("checkpoint");
		Assert.True (game.Checkpoint.levelCompScreen.activeSelf);
		Assert.False (game.Checkpoint.playButton.activeSelf);
		Assert.Equal (2, PlayerPrefs.GetInt ("LevelCompleted"));
		Assert.Equal (1, Said ("Chartboost interstitial shown"));
		// Exact float comparison, since the value is assigned, not computed.
		Assert.Equal (0.0001f, Time.timeScale);
		Assert.Equal (new[] { 1, 2 }, Pressable (new Game ()));
	}

	/// <summary>
	/// Level 3 at progress 3 raises it to 4 and unlocks the car; level 15 stays at 15; level 2 at
	/// progress 5 keeps 5; an Unlock of 0 also covers a missing key.
	/// </summary>
	[Theory]
	[InlineData (3, 3, 4, 1)]
	[InlineData (15, 15, 15, 0)]
	[InlineData (2, 5, 5, 0)]
	public void CompletionRaisesProgressUpToFifteenNeverLowersItAndUnlocksTheCarAfterLevelThree (int level, int progress, int completed, int unlock)
	{
		Game game = PlayLevel (level, progress: progress);
		DriveRoute (game);
		Assert.True (game.Checkpoint.levelCompScreen.activeSelf);
		Assert.Equal (completed, PlayerPrefs.GetInt ("LevelCompleted"));
		Assert.Equal (unlock, PlayerPrefs.GetInt ("Unlock"));
	}

	[Fact]
	public void HitsByAnythingButThePlayerCarAreIgnored ()
	{
		Game game = PlayLevel (1);
		GameObject rock = new GameObject ("rock");
		rock.AddComponent<BoxCollider> ();
		// Sent straight to the objects, which bypasses Do's check of the collider.
		game.Checkpoint.gameObject.SendMessage ("OnTriggerEnter", rock.GetComponent<BoxCollider> ());
		game.Hazard.gameObject.SendMessage ("OnTriggerEnter", rock.GetComponent<BoxCollider> ());
		game.Frame ();
		Assert.Equal ("(74.77, 34.98, 90.30)", game.Checkpoint.transform.position.ToString ());
		Assert.False (game.Checkpoint.LevelFailScreen.activeSelf);
	}

	[Fact]
	public void TimeOutShowsTheFailScreenAndOneInterstitial ()
	{
		Game game = PlayLevel (1);
		// 1500 frames of 0.02 s; the range allows for where the timer rounds.
		game.Do ("wait 30");
		Assert.InRange (int.Parse (game.Checkpoint.TimerText.text), 4, 5);
		Assert.False (game.Checkpoint.LevelFailScreen.activeSelf);
		game.Do ("wait 5");
		Assert.True (game.Checkpoint.LevelFailScreen.activeSelf);
		// Ten more seconds still bring only the one interstitial.
		game.Do ("wait 10");
		Assert.Equal (1, Said ("Ad: interstitial shown"));
	}

	[Fact]
	public void HazardFailsTheLevelOnTheNextFrame ()
	{
		Game game = PlayLevel (1);
		game.Hazard.gameObject.SendMessage ("OnTriggerEnter", game.Play.buggyCar.GetComponent<BoxCollider> ());
		// Nothing shows while the message is handled; the screen appears only on the following
		// Update.
		Assert.False (game.Checkpoint.LevelFailScreen.activeSelf);
		game.Frame ();
		Assert.True (game.Checkpoint.LevelFailScreen.activeSelf);
		Assert.Equal (1, Said ("Ad: interstitial shown"));
	}

	[Fact]
	public void ArrowsFaceTheCheckpoint ()
	{
		Game game = PlayLevel (1);
		game.Frame ();
		// From the start (51.5, 40.9) to the checkpoint (74.77, 90.3) on the ground plane.
		double heading = Math.Atan2 (74.77 - 51.5, 90.3 - 40.9) * 180 / Math.PI;
		foreach (GameObject arrow in game.Checkpoint.Arrow)
			Assert.Equal (heading, arrow.transform.rotation.eulerAngles.y, 2);
	}
}
