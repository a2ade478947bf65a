/*
 * Walks the game through its screens and its play as a player would. Each test starts a fresh
 * scene, sends named commands through Run, and usually waits 45 frames for each door transition.
 * It then checks objects, labels, sounds, saved values and the ad, web-view and Play Games
 * records.
 */
using System.Linq;
using GoogleMobileAds.Api;
using GooglePlayGames;
using Kogarasi.WebView;
using UnityEngine;
using Xunit;

// Plays each part of the game once, from the start, as the example runs it.
public class PlayTests : GameTest
{
	[Fact]
	public void StartUpShowsTheMenuIntroWithEverythingLoaded()
	{
		// The web view's callback prints onLoadStart to the console. The console is captured only
		// for Start and is put back before any assert can fail.
		var output = new System.IO.StringWriter();
		var console = System.Console.Out;
		System.Console.SetOut(output);
		// TotalMoney=40 shows that saved money is read back at start.
		Start("TotalMoney=40");
		System.Console.SetOut(console);
		Assert.Contains("call onLoadStart : http://www.promo-games.example/promotion/", output.ToString());
		Assert.True(Active("UI/MainMenu"));
		Assert.True(Playing("MenuMusic"));
		Assert.True(BannerView.last.bLoaded);
		Assert.False(BannerView.last.bShown);
		Assert.True(InterstitialAd.last.IsLoaded());
		Assert.Same(PlayGamesPlatform.Instance, Social.Active);
		var web = Go("PromoWebView").GetComponent<WebViewBehavior>();
		Assert.Equal("http://www.promo-games.example/promotion/", web.url);
		// The promo page is asked for at start but stays hidden.
		Assert.False(web.visibility);
		Assert.Equal(40, Cake<PlayerPrefsData>().GetTotalMoney());
		// MenuItem3 is not active at first. The intro then runs the cannon by frame 30, and by
		// frame 100 it has shown the car and smoke and placed MenuItem3 at y -100.
		Assert.False(Active("UI/MainMenu/MenuItem3"));
		Run("wait 30");
		Assert.True(Go("UI/MainMenu/Cannon").GetComponent<Animation>().isPlaying);
		Run("wait 70");
		Assert.True(Active("UI/MainMenu/Car"));
		Assert.True(Active("UI/MainMenu/Smoke0"));
		Assert.Equal(new Vector3(0, -100, 0), Go("UI/MainMenu/MenuItem3").transform.localPosition);
	}

	[Fact]
	public void MenusOpenBehindTheDoors()
	{
		Start();
		// Right after the click the door covers the screen. 45 frames later the door is gone and
		// the instructions show.
		Run("GameController ClickInstructions");
		Assert.True(Active("UI/DoorL"));
		Run("wait 45");
		Assert.False(Active("UI/DoorL"));
		Assert.True(Active("Instructions/Page1"));
		Run("Instructions Right");
		Assert.True(Active("Instructions/Page2"));
		Assert.False(Active("Instructions/Page1"));
		Run("Instructions Left", "GameController CloseInstructions", "wait 45");
		Assert.True(Active("UI/MainMenu"));
		Run("GameController ClickSettings", "wait 45");
		Assert.True(Active("UI/Settings"));
		// Deleting the prefs file shows that leaving settings writes the prefs again.
		System.IO.File.Delete(sPrefsFile);
		Run("GameController ExitSettings", "wait 45");
		Assert.True(Active("UI/MainMenu"));
		Assert.True(System.IO.File.Exists(sPrefsFile));
		Run("GameController ClickPlayFromMenu", "wait 45");
		Assert.True(Active("UI/Garage"));
		// The AudioSource named GameController stays silent in the garage and plays within 2
		// frames of leaving it.
		Run("wait 20");
		Assert.False(Playing("GameController"));
		Run("GameController ClickPlayFromPlayerSelection", "wait 2");
		Assert.True(Playing("GameController"));
	}

