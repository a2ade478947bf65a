/*
 * Base class for the scene tests. The constructor points PLAYERPREFS at a new temp file. Start
 * writes the saved values, resets the listed game statics and the Play Games record, builds the
 * scene and runs one frame. Tests then drive the scene through Run, whose lines must each succeed,
 * and read it back through the small lookups below. Dispose deletes the file and fails the test if
 * the Host logged an error.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using GoogleMobileAds.Api;
using GooglePlayGames;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test: its own PLAYERPREFS file, the game's static values as at a fresh start, and a freshly
// built scene that has run its first frame, as the example does.
public abstract class GameTest : IDisposable
{
	/// <summary>
	/// Path.GetTempFileName creates an empty file, so the prefs start with no saved values unless
	/// Start writes some.
	/// </summary>
	protected readonly string sPrefsFile = Path.GetTempFileName();

	protected GameTest()
	{
		// xUnit builds a new instance for each test, so each test gets its own file. The variable
		// is process-wide, which is why the assembly attribute turns off parallel runs.
		Environment.SetEnvironmentVariable("PLAYERPREFS", sPrefsFile);
	}

	// Saved values to start from, as key=value lines in the PLAYERPREFS file.
	protected void Start(params string[] saved)
	{
		// WriteAllLines replaces the file, so a second Start in the same test begins from only
		// these values. With no arguments the file is left empty.
		File.WriteAllLines(sPrefsFile, saved);
		// These statics outlive a scene, so each is put back to its start value before the scene
		// is built. Tests that call Start twice rely on this.
		TruckController.isControllable = true;
		TruckController.crash = TruckController.crashed = TruckController.breakTruck = TruckController.isReady = TruckController.flipDisabled = false;
		CakeFactory.bBonus = CakeFactory.bLevelFail = CakeFactory.bLevelComplete = false;
		CakeFactory.iCurrentLevel = CakeFactory.iPreviousLevel = CakeFactory.iSelectedRider = -1;
		CakeFactory.fDefaultTimeScale = 1;
		TouchZone.bInstructionsDisplayed = TouchZone.bBreakCoroutine = false;
		GarageBlink.bGarage1 = GarageBlink.bGarage2 = false;
		SoundControl.fSoundLevel = SoundControl.fMusicLevel = 1;
		SoundControl.bPaused = SoundControl.bSettingsMenu = false;
		HideOnFinish.bHideObstacles = CameraLust.bReady = RiderEventTrigger.bFinishBarrel = false;
		PlayerSelection.iBikePrice = new int[3];
		CollisionSound.bPlaySound = DustEmitter.emitDust = BreakBike.bBarrelExplode = CameraTarget.bDisableGameBGM = false;
		StarAnim.iStars = 0;
		// stuntUnlocked is private, so it is reset through reflection. If the field is renamed,
		// GetField returns null and the SetValue call throws.
		typeof(UnlockStunt).GetField("stuntUnlocked", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, false);
		InterstitialAd.iShown = 0;
		// Signing out and clearing the score, progress and step tables keeps one test's reports
		// out of the next.
		PlayGamesPlatform.Instance.SignOut();
		PlayGamesPlatform.Instance.scores.Clear();
		PlayGamesPlatform.Instance.progress.Clear();
		PlayGamesPlatform.Instance.steps.Clear();
		// One frame is run so that the scene's start-up work has happened before the test's first
		// step.
		Scene.Build();
		Runner.Frames(1);
	}

	protected void Run(params string[] lines)
	{
		// A false result from Runner.Run fails the test with the line itself as the message, which
		// names the step that failed.
		foreach (string line in lines) Assert.True(Runner.Run(line), line);
	}

	protected void ToLevel(int level)
	{
		// Goes from the menu to the garage and then to level select, giving each door transition
		// 45 frames. Levels 1 to 10 are on the left page and 11 up on the right: for 12 it presses
		// RightPressed and sends LoadLevel to Level12.
		Run("GameController ClickPlayFromMenu", "wait 45", "GameController ClickPlayFromPlayerSelection", "wait 45",
			level <= 10 ? "GameController LeftPressed" : "GameController RightPressed", $"Level{level:00} LoadLevel", "wait 45");
		// Level 1 stops on its instructions screen, so that screen is dismissed to start play.
		if (level == 1) Run("GameController PlayInstructions");
	}

	protected static GameObject Go(string path) => GameObject.Find(path);
	/// <summary>
	/// GameObject.Find finds only active objects, so Active is false both for a missing object and
	/// for an inactive one.
	/// </summary>
	protected static bool Active(string path) => Go(path) != null;
	protected static bool Playing(string sound) => Host.Components<AudioSource>().Any(a => a.name == sound && a.isPlaying);
	protected static T Cake<T>() where T : Component => Go("Cake").GetComponent<T>();
	protected static TouchZone Touch => Go("GameController").GetComponent<TouchZone>();
	protected static TruckController Truck => Runner.Truck.GetComponent<TruckController>();
	protected static string Label(string name) => Host.Components<UILabel>().First(l => l.name == name).text;
	/// <summary>
	/// Returns an empty string when a test has deleted the file.
	/// </summary>
	protected string Saved() => File.Exists(sPrefsFile) ? File.ReadAllText(sPrefsFile) : "";
	/// <summary>
	/// Counts the direct children of ObstacleHolder that are themselves active.
	/// </summary>
	protected static int ActiveObstacles => Go("ObstacleHolder").transform.Cast<Transform>().Count(t => t.gameObject.activeSelf);

	public void Dispose()
	{
		File.Delete(sPrefsFile);
		// Runs after the file is deleted, so a logged error fails the test without leaving the
		// file behind.
		Assert.Empty(Host.lErrors);
	}
}
