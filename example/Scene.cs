// The scene that the game's Unity scene would hold: only the objects, names, tags, components and
// public values that the game's code looks up or a run needs. Art is left out: every object is a
// blank placeholder. Prefabs (trucks, obstacles, effects) stay outside the scene.
using System.Linq;
using Kogarasi.WebView;
using UnityEngine;

/// <summary>
/// Builds every object, name, tag and reference that the game's code and Runner look up. Objects
/// are created in the order of the Make calls, and the whole build runs between Host.BeginLoad and
/// Host.EndLoad.
/// </summary>
public static class Scene
{
	// LevelData's numbers, worked out from its tables: the slots that each level fills, the most of
	// each obstacle type in one level, and each level's star pickups (type 0).
	public static readonly int[] iObstaclesPerLevel = { 21, 22, 29, 32, 34, 47, 69, 75, 87, 92, 84, 132, 137, 135, 149, 181, 167, 105, 159, 170 };
	/// <summary>
	/// iObstaclesPerLevel and iMaxCoinsPerLevel hold 20 entries, one for each level button.
	/// iObstaclesCount holds 22, one for each obstacle type that Obstacle builds.
	/// </summary>
	public static readonly int[] iObstaclesCount = { 34, 3, 128, 2, 5, 2, 2, 3, 18, 1, 1, 0, 1, 2, 1, 3, 4, 2, 3, 0, 2, 3 };
	public static readonly int[] iMaxCoinsPerLevel = { 7, 7, 10, 10, 10, 13, 18, 20, 22, 23, 24, 25, 27, 30, 31, 34, 31, 23, 31, 32 };

	/// <summary>
	/// Every object comes from here. A null parent leaves it at the root, a null tag keeps Unity's
	/// default tag, and active false creates it hidden, as for screens closed at start.
	/// </summary>
	static GameObject Make(string name, Transform parent = null, string tag = null, bool active = true)
	{
		var go = new GameObject(name);
		if (parent != null) go.transform.parent = parent;
		if (tag != null) go.tag = tag;
		go.SetActive(active);
		return go;
	}

	/// <summary>
	/// The root is registered with Host.Prefab before its children and components exist; every
	/// caller adds those afterwards.
	/// </summary>
	static GameObject Prefab(string name, string tag = null)
	{
		var go = Make(name, null, tag);
		Host.Prefab(go);
		return go;
	}

	static T Add<T>(GameObject go) where T : Component, new() => go.AddComponent<T>();
	/// <summary>
	/// Makes a named child and returns its new component, so a caller can set fields in one
	/// expression.
	/// </summary>
	static T Add<T>(string name, Transform parent, bool active = true) where T : Component, new() => Add<T>(Make(name, parent, null, active));
	static UILabel Label(string name, Transform parent) => Add<UILabel>(name, parent);
	/// <summary>
	/// The BoxCollider with isTrigger set gives the object a Collider. Runner's enter command and
	/// the OnTriggerEnter handlers depend on it.
	/// </summary>
	static GameObject Trigger(string name, Transform parent, string tag)
	{
		var go = Make(name, parent, tag);
		Add<BoxCollider>(go).isTrigger = true;
		return go;
	}

	/// <summary>
	/// Screens are inactive unless asked otherwise, and only MainMenu is made active.
	/// </summary>
	static Transform Screen(Transform ui, string name, bool active = false) => Make(name, ui, null, active).transform;

	static AudioSource Sound(string name, Transform parent) => Add<AudioSource>(name, parent);