	[Fact]
	public void EscapeFollowsTheScreenAndTheExitScreenShowsThePromo()
	{
		Start();
		var web = Go("PromoWebView").GetComponent<WebViewBehavior>();
		// Escape held for one frame on the main menu opens the exit screen, which shows the promo
		// web view; ClickHome hides it again.
		Run("hold Escape 1", "wait 45");
		Assert.True(Active("UI/Exit"));
		Assert.True(web.visibility);
		Run("GameController ClickHome", "wait 45");
		Assert.True(Active("UI/MainMenu"));
		Assert.False(web.visibility);
		ToLevel(1);
		// In play, Escape toggles pause: the time scale is 0 while paused and back to 1 on the
		// next press.
		Run("hold Escape 1");
		Assert.True(Active("UI/Pause"));
		Assert.Equal(0, Time.timeScale);
		Run("hold Escape 1");
		Assert.True(Active("UI/InGame"));
		Assert.Equal(1, Time.timeScale);
		// Quitting is seen through Host.bQuit.
		Run("GameController QuitGame");
		Assert.True(Host.bQuit);
	}

	[Fact]
	public void GarageBuysSelectsAndFlagsANewRider()
	{
		// With 130 money, the first other rider costs 100 and the next costs 200. Buying rider 1
		// leaves 130 - 100 = 30, which is saved along with ownership.
		Start("TotalMoney=130");
		Run("GameController ClickPlayFromMenu", "wait 45", "Garage NextRider");
		Assert.Equal("100", Label("BikePrice"));
		Assert.True(Active("Garage/Buy"));
		Run("Garage NextRider");
		Assert.Equal("200", Label("BikePrice"));
		Run("Garage PrevRider", "Garage Buy");
		Assert.Equal("30", Label("GarageMoney"));
		Assert.Equal(1, CakeFactory.iSelectedRider);
		Assert.Contains("RiderOwned1=1", Saved());
		Assert.Contains("TotalMoney=30", Saved());
		Run("GameController ClickPlayFromPlayerSelection", "wait 45", "Level01 LoadLevel", "wait 2");
		// The bought rider drives level 1 at speed 70.
		Assert.Equal(70, Truck.speed);
	}

	[Fact]
	public void LevelSelectShowsLocksStarsAndThePage()
	{
		// With UnlockedLevels=11, level select opens on its second page with level 12 open and 13
		// locked, so one level past the saved count is open.
		Start("UnlockedLevels=11", "LevelStars0=2");
		Run("GameController ClickPlayFromMenu", "wait 45", "GameController ClickPlayFromPlayerSelection", "wait 45");
		Assert.True(Active("LevelSet2"));
		Assert.False(Active("LevelSet1"));
		Assert.True(Active("Level12/Icon"));
		Assert.False(Active("Level12/Lock"));
		Assert.True(Active("Level13/Lock"));
		// Loading a locked level does nothing, and level select stays up.
		Run("Level13 LoadLevel", "wait 45");
		Assert.True(Active("UI/LevelSelect"));
		Run("GameController LeftPressed");
		// LevelStars0 holds level 1's stars, so a value of 2 turns on its first two star textures
		// and leaves the third off.
		Assert.True(Go("Level01/Star2").GetComponent<UITexture>().enabled);
		Assert.False(Go("Level01/Star3").GetComponent<UITexture>().enabled);
		Run("Level01 LoadLevel", "wait 45");
		Assert.True(Active("UI/Instructions"));
		// The switch is built inactive and gets its fields before it is enabled, so its check on
		// enable sees them. Level 11 is open at UnlockedLevels=11, so the icon is shown.
		var mark = new GameObject("Mark");
		mark.SetActive(false);
		var other = new GameObject("Switch");
		other.SetActive(false);
		var lockSwitch = other.AddComponent<LevelLockSwitch>();
		lockSwitch.icon = mark;
		lockSwitch.levelNumber = 11;
		other.SetActive(true);
		Assert.True(mark.activeSelf);
	}

