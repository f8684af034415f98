/*
 * Drives the deer level with the host's inputs and checks the game's rules: the left path's
 * controls, pause and resume, restart, escape and quit, game over with its ad, the elephant's walk
 * and attack, saved progress and the timer. Tests run one at a time, and the constructor also
 * resets the time scale and saved level. Waits are counted in 0.02 s frames, so wait 1 runs 50
 * frames.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Scene and statics are shared, so each test loads the level; taps are on a 1920x1080 screen.
public class GameTests {
	/// <summary>
	/// Takes everything written to standard error, where Debug.Log goes, so Ads can count shown
	/// ads.
	/// </summary>
	StringWriter log = new StringWriter ();

	/// <summary>
	/// xUnit makes a new instance for each test, so this runs before every test; static values
	/// outlive a load, hence the resets.
	/// </summary>
	public GameTests () {
		Console.SetError (log);
		Screen.width = 1920;
		Screen.height = 1080;
		Time.timeScale = 1;
		PlayerPrefs.SetInt ("levelSelectionValue", 0);
		Level.Load (3, "levelTwoDeer");
	}

	static T Get<T> (string name) where T : Component {
		return GameObject.Find (name).GetComponent<T> ();
	}

	/// <summary>
	/// Frozen means time scale 0, camera muted, touch controls off and the score, picture, health
	/// and time scripts all disabled; not frozen means every one of them is the opposite.
	/// </summary>
	static void AssertFrozen (bool frozen) {
		Assert.Equal (frozen ? 0 : 1, Time.timeScale);
		Assert.Equal (frozen, Camera.main.GetComponent<AudioSource> ().mute);
		Assert.Equal (!frozen, Get<TouchController> ("CF-FPP").enabled);
		Assert.Equal (!frozen, Get<score> ("Score").enabled && Get<PictureHit> ("PictureHit").enabled && Get<health> ("Health").enabled && Get<GameTime> ("Time").enabled);
	}

	int Ads () {
		// Splitting on the message gives one more piece than there are matches: two ads give three
		// pieces.
		return log.ToString ().Split ("interstitial ad shown").Length - 1;
	}

	[Fact]
	public void LeftPathShowsTheControlsAndStartClearsIt () {
		ChangeWaypoint.left = true;
		Level.Play ("left");
		Assert.True (Get<dfPanel> ("Joystick").IsVisible && Get<dfButton> ("Fire").IsVisible && Get<dfButton> ("Pause").IsVisible);
		Assert.False (Get<dfButton> ("LeftWay").IsVisible || Get<dfButton> ("RightWay").IsVisible);
		Assert.False (ChangeWaypoint.left);
		Assert.False (Get<TapFire> ("Main Camera").enabled);
		Assert.True (LeftWayButton.leftture);
		Level.Load (3, "levelTwoDeer");
		Assert.False (LeftWayButton.leftture);
	}

	[Fact]
	public void PauseFreezesResumeThawsAndMenuLoadsMainmenu () {
		Level.Play ("click 1220 60");
		AssertFrozen (false);
		Level.Play ("click 1830 81");
		AssertFrozen (true);
		float left = GameTime.ttime;
		Level.Play ("wait 1");
		// Paused, deltaTime is 0.02 × 0 = 0, so fifty frames leave the countdown where it was.
		Assert.Equal (left, GameTime.ttime);
		Level.Play ("click 900 400");
		AssertFrozen (false);
		Level.Play ("click 1830 81");
		Level.Play ("click 900 650");
		Assert.Equal ("Mainmenu", Application.loadedLevelName);
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (1, Ads ());
	}

	[Theory]
	[InlineData (1, false)]
	[InlineData (2, true)]
	[InlineData (8, false)]
	public void RestartReloadsOnlyLevelsTwoToSeven (int index, bool reloads) {
		Level.Load (index, "level");
		Level.Play ("wait 1");
		GameObject elephant = Level.elephant;
		Level.Play ("click 1830 81");
		Level.Play ("click 900 500");
		// A reload builds a new elephant object, so the stored reference differs only when the
		// level was rebuilt.
		Assert.Equal (reloads, elephant != Level.elephant);
		Assert.Equal (reloads ? 1 : 0, Time.timeScale);
		Assert.Equal (index, Application.loadedLevel);
		PauseGame.isGameOver = true;
		Level.Play ("click 900 500");
		Assert.Equal (!reloads, PauseGame.isGameOver);
	}

	[Fact]
	public void EscapeAsksNoThawsAndYesQuits () {
		Application.hasQuit = false;
		Level.Play ("escape");
		AssertFrozen (true);
		Level.Play ("click 1200 650");
		Level.Play ("wait 1");
		AssertFrozen (false);
		Assert.False (Application.hasQuit);
		Level.Play ("escape");
		Level.Play ("click 600 650");
		Assert.True (Application.hasQuit);
	}

	[Fact]
	public void GameOverFreezesShowsTheAdOnceAndRestartOrMenuClearsIt () {
		PauseGame.isGameOver = true;
		Level.Play ("wait 1");
		AssertFrozen (true);
		Assert.Equal (1, Ads ());
		Level.Play ("click 900 500");
		Assert.False (PauseGame.isGameOver);
		AssertFrozen (false);
		PauseGame.isGameOver = true;
		Level.Play ("click 900 650");
		Assert.False (PauseGame.isGameOver);
		Assert.Equal ("Mainmenu", Application.loadedLevelName);
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void ElephantWalksClosesInOnceHitAndDrainsTwoHealthATenthOfASecondOnContact () {
		Level.Play ("wait 1");
		// Fifty frames at speed 1 and 0.02 s each move the elephant from z 0 to 1, checked to
		// three decimals.
		Assert.Equal (1, Level.elephant.transform.position.z, 3);
		Level.Play ("hit");
		Level.Play ("wait 0.1");
		Assert.True (Level.elephant.GetComponent<Animation> ().IsPlaying ("amble"));
		Assert.True (Level.elephant.transform.position.x > 0);
		float health = HealthManager1.health;
		Level.Play ("touch");
		Level.Play ("wait 1");
		// Fifty frames make one second, and at two health per tenth of a second that takes 20.
		Assert.Equal (health - 20, HealthManager1.health);
		Assert.True (Level.elephant.GetComponent<Animation> ().IsPlaying ("TuskComboAttack"));
	}

	[Fact]
	public void ClearingAListedLevelSavesItsNumberUnlessHigherAndOthersSaveNothing () {
		score.compe = false;
		Level.Play ("kill");
		Assert.True (score.compe);
		Assert.Equal (2, PlayerPrefs.GetInt ("levelSelectionValue"));
		PlayerPrefs.SetInt ("levelSelectionValue", 5);
		// One frame; a saved 5 outranks level 2, so it stays.
		Level.Play ("wait 0.02");
		Assert.Equal (5, PlayerPrefs.GetInt ("levelSelectionValue"));
		PlayerPrefs.SetInt ("levelSelectionValue", 0);
		Level.Load (8, "levelSevenDeer");
		Level.Play ("kill");
		Assert.Equal (0, PlayerPrefs.GetInt ("levelSelectionValue"));
	}

	[Fact]
	public void TimeOutNeedsTimeBelowZeroAndAnEnemyLeft () {
		// 2995 frames leave 0.1 s; ten more take the countdown to -0.1, below zero.
		Level.Play ("wait 59.9");
		Assert.False (PauseGame.isGameOver);
		Level.Play ("wait 0.2");
		Assert.True (PauseGame.isGameOver);
		Level.Load (3, "levelTwoDeer");
		Level.Play ("kill");
		// 3050 frames push the countdown below zero, but with the elephant gone there is no game
		// over.
		Level.Play ("wait 61");
		Assert.False (PauseGame.isGameOver);
	}
}