	public static void Build()
	{
		Host.Reset();
		Host.BeginLoad();

		// SOUND
		var sound = Add<SoundControl>(Make("Sound", null, "Sound"));
		var ts = sound.transform;
		// The order of the names fixes the indices that SoundControl uses. For example,
		// bikeSounds[2] is Engine, whose pitch Runner's status prints.
		sound.menuSounds = new[] { "MenuSound", "Tap", "MenuSwitch", "SelectRider", "Pop" }.Select(n => Sound(n, ts)).ToArray();
		sound.bikeSounds = new[] { "BikeStart", "BikeRun", "Engine", "Skid", "BikeMove" }.Select(n => Sound(n, ts)).ToArray();
		sound.otherSounds = new[] { "Bones", "Crash", "FinishSound" }.Select(n => Sound(n, ts)).ToArray();
		sound.gameBGM = Sound("GameMusic", ts);
		sound.menuBGM = Sound("MenuMusic", ts);
		// The music and the running-engine sounds loop; every other sound and clip lasts 1 s.
		foreach (var loop in new[] { sound.gameBGM, sound.menuBGM, sound.bikeSounds[1], sound.bikeSounds[2], sound.bikeSounds[4] }) loop.loop = true;

		// CAMERA
		var cam = Make("Main Camera", null, "MainCamera");
		Add<Camera>(cam);
		Add<SmoothFollow>(cam);

		// PREFABS
		var starBlast = Effect("StarBlast");
		var sparks = Effect("Sparks");
		// All three trucks share the one Sparks prefab as their CollisionSound effect.
		var trucks = new[] { Truck("Truck0", sparks), Truck("Truck1", sparks), Truck("Truck2", sparks) };
		// Range(0, 22) calls Obstacle with types 0 to 21 in order, so obstacles[i] is type i.
		// Obstacle builds with Make rather than Prefab, so each one is registered as a prefab
		// here.
		var obstacles = Enumerable.Range(0, 22).Select(Obstacle).ToArray();
		foreach (var obstacle in obstacles) Host.Prefab(obstacle);

		// UI
		var ui = Make("UI").transform;
		// The screens are children of UI in this order, which is the order in which Runner's
		// status lists the active ones.
		var tMainMenu = Screen(ui, "MainMenu", true);
		var tGarage = Screen(ui, "Garage");
		var tLevelSelect = Screen(ui, "LevelSelect");
		var tInstructions = Screen(ui, "Instructions");
		var tInGame = Screen(ui, "InGame");
		var tPause = Screen(ui, "Pause");
		var tFail = Screen(ui, "LevelFail");
		var tComplete = Screen(ui, "LevelComplete");
		var tGameComplete = Screen(ui, "GameComplete");
		var tSettings = Screen(ui, "Settings");
		var tExit = Screen(ui, "Exit");
		// The doors are UI children but not screens. They start hidden and are handed to TouchZone
		// further down.
		var doorL = Make("DoorL", ui, null, false);
		var doorR = Make("DoorR", ui, null, false);

		// CAKE
		var cakeGo = Make("Cake", null, "Cake");
		// Runner's status reaches PlayerPrefsData and GooglePlayServices_Data through this
		// object's Cake tag.
		var cake = Add<CakeFactory>(cakeGo);
		Add<PlayerPrefsData>(cakeGo);
		var levelData = Add<LevelData>(cakeGo);
		var gps = Add<GooglePlayServices_Data>(cakeGo);

		// GAME CONTROLLER
		var gc = Make("GameController", null, "GameController");
		// TouchZone's fields are filled in across the sections below as each screen is built.
		var touch = Add<TouchZone>(gc);
		Add<AdScript>(gc);
		var loader = Add<LevelLoader>(gc);
		Add<AudioSource>(gc);
		Add<GoogleAnalytics>(gc);

		// MAIN MENU
		touch.menuObjectsTween = Enumerable.Range(0, 4).Select(i =>
		{
			// Each item rests 100 units below the one before, from y 200 down to y -100. Its tween
			// starts at x -900 at the same height, so item 2 rests at (0, 0, 0) and tweens from
			// (-900, 0, 0).
			var item = Make("MenuItem" + i, tMainMenu);
			item.transform.localPosition = new Vector3(0, 200 - i * 100, 0);
			Add<TweenPosition>(item).from = new Vector3(-900, 200 - i * 100, 0);
			return item;
		}).ToArray();
		touch.menuCannon = Add<Animation>("Cannon", tMainMenu);
		touch.menuCar = Make("Car", tMainMenu);
		Add<Animation>(touch.menuCar);
		Add<CarBouncyScript>(touch.menuCar);
		touch.menuCannonSmoke = new[] { Make("Smoke0", tMainMenu), Make("Smoke1", tMainMenu), Make("Smoke2", tMainMenu) };
		gps.gpIn = Make("GPIn", tMainMenu);
		gps.gpOut = Make("GPOut", tMainMenu);
		gps.starLeaderboard = "leaderboard_stars";
		gps.scoreLeaderboard = "leaderboard_score";
		gps.star1 = "achievement_star1";
		gps.star30 = "achievement_star30";
		gps.star60 = "achievement_star60";
		gps.stunt1 = "achievement_stunt1";
		gps.stunt25 = "achievement_stunt25";
		gps.stunt100 = "achievement_stunt100";
		var playButton = Make("PlayButton", tMainMenu);
		var buttonSwitch = Add<ButtonSwitch>(playButton);
		buttonSwitch.buttonUp = Make("Up", playButton.transform);
		buttonSwitch.buttonDown = Make("Down", playButton.transform);
		Add<Sound_Button>(playButton);

		// GARAGE
		var garage = Add<PlayerSelection>(tGarage.gameObject);
		// Trucks 1 and 2 get their own bouncing scripts and truck 0 gets none. Each has a Rider
		// child whose Animation becomes char1, char2 or char3.
		garage.trucks = Enumerable.Range(0, 3).Select(i => Make("ShowTruck" + i, tGarage)).ToArray();
		Add<CarBouncyScript2>(garage.trucks[1]);
		Add<CarBouncyScript3>(garage.trucks[2]);
		garage.char1 = Add<Animation>("Rider", garage.trucks[0].transform);
		garage.char2 = Add<Animation>("Rider", garage.trucks[1].transform);
		garage.char3 = Add<Animation>("Rider", garage.trucks[2].transform);
		garage.riderLeft = Add<UITexture>("RiderLeft", tGarage);
		garage.riderRight = Add<UITexture>("RiderRight", tGarage);
		garage.bikePriceTxt = Add<UITexture>("BikePriceTxt", tGarage);
		garage.bikeSpecs = Enumerable.Range(0, 3).Select(i => Make("Specs" + i, tGarage)).ToArray();
		garage.totalMoney = Label("GarageMoney", tGarage);
		garage.bikePrice = Label("BikePrice", tGarage);
		garage.buyButton = Make("Buy", tGarage);
		garage.selectedImg = Make("Selected", tGarage);
		garage.ownedImg = Make("Owned", tGarage);
		garage.selectButton = Make("Select", tGarage);
		garage.playButton = Make("Play", tGarage);
		garage.lockImg = Make("Lock", tGarage);
		garage.noMoney = Make("NoMoney", tGarage);
		garage.fireworksL = Make("FireworksL", tGarage);
		garage.fireworksR = Make("FireworksR", tGarage);
		// CakeFactory and PlayerSelection share this one label, so both write to the same text.
		cake.txtTotalMoneyGarage = garage.totalMoney;

		// LEVEL SELECT
		var set1 = Make("LevelSet1", tLevelSelect).transform;
		// The second set and the left arrow start hidden while the right arrow is shown, matching
		// the first set being open.
		var set2 = Make("LevelSet2", tLevelSelect, null, false).transform;
		loader.levelSet_1 = set1.gameObject;
		loader.levelSet_2 = set2.gameObject;
		loader.leftArrow = Make("LeftArrow", tLevelSelect, null, false);
		loader.rightArrow = Make("RightArrow", tLevelSelect);
		// i below 10 chooses the set. For example, i = 12 makes "Level13" under LevelSet2.
		for (int i = 0; i < 20; i++) LevelButton(i, i < 10 ? set1 : set2);
		cake.txtTotalScore = Label("TotalScore", tLevelSelect);
		cake.txtTotalMoney = Label("TotalMoney", tLevelSelect);

		// INSTRUCTIONS
		var instructions = Add<InstructionsScript>(tInstructions.gameObject);
		instructions.left = Make("Left", tInstructions);
		instructions.right = Make("Right", tInstructions);
		instructions.instructions1 = Make("Page1", tInstructions);
		instructions.instructions2 = Make("Page2", tInstructions);
		// These two buttons belong to TouchZone, not to InstructionsScript.
		touch.instructionsHome = Make("Home", tInstructions);
		touch.instructionsPlay = Make("PlayLevel", tInstructions);

		// IN GAME
		cake.currentScoreDisplay = Label("Score", tInGame);
		cake.bonusDisplay = Label("Bonus", tInGame);
		cake.currentMoneyDisplay = Label("Coins", tInGame);
		cake.currentLevelDisplay = Label("Level", tInGame);
		levelData.levelProg = Add<UISlider>("Progress", tInGame);
		// The name order fixes the indices in cake.popups, from 0 for WallBonusPopup to 3 for
		// Stunt1Popup. Each popup starts hidden and scales up from zero.
		cake.popups = new[] { "WallBonusPopup", "Stunt3Popup", "Stunt2Popup", "Stunt1Popup" }.Select(n =>
		{
			var popup = Make(n, tInGame, null, false);
			Add<TweenScale>(popup).from = Vector3.zero;
			Add<TweenPosition>(popup);
			Add<Popup>(popup);
			Add<AutoScaleDisappear>(popup);
			return popup;
		}).ToArray();
		touch.crashed = Make("Crashed", tInGame, null, false);
		var slow = Add<ShowSlow>("SlowSign", tInGame);
		slow.slowBoard = Make("SlowBoard", slow.transform);
		var unlock = Add<UnlockStunt>("StuntNotice", tInGame);
		unlock.newStunt = Make("NewStunt", unlock.transform);
		var stunt3 = Add<DisableButton>("Stunt3Gate", tInGame);
		stunt3.button = Make("Stunt3Button", stunt3.transform);
		stunt3.level = 6;

		// RESULT SCREENS
		GarageIcon(tFail, true);
		GarageIcon(tComplete, false);
		var starAnim = Add<StarAnim>(tComplete.gameObject);
		starAnim.starBlast = starBlast;
		starAnim.stars = Enumerable.Range(0, 3).Select(i =>
		{
			var star = Make("ResultStar" + i, tComplete);
			Add<TweenScale>(star).from = Vector3.zero;
			var delayed = Add<PlaySoundWithDelay>(star);
			delayed.audioSource = Add<AudioSource>(star);
			// Each star's sound comes 0.4 s after the one before: 0.25 s, 0.65 s and 1.05 s for
			// stars 0, 1 and 2.
			delayed.delay = 0.25f + 0.4f * i;
			return star;
		}).ToArray();
		cake.txtLevelScore = Label("LevelScore", tComplete);
		cake.txtHiScore = Label("HiScore", tComplete);
		cake.txtLevelMoney = Label("LevelMoney", tComplete);
		cake.txtCompleteScore = Label("CompleteScore", tComplete);
		cake.txtCompleteMoney = Label("CompleteMoney", tComplete);
		var arrow = Make("NextArrow", tComplete);
		Add<UITexture>(arrow);
		Add<BlinkUITexture>(arrow);

		// EXIT SCREEN AND ITS PROMO PAGE, loaded hidden at start
		var web = Make("PromoWebView");
		Add<WebViewBehavior>(web);
		touch.webView = Add<WebViewTest>(web);

		// TOUCH ZONE SCREENS
		touch.inGame = tInGame;
		touch.mainMenu = tMainMenu;
		touch.playerSelectionMenu = tGarage;
		touch.levelSelectMenu = tLevelSelect;
		touch.instructionsMenu = tInstructions;
		touch.pauseMenu = tPause;
		touch.levelFailMenu = tFail;
		touch.levelCompleteMenu = tComplete;
		touch.gameCompleteMenu = tGameComplete;
		touch.settingsMenu = tSettings;
		touch.exitMenu = tExit;
		touch.transDoorL = doorL;
		touch.transDoorR = doorR;

		// FINISH, FIREWORKS AND FINISH BARRELS
		var finish = Trigger("FinishPoint", null, "Finish");
		var fireworks = Add<FireworksStarter>("FireworksParent", finish.transform);
		fireworks.leftFireworks = Enumerable.Range(0, 3).Select(i => Add<ParticleEmitter>("FireworkL" + i, fireworks.transform)).ToArray();
		fireworks.rightFireworks = Enumerable.Range(0, 3).Select(i => Add<ParticleEmitter>("FireworkR" + i, fireworks.transform)).ToArray();
		var barrels = Add<Barrel_Finish>("FinishBarrels", finish.transform);
		// RiderEventTrigger reaches Barrel_Finish through the barrel's parent, so the
		// FinishBarrel-tagged barrels must stay direct children of FinishBarrels.
		for (int i = 0; i < 3; i++) Barrel("FinishBarrel" + i, barrels.transform, "FinishBarrel", true);
		// The marker under InGame follows the finish point's transform.
		Add<SetTargetPosition>("FinishMarker", tInGame).parentTransform = finish.transform;

		// CAMERA FLY-THROUGH
		var lust = Make("CameraLust", null, "CameraLust");
		var cameraLust = Add<CameraLust>(lust);
		cameraLust.camSkip = Make("CamSkip", tInGame, null, false);
		cameraLust.camScroll = Make("CamScroll", tInGame, null, false);
		Add<UIScrollBar>("ScrollBar", cameraLust.camScroll.transform);
		// Each level from 1 to 20 gets two paths, "PathN" and "PathScrollN", so CameraLust ends
		// with 40 iTweenPath components.
		for (int i = 1; i <= 20; i++)
		{
			Add<iTweenPath>(lust).pathName = "Path" + i;
			Add<iTweenPath>(lust).pathName = "PathScroll" + i;
		}
		// The same three nodes are appended to every path. They run from x -100 to x 100 at z -30
		// and dip from y 20 to 10 and back.
		foreach (var path in lust.GetComponents<iTweenPath>())
			path.nodes.AddRange(new[] { new Vector3(-100, 20, -30), new Vector3(0, 10, -30), new Vector3(100, 20, -30) });

		// LEVEL DATA
		Make("ObstacleHolder");
		// Range(1, 4) yields 1 to 4, so grounds[0] is Ground1. Each ground is a Ground-tagged
		// trigger inside its own Grounds parent.
		var grounds = Enumerable.Range(1, 4).Select(i => Trigger("Ground" + i, Make("Grounds" + i).transform, "Ground").transform).ToArray();
		levelData.Ground1 = grounds[0];
		levelData.Ground2 = grounds[1];
		levelData.Ground3 = grounds[2];
		levelData.Ground4 = grounds[3];
		// The array order sets the player index: Truck0, Truck1, Truck2.
		levelData.player = trucks;
		levelData.obstacles = obstacles;
		levelData.iObstaclesCount = iObstaclesCount;
		levelData.iObstaclesPerLevel = iObstaclesPerLevel;
		levelData.iBikeSpeed = new[] { 60, 70, 80 };
		cake.iMaxCoinsPerLevel = iMaxCoinsPerLevel;
		cake.StarParticle = starBlast;
		// Wind is created at the root, hidden and without components.
		cake.Wind = Make("Wind", null, null, false);

		Host.EndLoad();
	}