	[Fact]
	public void LevelSetupPlacesTheLevelAndStepsWithTheKeys()
	{
		Start();
		ToLevel(1);
		Assert.Equal("01", Label("Level"));
		// Level 1 has 21 active obstacles and its finish at x 350.
		Assert.Equal(21, ActiveObstacles);
		Assert.Equal(350f, Go("FinishPoint").transform.position.x);
		// After 4 frames at speed 35, the progress bar must equal the body's x over the finish x,
		// to 3 places.
		Run("speed 35", "wait 4");
		Assert.Equal(Runner.Truck.transform.Find("Body").position.x / 350f, Go("Progress").GetComponent<UISlider>().value, 3);
		// P steps to the next level and O steps back, rebuilding the obstacles and finish in
		// place. iCurrentLevel is zero-based, so 1 is level 2, with 22 obstacles and its finish at
		// 392.5.
		Run("hold P 1");
		Assert.Equal(1, CakeFactory.iCurrentLevel);
		Assert.Equal(22, ActiveObstacles);
		Assert.Equal(392.5f, Go("FinishPoint").transform.position.x);
		Run("hold O 1");
		Assert.Equal(0, CakeFactory.iCurrentLevel);
		Assert.Equal(21, ActiveObstacles);
	}

	[Fact]
	public void TheFirstLevelWaitsBehindItsInstructions()
	{
		Start();
		// Level 1 holds play at time scale 0 under its instructions until PlayInstructions is
		// sent.
		Run("GameController ClickPlayFromMenu", "wait 45", "GameController ClickPlayFromPlayerSelection", "wait 45", "Level01 LoadLevel", "wait 45");
		Assert.True(Active("UI/Instructions"));
		Assert.Equal(0, Time.timeScale);
		Run("GameController PlayInstructions");
		Assert.Equal(1, Time.timeScale);
		Assert.True(Active("UI/InGame"));
		Assert.True(Playing("BikeStart"));
	}

	[Fact]
	public void DrivingSpinsTheWheelsBrakesAndTilts()
	{
		Start();
		ToLevel(1);
		// The truck is not controllable on arrival and becomes so while W is held for 300 frames.
		Assert.False(TruckController.isControllable);
		Run("hold W 300");
		Assert.True(TruckController.isControllable);
		Assert.Same(Runner.Truck.transform.Find("Body/CameraTarget"), Go("Main Camera").GetComponent<SmoothFollow>().target);
		var wheel = Truck.backWheelL.GetComponent<Rigidbody>();
		// A z angular velocity below -25 shows that the throttle reached the back wheel.
		Assert.True(wheel.angularVelocity.z < -25);
		var engine = Go("Sound").GetComponent<SoundControl>().bikeSounds[2];
		// Engine pitch is above 1 while throttling and falls after 10 frames without W.
		float fHighPitch = engine.pitch;
		Assert.True(fHighPitch > 1.0f);
		Assert.True(Playing("Engine"));
		Run("wait 10");
		Assert.True(engine.pitch < fHighPitch);
		Run("hold W 1");
		Assert.True(wheel.angularVelocity.z < -25);
		// Braking on the ground at speed 10 sets the body drag to brakeDrag and starts the skid
		// sound and dust.
		Run("ground Ground", "speed 10", "GameController PressBrake", "wait 2");
		Assert.Equal(Truck.brakeDrag, Truck.body.drag);
		Assert.True(Playing("Skid"));
		Assert.True(DustEmitter.emitDust);
		// Off the ground, A tilts the body with a positive z angular velocity.
		Run("GameController ReleaseBrake", "ground none", "hold A 5");
		Assert.True(Truck.body.angularVelocity.z > 0);
		// With NitroForce set, holding W shows the nitro flame.
		Truck.NitroForce = true;
		Run("hold W 2");
		Assert.True(Truck.nitroL.activeSelf);
		// After 50 frames at speed 20 the rider is back on the Drive clip.
		Run("speed 20", "wait 50");
		Assert.Equal("Drive", Truck.originalChar.animation.clip);
	}

