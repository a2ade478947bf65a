/*
 * Checks the rules that play rests on, along with their edge cases. Each test starts a fresh
 * scene, and some call Start again midway to begin over. FinishLevel1 drives level 1 to its result
 * screen with a chosen number of coins. The asserts read saved values, labels, statics and screens
 * after the game has acted.
 */
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

// The rules, branches and error paths that play rests on.
public class RuleTests : GameTest
{
	/// <summary>
	/// The lines in before run after the level starts and before driving. The coins are then
	/// collected at speed 20, and 200 frames let the result screen come up.
	/// </summary>
	void FinishLevel1(int coins, params string[] before)
	{
		ToLevel(1);
		Run(before);
		Run("hold W 1", "speed 20");
		Run(Enumerable.Repeat("enter Star", coins).Append("enter Finish").Append("wait 200").ToArray());
	}

	[Fact]
	public void StarsComeFromCoinsAndOnlyTheLastUnlockedLevelUnlocksAnother()
	{
		// Two coins give 1 star, and the first finish from nothing saved sets UnlockedLevels to 1.
		Start();
		FinishLevel1(2);
		Assert.Contains("LevelStars0=1", Saved());
		Assert.Contains("UnlockedLevels=1", Saved());

		// Finishing level 1 again with 7 coins gives 3 stars, so the total becomes 3 + 2 = 5. The
		// higher saved score of 999 stays and is shown, and the unlock count stays 5 because level
		// 1 is not the last one unlocked.
		Start("UnlockedLevels=5", "LevelStars0=1", "LevelScore0=999", "LevelStars1=2");
		FinishLevel1(7);
		Assert.Equal(3, StarAnim.iStars);
		Assert.Contains("LevelStars0=3", Saved());
		Assert.Contains("TotalStars=5", Saved());
		Assert.Contains("LevelScore0=999", Saved());
		Assert.Contains("UnlockedLevels=5", Saved());
		Assert.Equal("999", Label("HiScore"));
	}

	[Fact]
	public void EveryLevelLoadsAfterEveryOther()
	{
		Start();
		var levelData = Cake<LevelData>();
		// All 400 ordered pairs of the 20 levels are loaded in turn with a frame each, so each
		// level's obstacle count must hold whatever was loaded before it.
		for (int a = 0; a < 20; a++)
			for (int b = 0; b < 20; b++)
				foreach (int level in new[] { a, b })
				{
					CakeFactory.iCurrentLevel = level;
					levelData.LoadLevel();
					Runner.Frames(1);
					Assert.Equal(Scene.iObstaclesPerLevel[level], ActiveObstacles);
				}
	}

	[Fact]
	public void OnlyOneDoorTransitionRunsAtATime()
	{
		Start();
		// A click during a running transition is dropped: the garage opens and the instructions do
		// not.
		Run("GameController ClickPlayFromMenu", "GameController ClickInstructions", "wait 45");
		Assert.True(Active("UI/Garage"));
		Assert.False(Active("UI/Instructions"));
		Run("GameController ClickPlayFromPlayerSelection", "wait 45");
		Assert.True(Active("UI/LevelSelect"));
	}

	[Fact]
	public void StuntsScoreByKindAndEndInACrashOnTheGroundOrWhenSlow()
	{
		Start();
		ToLevel(1);
		// X, C and Z start stunts by key. X scores 150 and C scores 400 - 150 = 250.
		Run("hold W 1", "speed 20", "hold X 1", "wait 80");
		Assert.Equal("150", Label("Score"));
		Run("hold C 1", "wait 100");
		Assert.Equal("400", Label("Score"));
		// Dropping to speed 0.5 during a stunt crashes the truck, hides the dummy and adds
		// nothing.
		Run("hold Z 1", "wait 10", "speed 0.5", "wait 2");
		Assert.True(TruckController.crashed);
		Assert.False(Truck.stuntDummy.activeSelf);
		Assert.Equal("400", Label("Score"));

		Start();
		ToLevel(1);
		// Touching the ground during a stunt crashes the truck with no score.
		Run("hold W 1", "speed 20", "GameController ClickStunt1", "wait 10", "ground Ground", "wait 80");
		Assert.True(TruckController.crashed);
		Assert.Equal("0", Label("Score"));

		Start();
		ToLevel(1);
		// Hitting an obstacle during a stunt also scores nothing.
		Run("hold W 1", "speed 20", "GameController ClickStunt2", "wait 10", "hit Obstacle", "wait 80");
		Assert.Equal("0", Label("Score"));
	}

	[Fact]
	public void ACrashRunsOnce()
	{
		Start();
		ToLevel(1);
		// A second hit after the crash must not start another crash, so there is still one fail
		// screen and one interstitial.
		Run("hold W 1", "hit Obstacle", "wait 5", "hit Obstacle", "wait 300");
		Assert.True(Active("UI/LevelFail"));
		Assert.Equal(1, InterstitialAd.iShown);
	}