	/// <summary>
	/// A one-shot particle prefab with looping off and DestroyParticles added. It serves as
	/// StarBlast for the stars and as Sparks for collisions.
	/// </summary>
	static GameObject Effect(string name)
	{
		var effect = Prefab(name);
		var particles = Add<ParticleSystem>(effect);
		particles.loop = false;
		Add<DestroyParticles>(effect);
		return effect;
	}

	static void LevelButton(int i, Transform set)
	{
		// The number always has two digits, so i = 0 gives "Level01" and i = 19 gives "Level20".
		var button = Add<LevelLockStatus>("Level" + (i + 1).ToString("00"), set);
		button.levelNumber = i;
		button.scaleTime = 0.2f;
		// The delay restarts for each set. For example, i = 13 gives 0.02 × 3 = 0.06 s, the same
		// as i = 3.
		button.scaleDelay = 0.02f * (i % 10);
		var icon = Make("Icon", button.transform);
		var lockSwitch = Add<LevelLockSwitch>("Lock", button.transform);
		lockSwitch.isLock = true;
		lockSwitch.icon = icon;
		lockSwitch.levelNumber = i;
		// Stars are numbered 1 to 3, each a LevelStarStatus with a UITexture.
		for (int s = 1; s <= 3; s++)
		{
			var star = Add<LevelStarStatus>("Star" + s, button.transform);
			Add<UITexture>(star.gameObject);
			star.levelNumber = i;
			star.starNumber = s;
		}
	}