	[Fact]
	public void StuntScoresAfterAFullTurn()
	{
		Start();
		ToLevel(1);
		// The stunt button is ignored before the truck moves.
		Run("GameController ClickStunt1");
		Assert.False(Touch.bStunt1);
		// During the stunt the dummy shows and the score stays 0. By frame 25 the camera has
		// pulled out to 20. By frame 80 the dummy is gone, 50 is scored, and the popup and Pop
		// sound show.
		Run("hold W 1", "speed 20", "GameController ClickStunt1", "wait 20");
		Assert.True(Truck.stuntDummy.activeSelf);
		Assert.Equal("0", Label("Score"));
		Run("wait 5");
		Assert.Equal(20, Go("Main Camera").GetComponent<SmoothFollow>().distance);
		Run("wait 55");
		Assert.False(Truck.stuntDummy.activeSelf);
		Assert.Equal("50", Label("Score"));
		Assert.True(Active("Stunt1Popup"));
		Assert.True(Playing("Pop"));
		// The popup hides within 50 frames and shows again on a second stunt.
		Run("wait 50");
		Assert.False(Active("Stunt1Popup"));
		Run("GameController ClickStunt1", "wait 60");
		Assert.True(Active("Stunt1Popup"));
	}

	[Fact]
	public void CrashingEndsInTheFailScreen()
	{
		Start();
		ToLevel(1);
		// A hit obstacle crashes the truck: the wheel joint is removed, the wheel keeps moving and
		// the body mass becomes 10000. 300 frames later the fail screen shows with one
		// interstitial and the camera at 25.
		Run("hold W 1", "hit Obstacle");
		Assert.True(TruckController.crashed);
		Assert.True(Playing("Crash"));
		Assert.Null(Truck.backWheelL.GetComponent<ConfigurableJoint>());
		Assert.True(Truck.backWheelL.GetComponent<Rigidbody>().velocity.magnitude > 0);
		Assert.Equal(10000, Truck.body.mass);
		Assert.True(Active("Crashed"));
		Run("wait 300");
		Assert.True(Active("UI/LevelFail"));
		Assert.Equal(1, InterstitialAd.iShown);
		Assert.Equal(25, Go("Main Camera").GetComponent<SmoothFollow>().distance);
	}

	[Fact]
	public void FinishingSavesTheResultAndUnlocksTheNextLevel()
	{
		Start();
		ToLevel(1);
		// Three stars and a 50-point stunt before the finish save a score of 50, 1 star and 3
		// money, and take UnlockedLevels from nothing to 1.
		Run("hold W 1", "speed 20", "enter Star", "enter Star", "enter Star", "GameController ClickStunt1", "wait 80", "enter Finish");
		Assert.True(Go("FireworkL0").GetComponent<ParticleEmitter>().emit);
		Run("wait 200");
		Assert.True(Active("UI/LevelComplete"));
		Assert.Equal("50", Label("LevelScore"));
		Assert.Equal(new[] { true, false, false }, new[] { 0, 1, 2 }.Select(i => Active("ResultStar" + i)));
		Assert.True(Playing("ResultStar0"));
		// The next arrow blinks, so its texture flips within 25 frames.
		bool bArrow = Go("NextArrow").GetComponent<UITexture>().enabled;
		Run("wait 25");
		Assert.NotEqual(bArrow, Go("NextArrow").GetComponent<UITexture>().enabled);
		foreach (string value in new[] { "TotalMoney=3", "LevelScore0=50", "LevelStars0=1", "TotalStars=1", "TotalScore=50", "UnlockedLevels=1" })
			Assert.Contains(value, Saved());
		Run("GameController LoadLevel_Next", "wait 45");
		Assert.Equal("02", Label("Level"));
		Assert.True(Active("UI/InGame"));
	}

	[Fact]
	public void AfterTheLastLevelTheGameCompleteScreenShowsOnce()
	{
		Start("UnlockedLevels=19");
		// The level is set directly to the last one. The first Next shows the game-complete
		// screen, and a second Next goes to the main menu.
		CakeFactory.iCurrentLevel = 19;
		Run("GameController LoadLevel_Next");
		Assert.True(Active("UI/GameComplete"));
		Run("GameController LoadLevel_Next", "wait 45");
		Assert.True(Active("UI/MainMenu"));
	}