	[Fact]
	public void TheFinishBarrelsCrashTheTruckWithoutAFailScreen()
	{
		Start();
		ToLevel(1);
		// The finish barrels crash the truck, but the in-game screen stays up.
		Run("hold W 1", "speed 20", "enter FinishBarrel");
		Assert.True(RiderEventTrigger.bFinishBarrel);
		Assert.All(Go("FinishBarrels").transform.Cast<Transform>(), b => Assert.False(b.Find("Solo").gameObject.activeSelf));
		Run("wait 300");
		Assert.True(TruckController.crashed);
		Assert.True(Active("UI/InGame"));
		Assert.False(Active("UI/LevelFail"));
	}

	[Fact]
	public void AnInterstitialShowsOnEveryThirdResultScreen()
	{
		// The first two result screens show no ad, and the third shows one.
		Start();
		FinishLevel1(0);
		Assert.True(Active("UI/LevelComplete"));
		Run("GameController ResetLevel", "wait 45", "hold W 1", "enter Finish", "wait 200");
		Assert.Equal(0, InterstitialAd.iShown);
		Run("GameController ResetLevel", "wait 45", "hold W 1", "enter Finish", "wait 200");
		Assert.Equal(1, InterstitialAd.iShown);
	}

	[Fact]
	public void TheGarageRefusesABuyWithTooLittleMoney()
	{
		// 99 is one short of the 100 price, so the buy is refused, nothing is saved, and the
		// unowned rider can't be selected.
		Start("TotalMoney=99");
		Run("GameController ClickPlayFromMenu", "wait 45", "Garage NextRider", "Garage Buy");
		Assert.True(Active("Garage/NoMoney"));
		Assert.Equal(99, Cake<PlayerPrefsData>().GetTotalMoney());
		Assert.False(Cake<PlayerPrefsData>().GetRiderOwnedStatus(1));
		Run("Garage SelectRider");
		Assert.Equal(-1, CakeFactory.iSelectedRider);
	}

	[Fact]
	public void TheBikeReadyNoticeShowsOncePerRider()
	{
		// With 150 money, enough for rider 1, the first finish shows the bike-ready notice. The
		// second finish does not, because BikeReady1=1 has been saved. The rider still costs 100.
		Start("TotalMoney=150");
		FinishLevel1(0);
		Assert.True(Active("GarageIcon/BikeReady"));
		Run("GameController ResetLevel", "wait 45", "hold W 1", "enter Finish", "wait 200");
		Assert.True(Active("UI/LevelComplete"));
		Assert.False(Active("GarageIcon/BikeReady"));
		Assert.Contains("BikeReady1=1", Saved());
		Run("GameController ClickHome", "wait 45", "GameController ClickPlayFromMenu", "wait 45");
		Assert.Equal("100", Label("BikePrice"));

		// With both notices already shown, the garage icon switches between its Normal and Blink
		// children after the finish.
		Start("UnlockedLevels=19", "BikeReady1=1", "BikeReady2=1");
		Run("GameController ClickPlayFromMenu", "wait 45", "Garage SelectRider", "GameController ClickPlayFromPlayerSelection", "wait 45",
			"GameController LeftPressed", "Level07 LoadLevel", "wait 45", "hold W 1", "enter Finish", "wait 200");
		Assert.True(Active("GarageIcon/Normal") != Active("GarageIcon/Blink"));
		bool bBlink = Active("GarageIcon/Blink");
		Run("wait 30");
		Assert.NotEqual(bBlink, Active("GarageIcon/Blink"));
	}

	[Fact]
	public void LevelNoticesShowOnTheirLevels()
	{
		Start();
		// Level 6 is visited first and last, so the new-stunt notice shows only on the first
		// visit. The slow board shows only on 4, and the third stunt button from 6 up.
		int[] levels = { 6, 4, 3, 6 };
		for (int i = 0; i < levels.Length; i++)
		{
			CakeFactory.iCurrentLevel = levels[i];
			Run("GameController ClickLevel", "wait 45");
			Assert.Equal(levels[i] == 4, Active("SlowBoard"));
			Assert.Equal(levels[i] >= 6, Active("Stunt3Button"));
			Assert.Equal(i == 0, Active("NewStunt"));
		}
	}

	[Fact]
	public void EscapeGoesBackFromTheMenus()
	{
		Start();
		// Escape backs out one screen at a time: level select to the garage, the garage to the
		// main menu, and the instructions to the main menu.
		Run("GameController ClickPlayFromMenu", "wait 45", "GameController ClickPlayFromPlayerSelection", "wait 45", "hold Escape 1", "wait 45");
		Assert.True(Active("UI/Garage"));
		Run("hold Escape 1", "wait 45");
		Assert.True(Active("UI/MainMenu"));
		Run("GameController ClickInstructions", "wait 45", "hold Escape 1", "wait 45");
		Assert.True(Active("UI/MainMenu"));
	}
}