	static void GarageIcon(Transform screen, bool levelFail)
	{
		var blink = Add<GarageBlink>("GarageIcon", screen);
		blink.levelFail = levelFail;
		blink.normal = Make("Normal", blink.transform);
		blink.blink = Make("Blink", blink.transform);
		// BikeReady starts hidden, while Normal and Blink start active.
		blink.bikeReady = Make("BikeReady", blink.transform, null, false);
	}

	static GameObject Barrel(string name, Transform parent, string tag, bool finishBarrel)
	{
		// The same builder serves the finish barrels and obstacle types 5, 7 and 16, told apart by
		// their tag and by BarrelBlast.finishBarrel.
		var barrel = Trigger(name, parent, tag);
		Add<AudioSource>(barrel);
		// The three pieces start kinematic.
		for (int p = 0; p < 3; p++) Add<Rigidbody>("Piece" + p, barrel.transform).isKinematic = true;
		Add<ParticleSystem>("Explosion", barrel.transform);
		Make("Solo", barrel.transform);
		Add<BarrelBlast>(barrel).finishBarrel = finishBarrel;
		return barrel;
	}

	static GameObject Truck(string name, GameObject sparks)
	{
		// All three trucks share the MonsterTruck tag and these settings; only the name differs.
		var truck = Prefab(name, "MonsterTruck");
		var t = truck.transform;
		var tc = Add<TruckController>(truck);
		tc.speed = 60;
		tc.particleEmissionRate = 20;
		tc.brakeDrag = 2;
		tc.wheelIdleDrag = 1;
		tc.tiltMass = 2;
		var body = Make("Body", t);
		// This is the Rigidbody that Runner's speed command sets and its status reads.
		tc.body = Add<Rigidbody>(body);
		tc.body.mass = 10;
		Add<Renderer>(body);
		Add<BoxCollider>(body);
		// Runner's Part(null) finds the event trigger by the path "Body/EventTrigger", so both
		// names must stay as they are.
		var target = Trigger("CameraTarget", body.transform, "CameraTarget");
		Add<CameraTarget>(target);
		var events = Trigger("EventTrigger", body.transform, "BodyTrigger");
		Add<RiderEventTrigger>(events);
		Add<RiderVehicleCollision>(events);
		Add<CollisionSound>(events).effect = sparks;
		// Each part is a child of the truck's root at (x, y, 0) with its own Rigidbody, joint,
		// collider and explosion force.
		Transform Part(string partName, float x, float y)
		{
			var part = Make(partName, t);
			part.transform.localPosition = new Vector3(x, y, 0);
			Add<Rigidbody>(part);
			Add<ConfigurableJoint>(part);
			Add<Renderer>(part);
			Add<BoxCollider>(part);
			Add<AddExplosionForce>(part);
			return part.transform;
		}
		// Rear parts sit at x -1.5 and front parts at 1.5, shocks at y -0.5 and wheels at y -1.
		// Left and right wheels share one position.
		tc.shock = Part("ShockB", -1.5f, -0.5f);
		tc.shockf = Part("ShockF", 1.5f, -0.5f);
		tc.backWheelL = Part("BackWheelL", -1.5f, -1);
		tc.backWheelR = Part("BackWheelR", -1.5f, -1);
		tc.frontWheelL = Part("FrontWheelL", 1.5f, -1);
		tc.frontWheelR = Part("FrontWheelR", 1.5f, -1);
		// BreakBike gets all six parts, in the order they were built.
		Add<BreakBike>(truck).bikeParts = new[] { tc.shock, tc.shockf, tc.backWheelL, tc.backWheelR, tc.frontWheelL, tc.frontWheelR }.Select(p => p.gameObject).ToArray();
		tc.exhaustL = Add<ParticleSystem>("ExhaustL", t);
		tc.exhaustR = Add<ParticleSystem>("ExhaustR", t);
		tc.exhaustDummyL = Add<ParticleSystem>("ExhaustDummyL", t);
		tc.exhaustDummyR = Add<ParticleSystem>("ExhaustDummyR", t);
		tc.dustBL = Add<ParticleSystem>("DustBL", t);
		tc.dustBR = Add<ParticleSystem>("DustBR", t);
		tc.originalChar = Make("Rider", t);
		Add<Animation>(tc.originalChar);
		// The stunt rider lives under StuntDummy, which starts hidden, and the four nitro objects
		// below start hidden too.
		tc.stuntDummy = Make("StuntDummy", t, null, false);
		tc.stuntChar = Make("StuntRider", tc.stuntDummy.transform);
		Add<Animation>(tc.stuntChar);
		tc.nitroL = Make("NitroL", t, null, false);
		tc.nitroR = Make("NitroR", t, null, false);
		tc.nitroDummyL = Make("NitroDummyL", t, null, false);
		tc.nitroDummyR = Make("NitroDummyR", t, null, false);
		// The null tag leaves this trigger with Unity's default tag.
		var dust = Trigger("DustEmitter", t, null);
		Add<ParticleSystem>("DustParticles", dust.transform);
		Add<DustEmitter>(dust);
		return truck;
	}