	[Fact]
	public void PickupsAndTrackObjectsDoTheirPart()
	{
		Start("UnlockedLevels=19");
		ToLevel(1);
		// A star adds one coin, shows the blast and leaves 6 Star-tagged objects in the scene.
		Run("hold W 1", "enter Star");
		Assert.Equal("1", Label("Coins"));
		Assert.Equal(6, Host.SceneObjects().Count(g => g.tag == "Star"));
		Assert.True(Active("StarBlast"));
		// The second word names the truck part that enters. A landing marker touched by the back
		// wheel sets perfect landing and hides itself.
		Run("enter PerfectLanding BackWheelL");
		Assert.True(Cake<CakeFactory>().GetPerfectLandStatus());
		Assert.False(Active("PerfectLanding"));
		var follow = Go("Main Camera").GetComponent<SmoothFollow>();
		Run("enter CameraChange CameraTarget", "wait 30");
		Assert.Equal(30, follow.distance);
		// Nine P presses step to iCurrentLevel 9, whose wall bonus scores 500.
		Run(Enumerable.Repeat("hold P 1", 9).Append("hold W 1").ToArray());
		Assert.Equal(9, CakeFactory.iCurrentLevel);
		Run("enter Bonus");
		Assert.Equal("500", Label("Score"));
		Assert.True(Active("WallBonusPopup"));
		var wall = GameObject.FindGameObjectWithTag("Brick").GetComponent<SetWallPhysics>();
		// Hit bricks and barrel parts turn dynamic, and re-enabling their parent makes them
		// kinematic again. Entering a barrel also crashes the truck.
		Run("enter Brick");
		Assert.False(wall.bricks[0].isKinematic);
		wall.gameObject.SetActive(false);
		wall.gameObject.SetActive(true);
		Assert.True(wall.bricks[0].isKinematic);
		var barrel = GameObject.FindGameObjectWithTag("Barrel").transform;
		Run("enter Barrel");
		Assert.True(TruckController.crashed);
		Assert.False(barrel.GetChild(0).GetComponent<Rigidbody>().isKinematic);
		barrel.gameObject.SetActive(false);
		barrel.gameObject.SetActive(true);
		Assert.True(barrel.GetChild(0).GetComponent<Rigidbody>().isKinematic);
	}

	[Fact]
	public void PauseResumeRestartAndSettingsFromPause()
	{
		Start();
		ToLevel(1);
		// Pausing sets the time scale to 0, shows the banner and stops the bike and game music.
		// BikeStart stays silent even when asked for.
		Run("hold W 1", "speed 20", "wait 5", "GameController Pause");
		Assert.Equal(0, Time.timeScale);
		Assert.True(Active("UI/Pause"));
		Assert.True(BannerView.last.bShown);
		Assert.False(Playing("BikeRun") || Playing("GameMusic"));
		Run("wait 5", "Sound Play_BikeStart");
		Assert.False(Playing("BikeRun") || Playing("BikeStart"));
		Run("GameController ClickSettingsFromPause", "wait 45");
		Assert.True(Active("UI/Settings"));
		Run("GameController ExitSettings", "wait 45");
		Assert.True(Active("UI/Pause"));
		// Resume restores time and music. ResetLevel puts the body back at x 0, and R does the
		// same to within 1.
		Run("GameController Resume");
		Assert.Equal(1, Time.timeScale);
		Assert.True(Playing("GameMusic"));
		Assert.True(Runner.Truck.transform.Find("Body").position.x > 1);
		Run("GameController ResetLevel", "wait 45");
		Assert.Equal(0, Runner.Truck.transform.Find("Body").position.x);
		Run("speed 20", "wait 5", "hold R 1");
		Assert.Equal(0, Runner.Truck.transform.Find("Body").position.x, 1);
	}