	// The 22 obstacle types that LevelData's tables place: type 0 is the star pickup; the others
	// carry the track's objects.
	static GameObject Obstacle(int type)
	{
		// Types 2, 6, 11, 17, 18 and 19 fall through to default and become Ground-tagged triggers.
		// For example, type 6 becomes "Land6".
		switch (type)
		{
			case 0:
				return Trigger("Star", null, "Star");
			case 1:
			case 9:
			case 13:
				// Types 1, 9 and 13 share this builder and differ only in the number in their
				// name.
				var obstacle = Trigger("Obstacle" + type, null, "Obstacle");
				Add<HideOnFinish>(obstacle);
				return obstacle;
			case 3:
				return Trigger("CameraChange", null, "CameraChange");
			case 4:
				return Trigger("Cannon", null, "Blast");
			case 5:
			case 7:
			case 16:
				var barrel = Barrel("Barrel" + type, null, "Barrel", false);
				Add<HideOnFinish>(barrel);
				return barrel;
			case 8:
				var wall = Trigger("BrickWall", null, "Brick");
				Add<AudioSource>(wall);
				// Four kinematic bricks are stacked at local y 0 to 3, and ResetBricks.length
				// matches the count of 4.
				var physics = Add<SetWallPhysics>(wall);
				physics.bricks = Enumerable.Range(0, 4).Select(i => Add<Rigidbody>("Brick" + i, wall.transform)).ToArray();
				for (int i = 0; i < physics.bricks.Length; i++)
				{
					physics.bricks[i].isKinematic = true;
					physics.bricks[i].transform.localPosition = new Vector3(0, i, 0);
				}
				Add<ResetBricks>(wall).length = 4;
				return wall;
			case 10:
				return Trigger("DustArea", null, "DustArea");
			case 12:
				var blades = Trigger("Blades", null, "Obstacle");
				var ping = Add<PingPongAxis>(blades);
				ping.iAxis = 1;
				ping.pingPongLength = 2;
				return blades;
			case 14:
				var cliff = Trigger("Cliff", null, "Ground");
				var props = Add<CliffPropsDisplay>(cliff);
				props.propsL = Make("PropsL", cliff.transform);
				props.propsR = Make("PropsR", cliff.transform);
				return cliff;
			case 15:
				// Type 15's root has no components of its own. The Hide-tagged trigger is its
				// child, and HideParentOnTrigger sits on that child.
				var pair = Make("HidePair");
				Add<HideParentOnTrigger>(Trigger("HideTrigger", pair.transform, "Hide"));
				return pair;
			case 20:
				var ramp = Trigger("Ramp", null, "Ground");
				// The perfect-landing trigger is a child of the ramp, so it moves with it.
				Add<PerfectTrigger>(Trigger("PerfectLanding", ramp.transform, "PerfectLanding"));
				return ramp;
			case 21:
				var ring = Trigger("WallBonus", null, "Bonus");
				Add<WallBonus>(ring);
				return ring;
			default:
				return Trigger("Land" + type, null, "Ground");
		}
	}
}