	[Fact]
	public void PlayGamesSignsInReportsAndSignsOut()
	{
		// Before sign-in the leaderboard button does not open its UI. Signing in reports the stars
		// as the sum of the saved level stars, 3 + 2 = 5, along with the total score.
		Start("TotalScore=900", "LevelStars0=3", "LevelStars1=2");
		var games = PlayGamesPlatform.Instance;
		Run("GameController ClickLeaderboard");
		Assert.Equal(0, games.iLeaderboardUI);
		Run("GameController ClickGooglePlus");
		Assert.True(Active("GPOut"));
		Assert.Equal(5, games.scores["leaderboard_stars"]);
		Assert.Equal(900, games.scores["leaderboard_score"]);
		Run("GameController ClickLeaderboard", "GameController ClickAchievements");
		Assert.Equal(1, games.iLeaderboardUI);
		Assert.Equal(1, games.iAchievementsUI);
		// A one-off achievement is reported at 100 and a counted one by steps. The saved file then
		// records both the achievement and the reported star count.
		Run("Cake Achievement1_CollectStar1", "Cake Achievement2_CollectStar30 5", "GameController ExitSettings");
		Assert.Equal(100.0, games.progress["achievement_star1"]);
		Assert.Equal(5, games.steps["achievement_star30"]);
		Assert.Contains("Achievement0=1", Saved());
		Assert.Contains("ReportedStars=5", Saved());
		// A second Google+ press signs out.
		Run("GameController ClickGooglePlus");
		Assert.True(Active("GPIn"));
		Assert.False(Cake<GooglePlayServices_Data>().GetSignInStatus());
	}

	[Fact]
	public void AdsFollowTheScreens()
	{
		// Of these screens, only level select shows the banner. The interstitial loaded before
		// play is shown on the fail screen and then replaced by a new, loaded one.
		Start();
		Run("GameController ClickPlayFromMenu", "wait 45");
		Assert.False(BannerView.last.bShown);
		Run("GameController ClickPlayFromPlayerSelection", "wait 45");
		Assert.True(BannerView.last.bShown);
		Run("Level01 LoadLevel", "wait 45");
		Assert.False(BannerView.last.bShown);
		var first = InterstitialAd.last;
		Run("GameController PlayInstructions", "hold W 1", "hit Obstacle", "wait 300");
		Assert.Equal(1, InterstitialAd.iShown);
		Assert.NotSame(first, InterstitialAd.last);
		Assert.True(InterstitialAd.last.IsLoaded());
	}

	[Fact]
	public void LinksOpenTheStore()
	{
		Start();
		// Each button opens a store address, read back in order from Host.lUrls.
		Run("GameController ClickMoreGames", "GameController ClickRate", "GameController ClickPromo");
		Assert.Equal(new[] { "market://search?q=pub:EvviTo", "market://details?id=com.evvito.TurboStunt3D", "market://details?id=com.EvviTo.DareDevil3D" }, Host.lUrls);
	}

	[Fact]
	public void SceneEffectsRun()
	{
		Start();
		// OnDown shows the button's pressed image, and ButtonTap plays Tap.
		Run("PlayButton OnDown");
		Assert.True(Active("PlayButton/Down"));
		Run("PlayButton ButtonTap");
		Assert.True(Playing("Tap"));
		Run("wait 60");
		var car = Go("UI/MainMenu/Car").transform;
		// The menu car bobs by Mathf.PingPong of time over 4 within 0.05, checked to 4 places.
		Assert.Equal(Mathf.PingPong(Time.time / 4, 0.05f), car.localPosition.y, 4);
		ToLevel(1);
		Assert.True(Active("CamScroll"));
		Assert.False(Active("CamSkip"));
		// A scrollbar value of 0.5 moves the preview camera to (0, 10, -30).
		Go("ScrollBar").GetComponent<UIScrollBar>().value = 0.5f;
		Run("CameraLust ScrollCamera");
		Assert.Equal(new Vector3(0, 10, -30), Go("CameraLust").transform.position);
		// Hitting an obstacle makes sparks, which are gone 120 frames later.
		Run("hold W 1", "speed 10", "enter Obstacle", "hit Obstacle");
		var sparks = Go("Sparks");
		Assert.NotNull(sparks);
		Run("wait 120");
		Assert.Null(Go("Sparks"));
		Assert.True(Active("FireworksParent"));
		Assert.Equal(Go("FinishPoint").transform.position, Go("FinishMarker").transform.position);
	}
}
