/*
 * Builds every level from hard-coded tables and swaps levels in and out of a shared pool of
 * pre-instantiated obstacles. Start fills the pool with 22 obstacle types, iObstaclesCount[t]
 * inactive copies of type t parked under the holder, then records for each level a list of
 * entries, each holding an obstacle type plus a position, an Euler rotation and a scale.
 * SetupLevel respawns the truck and places the camera and finish point through SetupRamps, then
 * walks the level's entries and activates the next free pooled copy of each type;
 * DeactivateObstacles walks the same entries and hands those copies back. iActiveObstacleCount is
 * the state shared by the two, so each SetupLevel of a level has to be undone by
 * DeactivateObstacles of that same level before another is set up. LoadLevel, the debug keys and
 * the reset flag in Update are the three routes that drive this cycle, and they keep
 * CakeFactory.iPreviousLevel naming the level on screen.
 */
using UnityEngine;

/// <summary>
/// MonoBehaviour that owns the obstacle pool, the live truck instance and the per-level layout
/// tables; much of its work reads and writes static state on CakeFactory, TruckController,
/// CameraTarget and CameraLust.
/// </summary>
public class LevelData : MonoBehaviour {
	/// <summary>
	/// Cached in Start from the object tagged Cake; SetupRamps calls ResetStarsAndStuff on it, and
	/// LoadLevel uses its level label and its popups.
	/// </summary>
	private CakeFactory cakeFactory;
	/// <summary>
	/// Cached from the object tagged GameController; Update polls its bReset flag every frame, and
	/// both the reset path and LoadLevel call ResetAll on it.
	/// </summary>
	private TouchZone touchZone;
	/// <summary>
	/// Found by path under FinishPoint; its fireworks are stopped whenever a level is reset or
	/// loaded.
	/// </summary>
	private FireworksStarter fireworksStarter;

	//truck models
	public GameObject[] player;

	//obstacle models
	public GameObject[] obstacles;

	//specify the respective amount of each type of obstacle needed in the game
	public int[] iObstaclesCount;
	/// <summary>
	/// Length of each level's entry tables, indexed by level, so it needs at least iMaxLevel
	/// values. Each value has to cover the highest entry index written for that level in
	/// SetupLevelObstacleOrder: for example 21 for level index 0 and 181 for level index 15, the
	/// largest.
	/// </summary>
	public int[] iObstaclesPerLevel;

	//level indexes
	private int iMaxLevel;
	//stores the obstacle sequence of all levels
	private int[][] iObstacleOrder;
	//stores the v3 obstacle positions of all levels
	private Vector3[][] v3ObstaclePositions;
	//stores the v3 obstacle rotations of all levels
	private Vector3[][] v3ObstacleRotations;
	//stores the v3 obstacle scales of all levels
	private Vector3[][] v3ObstacleScales;

	//stores the v3 positions of win animation of each level
	private Vector3[][] v3TweenPath;

	//obstacle holder
	private Transform tObstacleHolder;

	//perfect land object
	private GameObject goPerfectLand;

	//finish point
	private Transform tFinishPoint;

	//obstacles
	private GameObject[][] goObstacles;
	//stores the next obstacle to use in goObstacles
	private int[] iActiveObstacleCount;

	//active truck
	private GameObject goPlayer;
	//camera lust
	private Transform tCameraLust;
	//transform of the active truck
	private Transform tTruck;
	//tMainCamera
	private Transform tMainCamera;

	//different grounds needed in some levels
	public Transform Ground1, Ground2, Ground3, Ground4;


	//speed of bike
	public int[] iBikeSpeed;
	/// <summary>
	/// Set by SetTruckSpeed; SetupRamps gives it to the selected rider's truck.
	/// </summary>
	private int iCurrentBikeSpeed;
	//level progress
	public UISlider levelProg;

	// Use this for initialization
	void Start () {
		// Requests 60 frames per second from the engine before any scene objects are looked up;
		// Update's key checks and progress slider run once per rendered frame.
		Application.targetFrameRate = 60;
		//access cake factory
		cakeFactory = GameObject.FindGameObjectWithTag("Cake").GetComponent<CakeFactory>();
		//access touch zone
		touchZone = GameObject.FindGameObjectWithTag("GameController").GetComponent<TouchZone>();
		//access fireworks starter
		fireworksStarter = GameObject.Find("FinishPoint/FireworksParent").GetComponent<FireworksStarter>();
		//access camera lust
		tCameraLust = GameObject.Find("CameraLust").transform;
		//get the max number of levels. 
		iMaxLevel = CakeFactory.iMaxLevel;
		//instantiate player
		goPlayer = Instantiate(player[0], player[0].transform.position, player[0].transform.rotation) as GameObject;
		//access player
		tTruck = goPlayer.transform;
		//access main camera
		tMainCamera = GameObject.FindGameObjectWithTag("MainCamera").transform;
		//access finish point
		tFinishPoint = GameObject.Find("FinishPoint").transform;
		//store the obstacles in this holder object
		tObstacleHolder = GameObject.Find("ObstacleHolder").transform;
		//init the obstacle object array
		//also keep only 1 set of the obstacles in the object pool
		//instantiate the necessary number of obstacles
		goObstacles = new GameObject[22][];
		// iActiveObstacleCount[t] is the index of the next inactive copy of type t. It starts at
		// 0, rises by one for each entry of type t that SetupLevel activates, and falls by one for
		// each entry that DeactivateObstacles hands back.
		iActiveObstacleCount = new int[22];
		// The 22 has to cover the highest obstacle type passed to SetObstacle, which is 21;
		// iObstaclesCount and obstacles must both hold at least 22 entries or the indexing here
		// and in InstantiateGameObjects throws.
		for(int i = 0; i < 22; ++i)
		{
			// Only one level is active at a time, so type t needs as many copies as the level that
			// uses it most: type 2 peaks at 128 in level index 15 (entries 19 to 146), and type 0
			// peaks at 34 in the same level (entries 147 to 180).
			goObstacles[i] = new GameObject[iObstaclesCount[i]];
		}
		//init the v3 tween array
		v3TweenPath = new Vector3[iMaxLevel][];
		//instantiate the obstacles
		InstantiateGameObjects();
		//populate the obstacle seq
		SetupLevelObstacleOrder();
	}

	// Update is called once per frame
	void Update () {
		//press page up or p to go to next level
		if(Input.GetKeyUp(KeyCode.PageUp) || Input.GetKeyUp(KeyCode.P) )
		{
			// Debug step forward. It stays below iMaxLevel - 1 so the increment cannot leave the
			// level tables; with 20 levels it stops at index 19.
			if(CakeFactory.iCurrentLevel < iMaxLevel - 1)
			{
				// The guard skips the hand-back when iCurrentLevel is negative, so a first press
				// from -1 sets up level 0 without touching the pool counters. Otherwise the old
				// level is handed back before the index changes, because DeactivateObstacles has
				// to walk the same entries that SetupLevel activated.
				if(CakeFactory.iCurrentLevel >= 0)DeactivateObstacles(CakeFactory.iCurrentLevel);
				// Incremented between the hand-back and the setup, so the two calls see the old
				// and the new level respectively.
				CakeFactory.iCurrentLevel++;
				SetupLevel(CakeFactory.iCurrentLevel);
				// Keeping iPreviousLevel equal to the level on screen lets LoadLevel hand back the
				// right obstacles later. These keys skip the label, crash-flag, popup and
				// touch-zone resets that LoadLevel performs.
				CakeFactory.iPreviousLevel = CakeFactory.iCurrentLevel;

			}
		}
		//press page down or o to go to previous level
		if(Input.GetKeyUp(KeyCode.PageDown) || Input.GetKeyUp(KeyCode.O) )
		{
			// Debug step back; it stops at level 0, so the decrement cannot reach -1.
			if(CakeFactory.iCurrentLevel > 0)
			{
				// Same hand-back-then-rebuild order as the forward key. iCurrentLevel is at least
				// 1 inside this branch, so the >= 0 test passes every time it is reached.
				if(CakeFactory.iCurrentLevel >= 0)DeactivateObstacles(CakeFactory.iCurrentLevel);
					CakeFactory.iCurrentLevel--;
					SetupLevel(CakeFactory.iCurrentLevel);
				CakeFactory.iPreviousLevel = CakeFactory.iCurrentLevel;
			}
		}
		//check reset
		if(touchZone.bReset)
		{
			//reset the current level
			DeactivateObstacles(CakeFactory.iCurrentLevel);
			// Reset rebuilds the same level. Handing back and then re-taking the pool writes each
			// copy's stored position, rotation and scale again, and SetupRamps replaces the truck
			// with a fresh instance at the level's start.
			SetupLevel(CakeFactory.iCurrentLevel);
			//reset crash bool
			TruckController.crash = false;
			// Both static crash flags on TruckController are cleared after the rebuild, so the new
			// truck starts uncrashed.
			TruckController.crashed = false;
			// Touch zones are reset after the level is rebuilt, the same order LoadLevel uses.
			touchZone.ResetAll();

			//stops the fireworks if all goes well (WIN)
			fireworksStarter.StopFireworks();
		}

		// Progress is the truck body's x divided by the finish point's x. With the finish at x 350
		// (case 0) and the body at x 175, the slider gets 0.5. The truck starts at x 0 or 4, so
		// the value starts near 0, and it goes past 1 once the body is beyond the finish x. Body
		// is found by name on every frame, so the truck prefab must keep a child with that name.
		levelProg.value = tTruck.FindChild("Body").position.x/tFinishPoint.position.x;
	}

	//instantiate game objects
	void InstantiateGameObjects()
	{
		//iterate through the game objects
		for(int i = 0; i < goObstacles.Length; ++i)
		{
			// Runs once from Start. Each copy of type t is cloned from obstacles[t], parked at y
			// -100 under tObstacleHolder and switched off, so nothing shows until SetupLevel
			// places it; the counters start at zero because no copy is active yet.
			iActiveObstacleCount[i] = 0;
			//iterate through the obstacles
			for(int j = 0; j < goObstacles[i].Length; ++j)
			{
				//instantiate them under the holder
				goObstacles[i][j] = Instantiate(obstacles[i], new Vector3(0, -100, 0), Quaternion.identity) as GameObject;
				//parent them
				goObstacles[i][j].transform.parent = tObstacleHolder;
				//deactivate them
				goObstacles[i][j].SetActive(false);
			}
		}
	}
		

	//assign objects in order for each level
	void SetupLevelObstacleOrder()
	{
		// Reads iMaxLevel again, so the table sizes follow whatever CakeFactory holds at this
		// moment. The code below writes levels 0 to 19, so iMaxLevel must be at least 20 or the
		// writes for the later levels throw.
		iMaxLevel = CakeFactory.iMaxLevel;
		//init the order array
		//also init the other 4
		//Don't modify the declaration sequence!!
		iObstacleOrder = new int[iMaxLevel][];
		// All four tables share the same [level][entry] shape. An entry's type, position, rotation
		// and scale sit at the same two indexes in each table, and every SetObstacle overload
		// writes all four.
		v3ObstaclePositions = new Vector3[iMaxLevel][];
		v3ObstacleRotations = new Vector3[iMaxLevel][];
		v3ObstacleScales = new Vector3[iMaxLevel][];
		for(int i = 0; i < iMaxLevel; ++i)
		{
			// Each level's length comes from iObstaclesPerLevel. Entries a level does not write
			// keep default values: type 0, with position, rotation and scale all zero. SetupLevel
			// still activates a type-0 copy for each of them. An index at or past the length makes
			// SetObstacle throw.
			iObstacleOrder[i] = new int[iObstaclesPerLevel[i]];
			v3ObstaclePositions[i] = new Vector3[iObstaclesPerLevel[i]];
			v3ObstacleRotations[i] = new Vector3[iObstaclesPerLevel[i]];
			v3ObstacleScales[i] = new Vector3[iObstaclesPerLevel[i]];
		}



		//level 1 land
		for(int i = 0; i < 10; ++i)
		{
			// Ten type-2 entries 10 units apart: i = 0 gives x 152 and i = 9 gives x 242, all at y
			// -1.49. They use the position-only overload, so rotation is zero and scale is one.
			SetObstacle(0, i, 2, new Vector3(152 + i*10, -1.49f, 0));
		}
		//bike
		//position , angle
		SetObstacle(0, 10, 1,  new Vector3(115f, 5f, 0), new Vector3(0, 180, 0), new Vector3(1f, 2f, .7f));
		//ramp
		//position
		SetObstacle(0, 11, 20,  new Vector3(279.4f, 1f, 0), Vector3.zero, new Vector3(1f, 1f, .7f));
		//up wall
		//position
		SetObstacle(0, 12, 3,  new Vector3(140f, 0f, 0));
		// The two type-3 entries bracket the type-2 run: x 140 lies before its first entry at 152,
		// and x 254.4 lies after its last at 242 and before the type-20 entry at 279.4.
		SetObstacle(0, 13, 3,  new Vector3(254.4f, 0f, 0));



		//deco grounds pepper flying or dancing
		//position
		SetObstacle(0, 14, 0,  new Vector3(20f, 1.1f, 0));
		SetObstacle(0, 15, 0,  new Vector3(55f, 1.1f, 0));
		SetObstacle(0, 16, 0,  new Vector3(90f, 1.1f, 0));
		// The type-0 entries follow the height of the course: y 1.1 at the start, rising to 23.8
		// at x 195 over the middle, and back to 1.1 past the type-20 entry at x 310.
		SetObstacle(0, 17, 0,  new Vector3(160f, 20, 0));
		SetObstacle(0, 18, 0,  new Vector3(195f, 23.8f, 0));
		SetObstacle(0, 19, 0,  new Vector3(228f, 17.6f, 0));
		// Entry 20 is the last for level index 0, so iObstaclesPerLevel[0] has to be 21 for no
		// default entries to appear.
		SetObstacle(0, 20, 0,  new Vector3(310f, 1.1f, 0));



		//level 2 land
		for(int i = 0; i < 10; ++i)
		{
			// Same layout as level index 0 shifted one unit left (x 151 to 241). The type-4 entry
			// at index 14 moves the type-0 entries up to 15 through 21.
			SetObstacle(1, i, 2, new Vector3(151 + i*10, -1.49f, 0));
		}
		//bike
		//position , angle
		SetObstacle(1, 10, 1,  new Vector3(115f, 5f, 0), new Vector3(0, 180, 0), new Vector3(1f, 2f, .7f));
		//ramp
		//position
		SetObstacle(1, 11, 20,  new Vector3(279.4f, 1f, 0), Vector3.zero, new Vector3(1f, 1f, .7f));
		//up wall
		//position
		SetObstacle(1, 12, 3,  new Vector3(140f, 0f, 0));
		// Type-3 entries at x 140 and 254.4, the same as level index 0.
		SetObstacle(1, 13, 3,  new Vector3(254.4f, 0f, 0));
		//cannon
		//position , angle , scale
		SetObstacle(1, 14, 4,  new Vector3(190f, 22f, 0), new Vector3(0, 90, 0), new Vector3(1.3f, 1.3f, 1.3f));



		//deco grounds pepper flying or dancing
		//position
		SetObstacle(1, 15, 0,  new Vector3(25f, 1.1f, 0));
		SetObstacle(1, 16, 0,  new Vector3(65f, 1.1f, 0));
		SetObstacle(1, 17, 0,  new Vector3(160f, 20, 0));
		SetObstacle(1, 18, 0,  new Vector3(203f, 23.5f, 0));
		SetObstacle(1, 19, 0,  new Vector3(236f, 14.4f, 0));
		SetObstacle(1, 20, 0,  new Vector3(310f, 1.1f, 0));
		// Index 21 is the last entry of level index 1, so iObstaclesPerLevel[1] has to be 22.
		SetObstacle(1, 21, 0,  new Vector3(360f, 1.1f, 0));



		//level 3 land
		for(int i = 0; i < 12; ++i)
		{
			// Twelve type-2 entries from x 229 to 339 (229 + 11 * 10).
			SetObstacle(2, i, 2, new Vector3(229 + i*10, -1.49f, 0));
		}
		//bike
		//position , angle
		SetObstacle(2, 12, 1,  new Vector3(188f, 7f, 0), new Vector3(0, 180, 0), new Vector3(1f, 2f, .7f));
		//ramp
		//position
		SetObstacle(2, 13, 20,  new Vector3(378f, -0.2f, 0), Vector3.zero, new Vector3(1f, 1f, .7f));
		//up wall
		//position
		SetObstacle(2, 14, 3,  new Vector3(213f, 0f, 0));
		SetObstacle(2, 15, 3,  new Vector3(356f, 0f, 0));
		//cannon
		//position , angle , scale
		SetObstacle(2, 16, 4,  new Vector3(233f, 22f, 0), new Vector3(0, 90, 0), new Vector3(1.3f, 1.3f, 1.3f));
		// Three type-4 entries at x 233, 273 and 313 share the y rotation of 90 and the uniform
		// scale of 1.3.
		SetObstacle(2, 17, 4,  new Vector3(273f, 28f, 0), new Vector3(0, 90, 0), new Vector3(1.3f, 1.3f, 1.3f));
		SetObstacle(2, 18, 4,  new Vector3(313f, 22.72f, 0), new Vector3(0, 90, 0), new Vector3(1.3f, 1.3f, 1.3f));
		//pepper bush
		//position
		SetObstacle(2, 19, 0,  new Vector3(20f, 1.1f, 0));
		SetObstacle(2, 20, 0,  new Vector3(60f, 1.1f, 0));
		SetObstacle(2, 21, 0,  new Vector3(100f, 1.1f, 0));
		SetObstacle(2, 22, 0,  new Vector3(140f, 1.1f, 0));
		SetObstacle(2, 23, 0,  new Vector3(252.1f, 25, 0));
		SetObstacle(2, 24, 0,  new Vector3(292.1f, 26, 0));
		SetObstacle(2, 25, 0,  new Vector3(334.5f, 16.9f, 0));
		SetObstacle(2, 26, 0,  new Vector3(400f, 1.1f, 0));
		SetObstacle(2, 27, 0,  new Vector3(440f, 1.1f, 0));
		// Entry 28 is last, so level index 2 needs 29 entries.
		SetObstacle(2, 28, 0,  new Vector3(480f, 1.1f, 0));



		//level 4 land
		for(int i = 0; i < 17; ++i)
		{
			// Seventeen type-2 entries from x 227 to 387 (227 + 16 * 10).
			SetObstacle(3, i, 2, new Vector3(227 + i*10, -1.49f, 0));
		}
		//bike
		//position , angle
		SetObstacle(3, 17, 1,  new Vector3(188f, 7f, 0), new Vector3(0, 180, 0), new Vector3(1f, 2f, .7f));
		//ramp
		//position
		SetObstacle(3, 18, 20,  new Vector3(423f, -0.2f, 0), Vector3.zero, new Vector3(1f, 1f, .7f));

		// Type-3 entries at x 213 and 402: before the first type-2 entry and before the type-20
		// entry at 423.
		SetObstacle(3, 19, 3,  new Vector3(213f, 0f, 0));
		SetObstacle(3, 20, 3,  new Vector3(402f, 0f, 0));

		//clock
		//position , angle
		SetObstacle(3, 21, 5,  new Vector3(305f, 59f, 0), new Vector3(0, 270, 0));
		//pepper bush
		//position
		SetObstacle(3, 22, 0,  new Vector3(40f, 1.1f, 0));
		SetObstacle(3, 23, 0,  new Vector3(90f, 1.1f, 0));
		SetObstacle(3, 24, 0,  new Vector3(140f, 1.1f, 0));
		SetObstacle(3, 25, 0,  new Vector3(232f, 23, 0));
		SetObstacle(3, 26, 0,  new Vector3(275f, 26.5f, 0));
		SetObstacle(3, 27, 0,  new Vector3(338, 23.6f, 0));
		SetObstacle(3, 28, 0,  new Vector3(390f, 11, 0));
		SetObstacle(3, 29, 0,  new Vector3(440f, 1.1f, 0));
		SetObstacle(3, 30, 0,  new Vector3(490.4f, 1.1f, 0));
		// Entry 31 is last: 32 entries for level index 3.
		SetObstacle(3, 31, 0,  new Vector3(540f, 1.1f, 0));



		//level 5 land
		for(int i = 0; i < 17; ++i)
		{
			// x 226 to 386, one unit left of level index 3's run.
			SetObstacle(4, i, 2, new Vector3(226 + i*10, -1.49f, 0));
		}
		//bike
		//position , angle
		SetObstacle(4, 17, 1,  new Vector3(188f, 7f, 0), new Vector3(0, 180, 0), new Vector3(1f, 2f, .7f));
		//ramp
		//position
		SetObstacle(4, 18, 20,  new Vector3(424f, -0.2f, 0), Vector3.zero, new Vector3(1f, 1f, .7f));

		SetObstacle(4, 19, 3,  new Vector3(213f, 0f, 0));
		SetObstacle(4, 20, 3,  new Vector3(355f, 0f, 0));
		//clock
		//position , angle
		SetObstacle(4, 21, 5,  new Vector3(306f, 60f, 0), new Vector3(0, 270, 0));
		// Entries 22 and 23 use the six-argument overload and get their own scale. The type-5
		// entry just before them uses the rotation overload, so its scale is one.
		SetObstacle(4, 22, 4,  new Vector3(243f, 24f, 0), new Vector3(0, 90, 0), new Vector3(1.3f, 1.3f, 1.3f));
		SetObstacle(4, 23, 4,  new Vector3(361f, 19.5f, 0), new Vector3(0, 90, 0), new Vector3(1.3f, 1.3f, 1.3f));
		SetObstacle(4, 24, 0,  new Vector3(40f, 1.1f, 0));
		SetObstacle(4, 25, 0,  new Vector3(90f, 1.1f, 0));
		SetObstacle(4, 26, 0,  new Vector3(140f, 1.1f, 0));
		SetObstacle(4, 27, 0,  new Vector3(227, 22f, 0));
		SetObstacle(4, 28, 0,  new Vector3(272, 28f, 0));
		SetObstacle(4, 29, 0,  new Vector3(338, 23, 0));
		SetObstacle(4, 30, 0,  new Vector3(390f, 10, 0));
		SetObstacle(4, 31, 0,  new Vector3(445f, 1.1f, 0));
		SetObstacle(4, 32, 0,  new Vector3(495f, 1.1f, 0));
		// Entry 33 is last: 34 entries for level index 4.
		SetObstacle(4, 33, 0,  new Vector3(545f, 1.1f, 0));



		//level 6 land
		for(int i = 0; i < 23; ++i)
		{
			// Two type-2 runs built by one loop: i 0 to 9 give x 150 to 240, and i 10 to 22
			// restart at 440 + (i - 10) * 10, ending at x 560.
			if(i < 10)SetObstacle(5, i, 2, new Vector3(150 + i*10, -1.49f, 0));
			else SetObstacle(5, i, 2, new Vector3(440 + (i - 10)*10, -1.49f, 0));
		}
		//bike
		//position , angle
		SetObstacle(5, 23, 1,  new Vector3(115f, 5f, 0), new Vector3(0, 180, 0), new Vector3(1f, 2f, .7f));
		//ramp
		//position
		SetObstacle(5, 24, 20,  new Vector3(278.5f, 1f, 0), Vector3.zero, new Vector3(1f, 1f, .7f));

		SetObstacle(5, 25, 3,  new Vector3(140f, 0f, 0));
		// Type-3 entries at x 140 and 563, bracketing both type-2 runs.
		SetObstacle(5, 26, 3,  new Vector3(563f, 0f, 0));
		//cannon
		//position , angle , scale
		SetObstacle(5, 27, 4,  new Vector3(160f, 22f, 0), new Vector3(0, 90, 0), new Vector3(1.3f, 1.3f, 1.3f));
		SetObstacle(5, 28, 4,  new Vector3(200f, 23f, 0), new Vector3(0, 90, 0), new Vector3(1.3f, 1.3f, 1.3f));
		//bike
		SetObstacle(5, 29, 1,  new Vector3(400f, 7f, 0), new Vector3(0, 180, 0), new Vector3(1f, 2f, .7f));
		//ramp
		SetObstacle(5, 30, 20,  new Vector3(590f, -0.2f, 0), Vector3.zero, new Vector3(1f, 1f, .7f));

		// These three type-4 entries use scale 1.4, where entries 27 and 28 of this level use 1.3.
		SetObstacle(5, 31, 4,  new Vector3(455, 24f, 0), new Vector3(0, 90, 0), new Vector3(1.4f, 1.4f, 1.4f));
		SetObstacle(5, 32, 4,  new Vector3(500f, 25.5f, 0), new Vector3(0, 90, 0), new Vector3(1.4f, 1.4f, 1.4f));
		SetObstacle(5, 33, 4,  new Vector3(530, 21.5f, 0), new Vector3(0, 90, 0), new Vector3(1.4f, 1.4f, 1.4f));
		SetObstacle(5, 34, 0,  new Vector3(30f, 1.1f, 0));
		SetObstacle(5, 35, 0,  new Vector3(75f, 1.1f, 0));
		SetObstacle(5, 36, 0,  new Vector3(151, 18, 0));
		SetObstacle(5, 37, 0,  new Vector3(180, 23.79f, 0));
		SetObstacle(5, 38, 0,  new Vector3(245f, 13, 0));
		SetObstacle(5, 39, 0,  new Vector3(315, 1.1f, 0));
		SetObstacle(5, 40, 0,  new Vector3(350f, 1.1f, 0));
		SetObstacle(5, 41, 0,  new Vector3(437.6f, 21.5f, 0));
		SetObstacle(5, 42, 0,  new Vector3(476.9f, 25.2f, 0));
		SetObstacle(5, 43, 0,  new Vector3(516.2f, 24.3f, 0));
		SetObstacle(5, 44, 0,  new Vector3(557f, 10.7f, 0));
		SetObstacle(5, 45, 0,  new Vector3(620f, 1.1f, 0));
		// Entry 46 is last: 47 entries for level index 5.
		SetObstacle(5, 46, 0,  new Vector3(670, 1.1f, 0));



		//level 7 land
		for(int i = 0; i < 40; ++i)
		{
			// First run: i 0 to 23 give x 177 to 407. The second run spaces its entries 10.1
			// apart, so i = 24 gives 685 and i = 39 gives 685 + 15 * 10.1 = 836.5.
			if(i < 24)SetObstacle(6, i, 2, new Vector3(177 + i*10.0f, -1.49f, 0));
			else SetObstacle(6, i, 2, new Vector3(685 + (i - 24)*10.1f, -1.49f, 0));
		}
		//bike
		//position , angle
		SetObstacle(6, 40, 6,  new Vector3(123, 7f, 0), new Vector3(0, -180, 0), new Vector3(1, 0.7f, .7f));
		//ramp
		//position
		SetObstacle(6, 41, 9,  new Vector3(249, 41.5f, 0), new Vector3(0, 0, -68), new Vector3(1.3f, 1.4f, -0.33f));

		// Rotation (-45, 90, 0) is later applied in degrees through transform.eulerAngles in
		// SetupLevel.
		SetObstacle(6, 42, 4,  new Vector3(302, 72, 0), new Vector3(-45, 90, 0), new Vector3(2, 2, 1.7f));
		SetObstacle(6, 43, 20,  new Vector3(448, 1, 0), Vector3.zero, new Vector3(1.2f, 1f, .7f));
		SetObstacle(6, 44, 1,  new Vector3(647.5f, 5f, 0), new Vector3(0, 180, 0), new Vector3(1f, 2f, .7f));
		SetObstacle(6, 45, 4,  new Vector3(692.5f, 22, 0), new Vector3(0, 90, 0), new Vector3(1.8f, 1.8f, 1.4f));
		// Type 5 set through the rotation overload keeps scale one.
		SetObstacle(6, 46, 5,  new Vector3(759.5f, 58f, 0), new Vector3(0, 270, 0));
		SetObstacle(6, 47, 4,  new Vector3(820.5f, 17.2f, 0), new Vector3(0, 90, 0), new Vector3(1.8f, 1.8f, 1.4f));
		SetObstacle(6, 48, 20,  new Vector3(878.5f, 1, 0), Vector3.zero, new Vector3(1.2f, 1f, .7f));

		// Type-3 entries at x 167 and 852.
		SetObstacle(6, 49, 3,  new Vector3(167f, 0, 0));
		SetObstacle(6, 50, 3,  new Vector3(852f, 0, 0));
		SetObstacle(6, 51, 0,  new Vector3(39.5f, 1.1f, 0));
		SetObstacle(6, 52, 0,  new Vector3(181, 22f, 0));
		SetObstacle(6, 53, 0,  new Vector3(231, 25f, 0));
		SetObstacle(6, 54, 0,  new Vector3(268, 42f, 0));
		// Type-0 x values need not increase with the index: entry 55 at x 230 follows entry 54 at
		// 268. SetupLevel places entries in index order whatever their positions.
		SetObstacle(6, 55, 0,  new Vector3(230, 50f, 0));
		SetObstacle(6, 56, 0,  new Vector3(276, 43f, 0));
		SetObstacle(6, 57, 0,  new Vector3(306, 76f, 0));
		SetObstacle(6, 58, 0,  new Vector3(348, 88, 0));
		SetObstacle(6, 59, 0,  new Vector3(394, 62, 0));
		SetObstacle(6, 60, 0,  new Vector3(422, 25, 0));
		SetObstacle(6, 61, 0,  new Vector3(490, 1.1f, 0));
		SetObstacle(6, 62, 0,  new Vector3(540, 1.1f, 0));
		SetObstacle(6, 63, 0,  new Vector3(590f, 1.1f, 0));
		SetObstacle(6, 64, 0,  new Vector3(730, 25, 0));
		SetObstacle(6, 65, 0,  new Vector3(797, 22f, 0));
		SetObstacle(6, 66, 0,  new Vector3(838, 11, 0));
		SetObstacle(6, 67, 0,  new Vector3(920, 1.1f, 0));
		// Entry 68 is last: 69 entries for level index 6.
		SetObstacle(6, 68, 0,  new Vector3(955, 1.1f, 0));



		//level 8 land
		for(int i = 0; i < 46; ++i)
		{
			// i 0 to 34 give x 210 to 550; i 35 to 45 give x 808 to 908.
			if(i < 35)SetObstacle(7, i, 2, new Vector3(210 + i*10, -1.49f, 0));
			else SetObstacle(7, i, 2, new Vector3(808 + (i - 35)*10, -1.49f, 0));
		}
		//bike
		//position , angle
		SetObstacle(7, 46, 6,  new Vector3(150f, 11.2f, 0), new Vector3(0, -180, 0), new Vector3(1, 1f, .7f));

		SetObstacle(7, 47, 5,  new Vector3(342f, 75f, 0), new Vector3(0, 270, 0));
		SetObstacle(7, 48, 5,  new Vector3(428f, 68f, 0), new Vector3(0, 270, 0));
		SetObstacle(7, 49, 20,  new Vector3(588.8f, 1, 0), Vector3.zero, new Vector3(1f, 1f, .7f));
		SetObstacle(7, 50, 1,  new Vector3(770f, 1f, 0), new Vector3(0, 180, 0), new Vector3(1f, 1.1f, .7f));
		SetObstacle(7, 51, 7,  new Vector3(865f, 32f, 0), new Vector3(0, 270, 0));
		// A y scale of 0.5 halves this type-20 entry's height compared with the 1 used by the
		// other type-20 entries in this level.
		SetObstacle(7, 52, 20,  new Vector3(950.0f, 0.5f, 0), Vector3.zero, new Vector3(1.2f, 0.5f, .7f));
		//up wall
		//position
		SetObstacle(7, 53, 3,  new Vector3(190f, 0f, 0));
		// Type-3 entries at x 190 and 910.
		SetObstacle(7, 54, 3,  new Vector3(910f, 0f, 0));
		SetObstacle(7, 55, 0,  new Vector3(20f, 1.1f, 0));
		SetObstacle(7, 56, 0,  new Vector3(50f, 1.1f, 0));
		SetObstacle(7, 57, 0,  new Vector3(90f, 1.1f, 0));
		SetObstacle(7, 58, 0,  new Vector3(213.6f, 32.5f, 0));
		SetObstacle(7, 59, 0,  new Vector3(256f, 42.0f, 0));
		SetObstacle(7, 60, 0,  new Vector3(305.1f, 42.4f, 0));
		SetObstacle(7, 61, 0,  new Vector3(370f, 39f, 0));
		SetObstacle(7, 62, 0,  new Vector3(420, 34f, 0));
		SetObstacle(7, 63, 0,  new Vector3(460, 32, 0));
		SetObstacle(7, 64, 0,  new Vector3(503, 28.0f, 0));
		SetObstacle(7, 65, 0,  new Vector3(554, 13f, 0));
		SetObstacle(7, 66, 0,  new Vector3(620f, 1.1f, 0));
		SetObstacle(7, 67, 0,  new Vector3(660, 1.1f, 0));
		SetObstacle(7, 68, 0,  new Vector3(700, 1.1f, 0));
		SetObstacle(7, 69, 0,  new Vector3(740, 1.1f, 0));
		SetObstacle(7, 70, 0,  new Vector3(840, 12.0f, 0));
		SetObstacle(7, 71, 0,  new Vector3(894, 11.3f, 0));
		SetObstacle(7, 72, 0,  new Vector3(1000f, 1.1f, 0));
		SetObstacle(7, 73, 0,  new Vector3(1050f, 1.1f, 0));
		// Entry 74 is last: 75 entries for level index 7.
		SetObstacle(7, 74, 0,  new Vector3(1100f, 1.1f, 0));



		//level 9 land
		for(int i = 0; i < 54; ++i)
		{
			// i 0 to 36 give x 180 to 540; i 37 to 53 give x 945 to 1105.
			if(i < 37)SetObstacle(8, i, 2, new Vector3(180 + i*10, -1.49f, 0));
			else SetObstacle(8, i, 2, new Vector3(945 + (i - 37)*10, -1.49f, 0));
		}
		//bike
		//position , angle
		SetObstacle(8, 54, 6,  new Vector3(123.2f, 11f, 0), new Vector3(0, -180, 0), new Vector3(1, 1f, .7f));
		//ramp
		//position
		SetObstacle(8, 55, 9,  new Vector3(243, 60.6f, 0), new Vector3(0, 0, -68), new Vector3(1.3f, 1.4f, -0.33f));

		SetObstacle(8, 56, 4,  new Vector3(292, 67.24f, 0), new Vector3(0, 90, 0), new Vector3(1.7f, 1.7f, 1.7f));
		SetObstacle(8, 57, 7,  new Vector3(402, 113, 0), new Vector3(0, 270, 0));
		SetObstacle(8, 58, 20,  new Vector3(583.7f, 1, 0), Vector3.zero, new Vector3(1.2f, 1f, .7f));
		SetObstacle(8, 59, 1,  new Vector3(905f, 1f, 0), new Vector3(0, 180, 0), new Vector3(1f, 2.1f, .7f));
		// The x is written as 985 - 6.4, giving 978.6; the next entry works out to 1042 - 6.4 =
		// 1035.6.
		SetObstacle(8, 60, 7,  new Vector3(985-6.4f, 42, 0), new Vector3(0, 270, 0));
		SetObstacle(8, 61, 7,  new Vector3(1042-6.4f, 45, 0), new Vector3(0, 270, 0));
		SetObstacle(8, 62, 20,  new Vector3(1142, 0, 0), Vector3.zero, new Vector3(1f, 1f, .7f));

		// Type-3 entries at x 167 and 1117.5.
		SetObstacle(8, 63, 3,  new Vector3(167f, 0, 0));
		SetObstacle(8, 64, 3,  new Vector3(1117.5f, 0, 0));
		SetObstacle(8, 65, 0,  new Vector3(50f, 1.1f, 0));
		SetObstacle(8, 66, 0,  new Vector3(188, 35.6f, 0));
		SetObstacle(8, 67, 0,  new Vector3(262, 54, 0));
		SetObstacle(8, 68, 0,  new Vector3(224, 54, 0));
		SetObstacle(8, 69, 0,  new Vector3(276.20f, 61.3f, 0));
		SetObstacle(8, 70, 0,  new Vector3(327, 85, 0));
		SetObstacle(8, 71, 0,  new Vector3(387, 93, 0));
		SetObstacle(8, 72, 0,  new Vector3(459, 75, 0));
		SetObstacle(8, 73, 0,  new Vector3(506, 55, 0));
		SetObstacle(8, 74, 0,  new Vector3(536.30f, 29.1f, 0));
		SetObstacle(8, 75, 0,  new Vector3(620, 1.1f, 0));
		SetObstacle(8, 76, 0,  new Vector3(670, 1.1f, 0));
		SetObstacle(8, 77, 0,  new Vector3(720, 1.1f, 0));
		SetObstacle(8, 78, 0,  new Vector3(770, 1.1f, 0));
		SetObstacle(8, 79, 0,  new Vector3(820, 1.1f, 0));
		SetObstacle(8, 80, 0,  new Vector3(870, 1.1f, 0));
		SetObstacle(8, 81, 0,  new Vector3(920, 1.1f, 0));
		SetObstacle(8, 82, 0,  new Vector3(945, 15, 0));
		SetObstacle(8, 83, 0,  new Vector3(1012, 27, 0));
		SetObstacle(8, 84, 0,  new Vector3(1068, 20.3f, 0));
		SetObstacle(8, 85, 0,  new Vector3(1190, 1.1f, 0));
		// Entry 86 is last: 87 entries for level index 8.
		SetObstacle(8, 86, 0,  new Vector3(1240, 1.1f, 0));



		//level 10 land

		//obstacle platform
		//position
		SetObstacle(9, 0, 6,  new Vector3(120, 11, 0), new Vector3(0, -180, 0), new Vector3(1, 1f, .7f));
		// A type-18 entry at x 180; the loop below stacks type-8 entries above it on the same x.
		SetObstacle(9, 1, 18,  new Vector3(180, 11,0), Vector3.zero, new Vector3(2.5f, 7f, 4.44f));
		for(int i = 2; i < 7; ++i)
		{
			// i 2 to 6 stack five type-8 entries 3.4 apart: y 23, 26.4, 29.8, 33.2 and 36.6.
			SetObstacle(9, i, 8,  new Vector3(180, (i-2)*3.4f+23,0));
		}
		// Second type-18 entry at x 240, with a larger y scale of 9.
		SetObstacle(9, 7, 18,  new Vector3(240, 18,0), Vector3.zero, new Vector3(2.5f, 9f, 4.44f));
		for(int i = 8; i < 14; ++i)
		{
			// i 8 to 13 give six entries at x 240, from y 32.5 up to 32.5 + 5 * 3.4 = 49.5.
			SetObstacle(9, i, 8,  new Vector3(240, (i-8)*3.4f+32.5f,0));
		}
		// Third type-18 entry at x 300.
		SetObstacle(9, 14, 18,  new Vector3(300, 11,0), Vector3.zero, new Vector3(2.5f, 7, 4.44f));
		for(int i = 15; i < 22; ++i)
		{
			// i 15 to 21 give seven entries at x 300, from y 23 up to 23 + 6 * 3.4 = 43.4.
			SetObstacle(9, i, 8,  new Vector3(300, (i-15)*3.4f+23,0));
		}

		//ramp
		//position
		SetObstacle(9, 22, 20,  new Vector3(375.5f, 1f, 0), Vector3.zero, new Vector3(1f, 1f, .7f));

		SetObstacle(9, 23, 6,  new Vector3(630f, 11f, 0), new Vector3(0, -180, 0), new Vector3(1f, 1f, .7f));
		//ramp
		//position
		SetObstacle(9, 24, 4,  new Vector3(710, 35.3f, 0), new Vector3(0, 90, 0), new Vector3(1.4f, 1.4f, 1.4f));

		SetObstacle(9, 25, 7,  new Vector3(762.6f, 65.0f, 0), new Vector3(0, 270, 0));
		SetObstacle(9, 26, 7,  new Vector3(822.5f, 65, 0), new Vector3(0, 270, 0));
		SetObstacle(9, 27, 4,  new Vector3(877, 31.19f, 0), new Vector3(0, 90, 0), new Vector3(1.4f, 1.4f, 1.4f));
		SetObstacle(9, 28, 20,  new Vector3(950.5f, 1, 0), Vector3.zero, new Vector3(1f, 1f, .7f));

		// Type-3 entries at x 161 and 925.5.
		SetObstacle(9, 29, 3,  new Vector3(161f, 0, 0));
		SetObstacle(9, 30, 3,  new Vector3(925.5f, 0, 0));

		//down wall
		//position
		for(int i = 31; i < 66; ++i)
		{
			// Four type-2 runs split by index: 31 to 34 give x 195 to 225, 35 to 38 give 255 to
			// 285, 39 to 41 give 315 to 335, and 42 to 65 give 687 to 917. The first three runs
			// leave gaps at x 240 and 300, where the type-18 stacks stand.
			if(i < 35)SetObstacle(9, i, 2, new Vector3(195 + (i-31)*10, -1.49f, 0));
			else if(i < 39)SetObstacle(9, i, 2, new Vector3(255 + (i-35)*10, -1.49f, 0));
			else if(i < 42)SetObstacle(9, i, 2, new Vector3(315 + (i-39)*10, -1.49f, 0));
			else SetObstacle(9, i, 2, new Vector3(687 + (i-42)*10, -1.49f, 0));
		}
		SetObstacle(9, 66, 0,  new Vector3(30f, 1.1f, 0));
		SetObstacle(9, 67, 0,  new Vector3(70, 1.1f, 0));
		SetObstacle(9, 68, 0,  new Vector3(174, 29, 0));
		SetObstacle(9, 69, 0,  new Vector3(211, 40, 0));
		SetObstacle(9, 70, 0,  new Vector3(271.1f, 39.1f, 0));
		SetObstacle(9, 71, 0,  new Vector3(324.6f, 23.2f, 0));
		SetObstacle(9, 72, 0,  new Vector3(390, 1.3f, 0));
		SetObstacle(9, 73, 0,  new Vector3(430, 1.1f, 0));
		SetObstacle(9, 74, 0,  new Vector3(470, 1.1f, 0));
		SetObstacle(9, 75, 0,  new Vector3(510, 1.1f, 0));
		SetObstacle(9, 76, 0,  new Vector3(550, 1.1f, 0));
		SetObstacle(9, 77, 0,  new Vector3(590, 1.3f, 0));
		SetObstacle(9, 78, 0,  new Vector3(687, 31, 0));
		SetObstacle(9, 79, 0,  new Vector3(722.7f, 40, 0));
		SetObstacle(9, 80, 0,  new Vector3(766, 46, 0));
		SetObstacle(9, 81, 0,  new Vector3(830, 42.5f, 0));
		SetObstacle(9, 82, 0,  new Vector3(877, 31.3f, 0));
		SetObstacle(9, 83, 0,  new Vector3(918, 17, 0));
		SetObstacle(9, 84, 0,  new Vector3(980f, 1.1f, 0));
		SetObstacle(9, 85, 0,  new Vector3(1010f, 1.1f, 0));
		SetObstacle(9, 86, 0,  new Vector3(1040, 1.1f, 0));
		SetObstacle(9, 87, 0,  new Vector3(1070, 1.1f, 0));
		SetObstacle(9, 88, 0,  new Vector3(1100, 1.1f, 0));
		// The three type-21 entries line up with the stacks at x 180, 240 and 300. Entry 91 is
		// last, so level index 9 needs 92 entries.
		SetObstacle(9, 89, 21,  new Vector3(180, 32,0), Vector3.zero, new Vector3(3, 15, 8));
		SetObstacle(9, 90, 21,  new Vector3(240, 44,0), Vector3.zero, new Vector3(3, 16.7f, 8));
		SetObstacle(9, 91, 21,  new Vector3(300, 36,0), Vector3.zero, new Vector3(3, 20, 8));



		//level 11 land
		for(int i = 0; i < 54; ++i)
		{
			// i 0 to 23 give x 285 to 515; i 24 to 53 give x 745 to 1035.
			if(i < 24)SetObstacle(10, i, 2, new Vector3(285 + i*10, -1.49f, 0));
			else SetObstacle(10, i, 2, new Vector3(745 + (i - 24)*10, -1.49f, 0));
		}
		//bike
		//position , angle
		SetObstacle(10, 54, 6,  new Vector3(231, 11, 0), new Vector3(0, -180, 0), new Vector3(1, 1.1f, .7f));
		//blades
		//position
		SetObstacle(10, 55, 12,  new Vector3(843.2f, 0.5f, 12.4f), new Vector3(0,-90, 0), new Vector3(0.25f, 0.5f, 1));
		//dart
		//position
		SetObstacle(10, 56, 13,  new Vector3(934f, 81.8f, 0), new Vector3(0, 90, 0));
		//ramp
		//position
		SetObstacle(10, 57, 20,  new Vector3(1070, 1, 0), Vector3.zero, new Vector3(1.2f, 1f, .7f));

		// Type-3 entries at x 273 and 1055.
		SetObstacle(10, 58, 3,  new Vector3(273, 0, 0));
		SetObstacle(10, 59, 3,  new Vector3(1055, 0, 0));
		SetObstacle(10, 60, 0,  new Vector3(20, 1.1f, 0));
		SetObstacle(10, 61, 0,  new Vector3(60, 1.1f, 0));
		SetObstacle(10, 62, 0,  new Vector3(100, 1.1f, 0));
		SetObstacle(10, 63, 0,  new Vector3(140, 1.1f, 0));
		SetObstacle(10, 64, 0,  new Vector3(180, 1.1f, 0));
		SetObstacle(10, 65, 0,  new Vector3(288, 32, 0));
		SetObstacle(10, 66, 0,  new Vector3(339, 48, 0));
		SetObstacle(10, 67, 0,  new Vector3(392, 54, 0));
		SetObstacle(10, 68, 0,  new Vector3(446, 48, 0));
		SetObstacle(10, 69, 0,  new Vector3(510, 33, 0));
		SetObstacle(10, 70, 0,  new Vector3(560, 29, 0));
		SetObstacle(10, 71, 0,  new Vector3(632, 20, 0));
		SetObstacle(10, 72, 0,  new Vector3(706, 34, 0));
		SetObstacle(10, 73, 0,  new Vector3(754, 57, 0));
		SetObstacle(10, 74, 0,  new Vector3(818, 77, 0));
		SetObstacle(10, 75, 0,  new Vector3(888, 78, 0));
		SetObstacle(10, 76, 0,  new Vector3(944, 63, 0));
		SetObstacle(10, 77, 0,  new Vector3(982, 47, 0));
		SetObstacle(10, 78, 0,  new Vector3(1037, 13, 0));
		SetObstacle(10, 79, 0,  new Vector3(1090, 1.1f, 0));
		SetObstacle(10, 80, 0,  new Vector3(1140, 1.1f, 0));
		SetObstacle(10, 81, 0,  new Vector3(1190, 1.1f, 0));
		SetObstacle(10, 82, 0,  new Vector3(1240, 1.1f, 0));
		// Entry 83 is last: 84 entries for level index 10, fewer than the 92 of level index 9.
		SetObstacle(10, 83, 0,  new Vector3(1290, 1.1f, 0));



		//level 12 land
		//bike
		//position , angle
		SetObstacle(11, 0, 14,  new Vector3(231,6,0.2f), new Vector3(0,-180,0), new Vector3(2.62f, 1.93f, 2.59f));

		// Three pairs follow: a type-15 entry with zero rotation and scale one, then a type-1
		// entry about 31 to 34 units further along at y 23.7 with scale (0.46, 0.7, 0.5).
		SetObstacle(11, 1, 15,  new Vector3(775,8.3f,0), Vector3.zero, Vector3.one);
		SetObstacle(11, 2, 1,  new Vector3(806.5f,23.7f,0), new Vector3(0,180,0), new Vector3(0.46f,0.7f,0.5f));
		SetObstacle(11, 3, 15,  new Vector3(1020,8.3f,0), Vector3.zero, Vector3.one);
		SetObstacle(11, 4, 1,  new Vector3(1053.9f,23.7f,1.3f), new Vector3(0,180,0), new Vector3(0.46f,0.7f,0.5f));
		SetObstacle(11, 5, 15,  new Vector3(1243,8.3f,0), Vector3.zero, Vector3.one);
		SetObstacle(11, 6, 1,  new Vector3(1274.4f,23.7f,1.3f), new Vector3(0,180,0), new Vector3(0.46f,0.7f,0.5f));

		SetObstacle(11, 7, 20,  new Vector3(1497,1,0), Vector3.zero, new Vector3(1f, 1f, .7f));

		//invi walls
		SetObstacle(11, 8, 3,  new Vector3(273,0,0));
		// Type-3 entries at x 273 and 1335.
		SetObstacle(11, 9, 3,  new Vector3(1335,0,0));

		//land 1 - 1 + 20
		//position
		SetObstacle(11, 10, 0,  new Vector3(25f, 1.1f, 0));
		SetObstacle(11, 11, 0,  new Vector3(65f, 1.1f, 0));
		SetObstacle(11, 12, 0,  new Vector3(105f, 1.1f, 0));
		SetObstacle(11, 13, 0,  new Vector3(145f, 1.1f, 0));
		SetObstacle(11, 14, 0,  new Vector3(185f, 1.1f, 0));
		SetObstacle(11, 15, 0,  new Vector3(267, 14f, 0));
		SetObstacle(11, 16, 0,  new Vector3(369, 42, 0));
		SetObstacle(11, 17, 0,  new Vector3(462, 56, 0));
		SetObstacle(11, 18, 0,  new Vector3(560, 57, 0));
		SetObstacle(11, 19, 0,  new Vector3(642, 48, 0));
		SetObstacle(11, 20, 0,  new Vector3(712, 35, 0));
		SetObstacle(11, 21, 0,  new Vector3(787, 23.5f, 0));
		SetObstacle(11, 22, 0,  new Vector3(849, 37, 0));
		SetObstacle(11, 23, 0,  new Vector3(902, 39, 0));
		SetObstacle(11, 24, 0,  new Vector3(955, 35, 0));
		SetObstacle(11, 25, 0,  new Vector3(1025, 23.5f, 0));
		SetObstacle(11, 26, 0,  new Vector3(1100.3f, 37.3f, 0));
		SetObstacle(11, 27, 0,  new Vector3(1163.6f, 37.5f, 0));
		SetObstacle(11, 28, 0,  new Vector3(1236, 23.5f, 0));
		SetObstacle(11, 29, 0,  new Vector3(1313, 35, 0));
		SetObstacle(11, 30, 0,  new Vector3(1387, 35, 0));
		SetObstacle(11, 31, 0,  new Vector3(1445, 20, 0));
		SetObstacle(11, 32, 0,  new Vector3(1550, 1.1f, 0));
		SetObstacle(11, 33, 0,  new Vector3(1590, 1.1f, 0));
		// The type-0 entries end at x 1630, past the type-20 entry at 1497.
		SetObstacle(11, 34, 0,  new Vector3(1630, 1.1f, 0));
		//end of land
		//down wall
		for(int i = 35; i < 132; ++i)
		{
			// Four runs at y -1.5 rather than the -1.49 of earlier levels: 35 to 84 give x 260 to
			// 750, 85 to 100 give 835 to 985, 101 to 114 give 1080 to 1210, and 115 to 131 give
			// 1302 to 1462. Entry 131 is last: 132 entries.
			if(i < 85)SetObstacle(11, i, 2, new Vector3(260+(i-35)*10, -1.5f, 0));
			else if(i < 101)SetObstacle(11, i, 2, new Vector3(835+(i-85)*10, -1.5f, 0));
			else if(i < 115)SetObstacle(11, i, 2, new Vector3(1080+(i-101)*10, -1.5f, 0));
			else SetObstacle(11, i, 2, new Vector3(1302+(i-115)*10, -1.5f, 0));
		}



		//level 13 land
		//bike
		//position , angle
		SetObstacle(12, 0, 14,  new Vector3(231,6,0.2f), new Vector3(0,-180,0), new Vector3(2.62f, 1.93f, 2.59f));
		//dart
		//position
		SetObstacle(12, 1, 4,  new Vector3(531f, 58.91f, 0), new Vector3(0, 90, 0), new Vector3(1.7f, 1.7f, 1.7f));

		// Same pair pattern as level index 11, with the first type-15 entry at x 780 instead of
		// 775.
		SetObstacle(12, 2, 15,  new Vector3(780,8.3f,0), Vector3.zero, Vector3.one);
		SetObstacle(12, 3, 1,  new Vector3(806.5f,23.7f,0), new Vector3(0,180,0), new Vector3(0.46f,0.7f,0.5f));
		//butt pinch
		//position
		SetObstacle(12, 4, 13,  new Vector3(898.5f, 54.6f, 0), new Vector3(0, 90, 0));
		SetObstacle(12, 5, 15,  new Vector3(1025,8.3f,0), Vector3.zero, Vector3.one);
		SetObstacle(12, 6, 1,  new Vector3(1053.9f,23.7f,1.3f), new Vector3(0,180,0), new Vector3(0.46f,0.7f,0.5f));
		//needle
		//position
		SetObstacle(12, 7, 13,  new Vector3(1152, 50.4f, 0), new Vector3(0, 90, 0));
		SetObstacle(12, 8, 15,  new Vector3(1247.9f,8.3f,0), Vector3.zero, Vector3.one);
		SetObstacle(12, 9, 1,  new Vector3(1274f,23.7f,1.3f), new Vector3(0,180,0), new Vector3(0.46f,0.7f,0.5f));

		//ramp
		//position
		SetObstacle(12, 10, 20,  new Vector3(1497,1,0), Vector3.zero, new Vector3(1f, 1f, .7f));

		//invi walls
		SetObstacle(12, 11, 3,  new Vector3(273,0,0));
		// Type-3 entries at x 273 and 1505.
		SetObstacle(12, 12, 3,  new Vector3(1505,0,0));

		//land: 1- 1+ 20
		//position
		SetObstacle(12, 13, 0,  new Vector3(15f, 1.1f, 0));
		SetObstacle(12, 14, 0,  new Vector3(45f, 1.1f, 0));
		SetObstacle(12, 15, 0,  new Vector3(85f, 1.1f, 0));
		SetObstacle(12, 16, 0,  new Vector3(125f, 1.1f, 0));
		SetObstacle(12, 17, 0,  new Vector3(165f, 1.1f, 0));
		SetObstacle(12, 18, 0,  new Vector3(205f, 1.1f, 0));
		SetObstacle(12, 19, 0,  new Vector3(267, 14f, 0));
		SetObstacle(12, 20, 0,  new Vector3(349, 40, 0));
		SetObstacle(12, 21, 0,  new Vector3(434, 54, 0));
		SetObstacle(12, 22, 0,  new Vector3(523, 59, 0));
		SetObstacle(12, 23, 0,  new Vector3(613, 48, 0));
		SetObstacle(12, 24, 0,  new Vector3(695, 39, 0));
		SetObstacle(12, 25, 0,  new Vector3(780, 23.5f, 0));
		SetObstacle(12, 26, 0,  new Vector3(849, 37, 0));
		SetObstacle(12, 27, 0,  new Vector3(895, 39, 0));
		SetObstacle(12, 28, 0,  new Vector3(947, 35, 0));
		SetObstacle(12, 29, 0,  new Vector3(1019, 23.5f, 0));
		SetObstacle(12, 30, 0,  new Vector3(1091, 34, 0));
		SetObstacle(12, 31, 0,  new Vector3(1141, 37, 0));
		SetObstacle(12, 32, 0,  new Vector3(1197, 29, 0));
		SetObstacle(12, 33, 0,  new Vector3(1263, 23.5f, 0));
		SetObstacle(12, 34, 0,  new Vector3(1313, 35, 0));
		SetObstacle(12, 35, 0,  new Vector3(1387, 35, 0));
		SetObstacle(12, 36, 0,  new Vector3(1430, 21f, 0));
		SetObstacle(12, 37, 0,  new Vector3(1530, 1.1f, 0));
		SetObstacle(12, 38, 0,  new Vector3(1580, 1.1f, 0));
		SetObstacle(12, 39, 0,  new Vector3(1620, 1.1f, 0));
		//end of land
		//down wall
		for(int i = 40; i < 137; ++i)
		{
			// Same four x runs as level index 11 (260 to 750, 835 to 985, 1080 to 1210, 1302 to
			// 1462), with each index 5 higher because this level has five more entries before the
			// loop. The last index, 136, means 137 entries.
			if(i < 90)SetObstacle(12, i, 2, new Vector3(260+(i-40)*10, -1.5f, 0));
			else if(i < 106)SetObstacle(12, i, 2, new Vector3(835+(i-90)*10, -1.5f, 0));
			else if(i < 120)SetObstacle(12, i, 2, new Vector3(1080+(i-106)*10, -1.5f, 0));
			else SetObstacle(12, i, 2, new Vector3(1302+(i-120)*10, -1.5f, 0));
		}



		//level 14 land
		//bike
		//position , angle
		SetObstacle(13, 0, 14,  new Vector3(231,6,0.2f), new Vector3(0,-180,0), new Vector3(2.62f, 1.93f, 2.59f));
		//dart
		//position
		SetObstacle(13, 1, 4,  new Vector3(531f, 56.91f, 0), new Vector3(0, 90, 0), new Vector3(1.7f, 1.7f, 1.7f));
		//bombs
		//position
		SetObstacle(13, 2, 9,  new Vector3(569f, 76.5f, 0), new Vector3(0, 0, -68), new Vector3(1.3f, 1.4f, -0.33f));
		//mine
		//position
		SetObstacle(13, 3, 7,  new Vector3(714.47f, 180f, 0), new Vector3(0, 270, 0));
		// Two type-15 and type-1 pairs at x 892 and 1093.9.
		SetObstacle(13, 4, 15,  new Vector3(892,8.3f,0), Vector3.zero, Vector3.one);
		SetObstacle(13, 5, 1,  new Vector3(920.7f,23.7f,1.3f), new Vector3(0,180,0), new Vector3(0.46f,0.7f,0.5f));
		SetObstacle(13, 6, 5,  new Vector3(1004, 62, 0), new Vector3(0, 270, 0));
		SetObstacle(13, 7, 15,  new Vector3(1093.9f,8.3f,0), Vector3.zero, Vector3.one);
		SetObstacle(13, 8, 1,  new Vector3(1123.7f,23.7f,1.3f), new Vector3(0,180,0), new Vector3(0.46f,0.7f,0.5f));
		//butt pinch
		//position
		SetObstacle(13, 9, 13,  new Vector3(1177, 48.8f, 0));
		//cannon
		SetObstacle(13, 10, 4,  new Vector3(1243.5f, 32.5f, 0), new Vector3(0, 90, 0), new Vector3(1.7f, 1.7f, 1.7f));

		//ramp
		//position
		SetObstacle(13, 11, 20,  new Vector3(1339, 1, 0), Vector3.zero, new Vector3(1f, 1f, .7f));

		//invi walls
		SetObstacle(13, 12, 3,  new Vector3(273,0,0));
		// Type-3 entries at x 273 and 1314.
		SetObstacle(13, 13, 3,  new Vector3(1314,0,0));

		//water(caltrop)
		SetObstacle(13, 14, 10,  new Vector3(542.9f, 59.5f, 0), new Vector3(0, 0, 0), new Vector3(0.25f, -0.24f, 1.41f));
		//land
		//position
		SetObstacle(13, 15, 0,  new Vector3(30f, 1.1f, 0));
		SetObstacle(13, 16, 0,  new Vector3(70f, 1.1f, 0));
		SetObstacle(13, 17, 0,  new Vector3(110f, 1.1f, 0));
		SetObstacle(13, 18, 0,  new Vector3(150f, 1.1f, 0));
		SetObstacle(13, 19, 0,  new Vector3(190f, 1.1f, 0));
		SetObstacle(13, 20, 0,  new Vector3(270.30f, 14.8f, 0));
		SetObstacle(13, 21, 0,  new Vector3(349, 40.4f, 0));
		SetObstacle(13, 22, 0,  new Vector3(433, 56.1f, 0));
		SetObstacle(13, 23, 0,  new Vector3(497, 58, 0));
		SetObstacle(13, 24, 0,  new Vector3(558.9f, 56.3f, 0));
		SetObstacle(13, 25, 0,  new Vector3(585.8f, 84.3f, 0));
		SetObstacle(13, 26, 0,  new Vector3(550.3f, 82.1f, 0));
		SetObstacle(13, 27, 0,  new Vector3(603.3f, 88.79f, 0));
		SetObstacle(13, 28, 0,  new Vector3(650f, 134, 0));
		SetObstacle(13, 29, 0,  new Vector3(696f, 159, 0));
		SetObstacle(13, 30, 0,  new Vector3(742f, 152, 0));
		SetObstacle(13, 31, 0,  new Vector3(789, 124.1f, 0));
		SetObstacle(13, 32, 0,  new Vector3(830, 76, 0));
		SetObstacle(13, 33, 0,  new Vector3(875, 24.5f, 0));
		SetObstacle(13, 34, 0,  new Vector3(923, 27.6f, 0));
		SetObstacle(13, 35, 0,  new Vector3(969, 30f, 0));
		SetObstacle(13, 36, 0,  new Vector3(1010, 28, 0));
		SetObstacle(13, 37, 0,  new Vector3(1060, 23, 0));
		SetObstacle(13, 38, 0,  new Vector3(1112, 23, 0));
		SetObstacle(13, 39, 0,  new Vector3(1168, 34f, 0));
		SetObstacle(13, 40, 0,  new Vector3(1221, 34f, 0));
		SetObstacle(13, 41, 0,  new Vector3(1293, 18, 0));
		SetObstacle(13, 42, 0,  new Vector3(1380, 1.1f, 0));
		SetObstacle(13, 43, 0,  new Vector3(1420, 1.1f, 0));
		SetObstacle(13, 44, 0,  new Vector3(1460, 1.1f, 0));
		//end of land
		//down wall
		for(int i = 45; i < 135; ++i)
		{
			// Three runs: 45 to 105 give x 260 to 860, 106 to 118 give 945 to 1065, and 119 to 134
			// give 1150 to 1300. The last index, 134, means 135 entries.
			if(i < 106)SetObstacle(13, i, 2, new Vector3(260+(i-45)*10, -1.5f, 0));
			else if(i < 119)SetObstacle(13, i, 2, new Vector3(945+(i-106)*10, -1.5f, 0));
			else SetObstacle(13, i, 2, new Vector3(1150+(i-119)*10, -1.5f, 0));
		}



		//level 15 land
		//obstacle platform
		//position
		SetObstacle(14, 0, 6,  new Vector3(120, 11, 0), new Vector3(0, -180, 0), new Vector3(1, 1f, .7f));
		// Three type-18 entries at x 180, 240 and 300 with y scales of 7, 9.5 and 6.5.
		SetObstacle(14, 1, 18,  new Vector3(180, 11.5f,0), Vector3.zero, new Vector3(2.5f, 7f, 3f));
		SetObstacle(14, 2, 18,  new Vector3(240, 17,0), Vector3.zero, new Vector3(2.5f, 9.5f, 3f));
		SetObstacle(14, 3, 18,  new Vector3(300, 11,0), Vector3.zero, new Vector3(2.5f, 6.5f, 3f));
		for(int i = 4; i < 16; ++i)
		{
			// One loop builds three stacks of four type-8 entries 3.4 apart: x 180 from y 25 to
			// 35.2, x 240 from 35.2 to 45.4, and x 300 from 22 to 32.2.
			if(i < 8)SetObstacle(14, i, 8,  new Vector3(180, (i-4)*3.4f+25,0));
			else if(i < 12)SetObstacle(14, i, 8,  new Vector3(240, (i-8)*3.4f+35.2f,0));
			else SetObstacle(14, i, 8,  new Vector3(300, (i-12)*3.4f+22,0));
		}

		//ramp
		//position
		SetObstacle(14, 16, 20,  new Vector3(375.5f, 1f, 0), Vector3.zero, new Vector3(1f, 1f, .7f));

		SetObstacle(14, 17, 6,  new Vector3(630f, 11f, 0), new Vector3(0, -180, 0), new Vector3(1f, 1f, .7f));

		SetObstacle(14, 18, 13,  new Vector3(710, 51.7f, 0));
		SetObstacle(14, 19, 5,  new Vector3(805, 90.4f, 0), new Vector3(0, 270, 0));
		SetObstacle(14, 20, 13,  new Vector3(877, 68.97f, 0));
		//ramp
		//position
		SetObstacle(14, 21, 20,  new Vector3(1049.5f, 1, 0), Vector3.zero, new Vector3(1f, 1f, .7f));

		// Type-3 entries at x 161 and 922.5.
		SetObstacle(14, 22, 3,  new Vector3(161f, 0, 0));
		SetObstacle(14, 23, 3,  new Vector3(922.5f, 0, 0));

		//bike
		//position , angle
		SetObstacle(14, 24, 14,  new Vector3(1305,6,0.2f), new Vector3(0,-180,0), new Vector3(2.62f, 1.93f, 2.59f));
		//bombs
		//position
		SetObstacle(14, 25, 16,  new Vector3(1753,0,-20));
		// Four type-16 entries roughly 97 units apart at z -20. They use the position-only
		// overload, so rotation is zero and scale is one.
		SetObstacle(14, 26, 16,  new Vector3(1850,0,-20));
		SetObstacle(14, 27, 16,  new Vector3(1947,0,-20));
		SetObstacle(14, 28, 16,  new Vector3(2043,0,-20));
		//land
		//position
		SetObstacle(14, 29, 0,  new Vector3(20f, 1.1f, 0));
		SetObstacle(14, 30, 0,  new Vector3(70f, 1.1f, 0));
		SetObstacle(14, 31, 0,  new Vector3(173f, 31, 0));
		SetObstacle(14, 32, 0,  new Vector3(210f, 38, 0));
		SetObstacle(14, 33, 0,  new Vector3(259f, 40, 0));
		SetObstacle(14, 34, 0,  new Vector3(307f, 28, 0));
		SetObstacle(14, 35, 0,  new Vector3(349f, 10f, 0));
		SetObstacle(14, 36, 0,  new Vector3(400f, 1.1f, 0));
		SetObstacle(14, 37, 0,  new Vector3(440f, 1.1f, 0));
		SetObstacle(14, 38, 0,  new Vector3(480f, 1.1f, 0));
		SetObstacle(14, 39, 0,  new Vector3(520f, 1.1f, 0));
		SetObstacle(14, 40, 0,  new Vector3(560f, 1.1f, 0));
		SetObstacle(14, 41, 0,  new Vector3(687, 30, 0));
		SetObstacle(14, 42, 0,  new Vector3(741, 47, 0));
		SetObstacle(14, 43, 0,  new Vector3(825, 58, 0));
		SetObstacle(14, 44, 0,  new Vector3(878, 54, 0));
		SetObstacle(14, 45, 0,  new Vector3(931 , 44, 0));
		SetObstacle(14, 46, 0,  new Vector3(988, 24, 0));
		SetObstacle(14, 47, 0,  new Vector3(1029, 7, 0));
		SetObstacle(14, 48, 0,  new Vector3(1090, 1.1f, 0));
		SetObstacle(14, 49, 0,  new Vector3(1130, 1.1f, 0));
		SetObstacle(14, 50, 0,  new Vector3(1170, 1.1f, 0));
		SetObstacle(14, 51, 0,  new Vector3(1210, 1.1f, 0));
		SetObstacle(14, 52, 0,  new Vector3(1250, 1.1f, 0));
		SetObstacle(14, 53, 0,  new Vector3(1341, 14.0f, 0));
		SetObstacle(14, 54, 0,  new Vector3(1414, 34.0f, 0));
		SetObstacle(14, 55, 0,  new Vector3(1497, 49, 0));
		SetObstacle(14, 56, 0,  new Vector3(1595, 55, 0));
		SetObstacle(14, 57, 0,  new Vector3(1671, 53, 0));
		SetObstacle(14, 58, 0,  new Vector3(1753, 42, 0));
		SetObstacle(14, 59, 0,  new Vector3(1784, 39, 0));
		//end of land
		//down wall
		for(int i = 60; i < 146; ++i)
		{
			// Five runs: 60 to 63 give x 195 to 225, 64 to 67 give 255 to 285, 68 to 70 give 315
			// to 335, 71 to 103 give 689 to 1009, and 104 to 145 give 1336 to 1746.
			if(i < 64)SetObstacle(14, i, 2, new Vector3(195+(i-60)*10, -1.49f, 0));
			else if(i < 68)SetObstacle(14, i, 2, new Vector3(255+(i-64)*10, -1.49f, 0));
			else if(i < 71)SetObstacle(14, i, 2, new Vector3(315+(i-68)*10, -1.49f, 0));
			else if(i < 104)SetObstacle(14, i, 2, new Vector3(689+(i-71)*10, -1.49f, 0));
			else SetObstacle(14, i, 2, new Vector3(1336+(i-104)*10, -1.49f, 0));
		}
		//spare rings 146-148
		//position
		SetObstacle(14, 146, 21,  new Vector3(180,32,0), Vector3.zero, new Vector3(3, 12, 8));
		// Entry 148 is last: 149 entries for level index 14.
		SetObstacle(14, 147, 21,  new Vector3(240,41.7f,0), Vector3.zero, new Vector3(3, 12, 8));
		SetObstacle(14, 148, 21,  new Vector3(300,29.6f,0), Vector3.zero, new Vector3(3, 12, 8));



		//level 16 land
		//bike
		//position , angle
		SetObstacle(15, 0, 6,  new Vector3(231, 11, 0), new Vector3(0, -180, 0), new Vector3(1, 1.1f, .7f));
		//dart
		//position
		SetObstacle(15, 1, 13,  new Vector3(349, 64.25f, 0), new Vector3(0, 90, 0));
		// A second type-13 entry at x 468, set with the same y rotation of 90.
		SetObstacle(15, 2, 13,  new Vector3(468, 66, 0), new Vector3(0, 90, 0));
		//blades
		//position
		SetObstacle(15, 3, 12,  new Vector3(883.4f, 0.5f, 12.4f), new Vector3(0,-90, 0), new Vector3(0.25f, 0.5f, 1));
		SetObstacle(15, 4, 7,  new Vector3(908.5f, 108, 0), new Vector3(0, 270, 0));
		SetObstacle(15, 5, 7,  new Vector3(1073f, 91.5f, 0), new Vector3(0, 270, 0));
		SetObstacle(15, 6, 15,  new Vector3(1203,8.3f,0), Vector3.zero, Vector3.one);
		SetObstacle(15, 7, 1,  new Vector3(1235f,23.7f,1.3f), new Vector3(0,180,0), new Vector3(0.46f,0.7f,0.5f));

		SetObstacle(15, 8, 5,  new Vector3(1343, 67f, 0), new Vector3(0, 270, 0));

		SetObstacle(15, 9, 20,  new Vector3(1490, 1, 0), Vector3.zero, new Vector3(1f, 1f, .7f));
		//bike
		//position , angle
		SetObstacle(15, 10, 14,  new Vector3(1755,6,0.2f), new Vector3(0,-180,0), new Vector3(2.62f, 1.93f, 2.59f));

		SetObstacle(15, 11, 4,  new Vector3(1855, 31.0f, 0), new Vector3(0, 90, 0), new Vector3(1.7f, 1.7f, 1.7f));
		SetObstacle(15, 12, 4,  new Vector3(2050, 55.6f, 0), new Vector3(0, 90, 0), new Vector3(1.7f, 1.7f, 1.7f));
		//bombs
		//position
		SetObstacle(15, 13, 16,  new Vector3(2212,-2.3f,-20));
		SetObstacle(15, 14, 16,  new Vector3(2309,-2.3f,-20));
		SetObstacle(15, 15, 16,  new Vector3(2406,-2.3f,-20));
		SetObstacle(15, 16, 16,  new Vector3(2497,-2.3f,-20));
		//down wall
		SetObstacle(15, 17, 3,  new Vector3(278,0,0));
		// This type-3 entry sits at y 33 rather than 0.
		SetObstacle(15, 18, 3,  new Vector3(2205,33,0));
		//landing position
		for(int i = 19; i < 147; ++i)
		{
			// Four runs totalling 128 type-2 entries, the most in any level, which sets the
			// minimum pool size for type 2: 19 to 44 give x 295 to 545, 45 to 83 give 788 to 1168,
			// 84 to 103 give 1263 to 1453, and 104 to 146 give 1785 to 2205.
			if(i < 45)SetObstacle(15, i, 2, new Vector3(295+(i-19)*10, -1.49f, 0));
			else if(i < 84)SetObstacle(15, i, 2, new Vector3(788+(i-45)*10, -1.49f, 0));
			else if(i < 104)SetObstacle(15, i, 2, new Vector3(1263+(i-84)*10, -1.49f, 0));
			else SetObstacle(15, i, 2, new Vector3(1785+(i-104)*10, -1.49f, 0));
		}
		//land - 147
		//position
		SetObstacle(15, 147, 0,  new Vector3(40f, 1f, 0));
		SetObstacle(15, 148, 0,  new Vector3(80f, 1f, 0));
		SetObstacle(15, 149, 0,  new Vector3(120f, 1f, 0));
		SetObstacle(15, 150, 0,  new Vector3(160f, 1f, 0));
		SetObstacle(15, 151, 0,  new Vector3(286, 31, 0));
		SetObstacle(15, 152, 0,  new Vector3(354, 50, 0));
		SetObstacle(15, 153, 0,  new Vector3(427, 56, 0));
		SetObstacle(15, 154, 0,  new Vector3(500, 45, 0));
		SetObstacle(15, 155, 0,  new Vector3(556, 31, 0));
		SetObstacle(15, 156, 0,  new Vector3(619, 24, 0));
		SetObstacle(15, 157, 0,  new Vector3(698, 20, 0));
		SetObstacle(15, 158, 0,  new Vector3(770, 45, 0));
		SetObstacle(15, 159, 0,  new Vector3(825, 70, 0));
		SetObstacle(15, 160, 0,  new Vector3(896, 88, 0));
		SetObstacle(15, 161, 0,  new Vector3(970, 91, 0));
		SetObstacle(15, 162, 0,  new Vector3(1043, 79, 0));
		SetObstacle(15, 163, 0,  new Vector3(1113, 51, 0));
		SetObstacle(15, 164, 0,  new Vector3(1158, 28, 0));
		SetObstacle(15, 165, 0,  new Vector3(1213, 23.5f, 0));
		SetObstacle(15, 166, 0,  new Vector3(1263, 33, 0));
		SetObstacle(15, 167, 0,  new Vector3(1314, 36, 0));
		SetObstacle(15, 168, 0,  new Vector3(1379, 32, 0));
		SetObstacle(15, 169, 0,  new Vector3(1452, 17, 0));
		SetObstacle(15, 170, 0,  new Vector3(1520, 1, 0));
		SetObstacle(15, 171, 0,  new Vector3(1560, 1, 0));
		SetObstacle(15, 172, 0,  new Vector3(1600, 1, 0));
		SetObstacle(15, 173, 0,  new Vector3(1640, 1, 0));
		SetObstacle(15, 174, 0,  new Vector3(1680, 1, 0));
		SetObstacle(15, 175, 0,  new Vector3(1720, 1, 0));
		SetObstacle(15, 176, 0,  new Vector3(1789, 14.0f, 0));
		SetObstacle(15, 177, 0,  new Vector3(1972, 51, 0));
		SetObstacle(15, 178, 0,  new Vector3(2079, 54, 0));
		SetObstacle(15, 179, 0,  new Vector3(2181, 45, 0));
		// Entry 180 is the highest index written for any level, so iObstaclesPerLevel[15] has to
		// be 181.
		SetObstacle(15, 180, 0,  new Vector3(2250, 39, 0));



		//level 17 land
		//bike
		//position , angle
		SetObstacle(16, 0, 6,  new Vector3(123.2f, 11, 0), new Vector3(0, -180, 0), new Vector3(1, 1, .7f));
		//dart
		//position
		SetObstacle(16, 1, 13,  new Vector3(240, 56.5f, 0), new Vector3(0, 90, 0));
		//water
		SetObstacle(16, 2, 12,  new Vector3(671f, -4, 12.4f), new Vector3(0,-90, 0), new Vector3(0.25f, 0.5f, 1));

		// Type-7, type-5 and type-7 entries at x 648, 772 and 897.
		SetObstacle(16, 3, 7,  new Vector3(648, 95, 0), new Vector3(0, 270, 0));
		SetObstacle(16, 4, 5,  new Vector3(772, 123, 0), new Vector3(0, 270, 0));
		SetObstacle(16, 5, 7,  new Vector3(897, 95, 0), new Vector3(0, 270, 0));
		SetObstacle(16, 6, 15,  new Vector3(1063,8.3f,0), Vector3.zero, Vector3.one);
		SetObstacle(16, 7, 1,  new Vector3(1100.9f,23.7f,1.3f), new Vector3(0,180,0), new Vector3(0.46f,0.7f,0.5f));

		// This type-20 entry sits higher, at y 3.5, and is wider, with x scale 1.5.
		SetObstacle(16, 8, 20,  new Vector3(1285, 3.5f, 0), Vector3.zero, new Vector3(1.5f, 1f, .7f));

		//bike
		//position , angle
		SetObstacle(16, 9, 14,  new Vector3(1533.2f,6,0.2f), new Vector3(0,-180,0), new Vector3(2.62f, 1.93f, 2.59f));

		SetObstacle(16, 10, 4,  new Vector3(1633, 31.0f, 0), new Vector3(0, 90, 0), new Vector3(1.7f, 1.7f, 1.7f));
		SetObstacle(16, 11, 4,  new Vector3(1743, 50.7f, 0), new Vector3(0, 90, 0), new Vector3(1.7f, 1.7f, 1.7f));
		SetObstacle(16, 12, 4,  new Vector3(1850, 55.6f, 0), new Vector3(0, 90, 0), new Vector3(1.7f, 1.7f, 1.7f));
		//bombs
		//position
		SetObstacle(16, 13, 16,  new Vector3(1972,-2.3f,-20));
		SetObstacle(16, 14, 16,  new Vector3(2069,-2.3f,-20));
		SetObstacle(16, 15, 16,  new Vector3(2166,-2.3f,-20));
		SetObstacle(16, 16, 16,  new Vector3(2263,-2.3f,-20));
		//down wall
		SetObstacle(16, 17, 3,  new Vector3(170,0,0));
		// The x is written as 1950 + 20, that is 1970, at y 33.
		SetObstacle(16, 18, 3,  new Vector3(1950 + 20,33,0));
		//landing point
		for(int i = 19; i < 136; ++i)
		{
			// Runs: 19 to 34 give x 180 to 330, 35 to 81 give 575 to 1035, 82 to 94 give 1125 to
			// 1245, and 95 to 135 give 1565 to 1965. The + 20 inside the last three expressions
			// shifts those runs 20 units along.
			if(i < 35)SetObstacle(16, i, 2, new Vector3(180+(i-19)*10, -1.49f, 0));
			else if(i < 82)SetObstacle(16, i, 2, new Vector3(555+20+(i-35)*10, -1.49f, 0));
			else if(i < 95)SetObstacle(16, i, 2, new Vector3(1105+20 +(i-82)*10, -1.49f, 0));
			else SetObstacle(16, i, 2, new Vector3(1545+20+(i-95)*10, -1.49f, 0));
		}
		//land - 136
		//position
		SetObstacle(16, 136, 0,  new Vector3(30f, 1f, 0));
		SetObstacle(16, 137, 0,  new Vector3(70f, 1f, 0));
		SetObstacle(16, 138, 0,  new Vector3(183, 31, 0));
		SetObstacle(16, 139, 0,  new Vector3(229, 41, 0));
		SetObstacle(16, 140, 0,  new Vector3(285, 36.5f, 0));
		SetObstacle(16, 141, 0,  new Vector3(335, 28, 0));
		SetObstacle(16, 142, 0,  new Vector3(384, 23, 0));
		SetObstacle(16, 143, 0,  new Vector3(451, 14.5f, 0));
		SetObstacle(16, 144, 0,  new Vector3(506, 19, 0));
		SetObstacle(16, 145, 0,  new Vector3(550, 37, 0));
		SetObstacle(16, 146, 0,  new Vector3(608, 63, 0));
		SetObstacle(16, 147, 0,  new Vector3(700, 86, 0));
		SetObstacle(16, 148, 0,  new Vector3(824, 84, 0));
		SetObstacle(16, 149, 0,  new Vector3(889, 75, 0));
		SetObstacle(16, 150, 0,  new Vector3(956, 53, 0));
		SetObstacle(16, 151, 0,  new Vector3(1007, 33, 0));
		SetObstacle(16, 152, 0,  new Vector3(1072, 25, 0));
		SetObstacle(16, 153, 0,  new Vector3(1133 , 33, 0));
		SetObstacle(16, 154, 0,  new Vector3(1191, 32, 0));
		SetObstacle(16, 155, 0,  new Vector3(1260, 16f, 0));
		SetObstacle(16, 156, 0,  new Vector3(1320, 1, 0));
		SetObstacle(16, 157, 0,  new Vector3(1360, 1, 0));
		SetObstacle(16, 158, 0,  new Vector3(1400, 1, 0));
		SetObstacle(16, 159, 0,  new Vector3(1440, 1, 0));
		SetObstacle(16, 160, 0,  new Vector3(1480, 1, 0));
		SetObstacle(16, 161, 0,  new Vector3(1560, 13, 0));
		SetObstacle(16, 162, 0,  new Vector3(1626, 31, 0));
		SetObstacle(16, 163, 0,  new Vector3(1727, 49, 0));
		SetObstacle(16, 164, 0,  new Vector3(1822, 56, 0));
		SetObstacle(16, 165, 0,  new Vector3(1910, 51, 0));
		// Entry 166 is last: 167 entries for level index 16.
		SetObstacle(16, 166, 0,  new Vector3(2008, 38, 0));



		//level 18 land
		//bike
		//position , angle
		SetObstacle(17, 0, 17,  new Vector3(76.3f,-14.1f,-45.7f), Vector3.zero, new Vector3(3.4f, 3.02f, 2.55f));

		// From level index 17 on, most entries sit near z -43.3, matching the truck start z of
		// -43.31 that SetupRamps uses in cases 17 to 19.
		SetObstacle(17, 1, 6,  new Vector3(173.2f, 54.3f, -43.3f), new Vector3(0, -180, 0), new Vector3(1, 1, .7f));
		//bombs
		//position
		SetObstacle(17, 2, 4,  new Vector3(300, 87, -43.3f), new Vector3(0, 90, 0), new Vector3(1.7f, 1.7f, 1.7f));
		SetObstacle(17, 3, 7,  new Vector3(345, 109, -43.31f), new Vector3(0, 270, 0));
		SetObstacle(17, 4, 4,  new Vector3(390, 82, -43.3f), new Vector3(0, 90, 0), new Vector3(1.7f, 1.7f, 1.7f));
		//ramp
		//position
		SetObstacle(17, 5, 20,  new Vector3(628, -65.7f, -43.31f), Vector3.zero, new Vector3(1f, 1f, .7f));

		SetObstacle(17, 6, 6,  new Vector3(858, -63.5f, -43.31f), new Vector3(0, -180, 0), new Vector3(1, 0.5f, .7f));
		//ramp
		//position
		SetObstacle(17, 7, 18,  new Vector3(935, -64.9f, -44.7f), Vector3.zero, new Vector3(2.5f, 4f, 4.44f));
		//platform
		SetObstacle(17, 8, 20,  new Vector3(1191, -65.7f, -43.31f), Vector3.zero, new Vector3(1f, 1f, .7f));
		//wall
		//position
		for(int i = 9; i < 16; ++i)
		{
			// i 9 to 15 give seven type-8 entries at x 935, 2 units apart, from y -57.2 to -45.2.
			SetObstacle(17, i, 8,  new Vector3(935, (i-9)*2 - 57.2f,-43.31f));
		}
		//wall
		//position
		SetObstacle(17, 16, 18,  new Vector3(1123, -64.9f, -44.7f), Vector3.zero, new Vector3(2.5f, 4f, 4.44f));
		for(int i = 17; i < 25; ++i)
		{
			// i 17 to 24 give eight entries at x 1123, from y -57.2 to -43.2.
			SetObstacle(17, i, 8,  new Vector3(1123, (i-17)*2 - 57.2f,-43.31f));
		}

		//bombs
		SetObstacle(17, 25, 5,  new Vector3(981, -12.5f, -43.31f), new Vector3(0, 270, 0));
		SetObstacle(17, 26, 5,  new Vector3(1066, -15.0f, -43.31f), new Vector3(0, 270, 0));
		//down wall
		SetObstacle(17, 27, 3,  new Vector3(222,73,-43.5f));
		// Type-3 entries at x 222, y 73 and at x 1150, y 33.
		SetObstacle(17, 28, 3,  new Vector3(1150,33,-43.5f));
		//platform
		SetObstacle(17, 29, 2,  new Vector3(917,-69.3f,-43.5f));
		SetObstacle(17, 30, 2,  new Vector3(1144,-69.3f,-43.5f));
		for(int i = 31; i < 80; ++i)
		{
			// Together with entries 29 and 30, these runs lie at y -69.3: 31 to 64 give x 260 to
			// 590, and 65 to 79 give 955 to 1095.
			if(i < 65)SetObstacle(17, i, 2, new Vector3(260+(i-31)*10, -69.3f, -43.5f));
			else SetObstacle(17, i, 2, new Vector3(955+(i-65)*10 , -69.3f, -43.5f));
		}
		//land - 80
		SetObstacle(17, 80, 0,  new Vector3(20, 46, -43.3f));
		SetObstacle(17, 81, 0,  new Vector3(60, 46, -43.3f));
		SetObstacle(17, 82, 0,  new Vector3(100, 46, -43.3f));
		SetObstacle(17, 83, 0,  new Vector3(140, 46, -43.3f));
		SetObstacle(17, 84, 0,  new Vector3(230, 73, -43.3f));
		SetObstacle(17, 85, 0,  new Vector3(280, 87, -43.3f));
		SetObstacle(17, 86, 0,  new Vector3(348, 90, -43.3f));
		SetObstacle(17, 87, 0,  new Vector3(416, 77, -43.3f));
		SetObstacle(17, 88, 0,  new Vector3(470, 53, -43.3f));
		SetObstacle(17, 89, 0,  new Vector3(525, 18, -43.3f));
		SetObstacle(17, 90, 0,  new Vector3(579, -25, -43.3f));
		SetObstacle(17, 91, 0,  new Vector3(670, -68, -43.3f));
		SetObstacle(17, 92, 0,  new Vector3(710, -68, -43.3f));
		SetObstacle(17, 93, 0,  new Vector3(750, -68, -43.3f));
		SetObstacle(17, 94, 0,  new Vector3(790, -68, -43.3f));
		SetObstacle(17, 95, 0,  new Vector3(915, -53, -43.3f));
		SetObstacle(17, 96, 0,  new Vector3(977, -47, -43.3f));
		SetObstacle(17, 97, 0,  new Vector3(1022, -47, -43.3f));
		SetObstacle(17, 98, 0,  new Vector3(1102, -50, -43.3f));
		SetObstacle(17, 99, 0,  new Vector3(1156, -57, -43.3f));
		SetObstacle(17, 100, 0,  new Vector3(1225, -68, -43.3f));
		SetObstacle(17, 101, 0,  new Vector3(1275, -68, -43.3f));
		SetObstacle(17, 102, 0,  new Vector3(1325, -68, -43.3f));
		//end of land
		//spare rings
		//position
		SetObstacle(17, 103, 21,  new Vector3(935, -49,-43), Vector3.zero, new Vector3(3, 14, 8));
		// Entry 104 is last: 105 entries for level index 17.
		SetObstacle(17, 104, 21,  new Vector3(1123, -48.6f,-43), Vector3.zero, new Vector3(3, 16, 8));



		//level 19 land
		//bike
		//position , angle
		SetObstacle(18, 0, 17,  new Vector3(76.3f,-14.1f,-45.7f), Vector3.zero, new Vector3(3.4f, 3.02f, 2.55f));

		SetObstacle(18, 1, 6,  new Vector3(173.2f, 54.3f, -43.3f), new Vector3(0, -180, 0), new Vector3(1, 1, .7f));
		//dart
		//position
		SetObstacle(18, 2, 13,  new Vector3(305, 102.8f, -43.3f), new Vector3(0, 90, 0));
		SetObstacle(18, 3, 5,  new Vector3(345, 126, -43.31f), new Vector3(0, 270, 0));
		SetObstacle(18, 4, 13,  new Vector3(395, 103, -43.3f), new Vector3(0, 90, 0));
		//ramp
		//position
		SetObstacle(18, 5, 20,  new Vector3(660, -65.7f, -43.31f), Vector3.zero, new Vector3(1f, 1f, .7f));

		SetObstacle(18, 6, 6,  new Vector3(940, -63.5f, -43.31f), new Vector3(0, -180, 0), new Vector3(1, 0.5f, .7f));
		//ramp
		//position
		SetObstacle(18, 7, 18,  new Vector3(1015, -64.9f, -44.7f), Vector3.zero, new Vector3(2.5f, 4f, 4.44f));
		//platform
		SetObstacle(18, 8, 20,  new Vector3(1201, -65.7f, -43.31f), Vector3.zero, new Vector3(1f, 1f, .7f));

		SetObstacle(18, 9, 18,  new Vector3(1152, -64.9f, -44.7f), Vector3.zero, new Vector3(2.5f, 4f, 4.44f));
		//wall
		//position
		for(int i = 10; i < 22; ++i)
		{
			// i 10 to 16 stack at x 1015 (y -57.2 to -45.2); i 17 to 21 stack at x 1152 (y -57.2
			// to -49.2).
			if(i < 17)SetObstacle(18, i, 8,  new Vector3(1015, (i-10)*2 - 57.2f,-43.31f));
			else SetObstacle(18, i, 8,  new Vector3(1152, (i-17)*2 - 57.2f,-43.31f));
		}

		//bombs
		SetObstacle(18, 22, 7,  new Vector3(1085, -25.0f, -43.31f), new Vector3(0, 270, 0));
		//bike
		//position , angle
		SetObstacle(18, 23, 14,  new Vector3(1450, -62, -43.3f), new Vector3(0, -180, 0), new Vector3(2.62f, 1.93f, 2.59f));

		SetObstacle(18, 24, 4,  new Vector3(1550, -35.0f, -43.3f), new Vector3(0, 90, 0), new Vector3(1.7f, 1.7f, 1.7f));

		SetObstacle(18, 25, 4,  new Vector3(1660, -15.3f, -43.3f), new Vector3(0, 90, 0), new Vector3(1.7f, 1.7f, 1.7f));
		SetObstacle(18, 26, 4,  new Vector3(1767, -10.4f, -43.3f), new Vector3(0, 90, 0), new Vector3(1.7f, 1.7f, 1.7f));
		//bomb
		//position
		SetObstacle(18, 27, 16,  new Vector3(1902,-69.5f,-61.4f));
		SetObstacle(18, 28, 16,  new Vector3(1999,-69.5f,-61.4f));
		SetObstacle(18, 29, 16,  new Vector3(2096,-69.5f,-61.4f));
		SetObstacle(18, 30, 16,  new Vector3(2193,-69.5f,-61.4f));
		//down wall
		SetObstacle(18, 31, 3,  new Vector3(222,73,-43.5f));
		// Type-3 entries at x 222, y 73 and at x 1900, y 33.
		SetObstacle(18, 32, 3,  new Vector3(1900,33,-43.5f));
		//platform
		SetObstacle(18, 33, 2,  new Vector3(1000,-69.3f,-43.5f));
		SetObstacle(18, 34, 2,  new Vector3(1165,-69.3f,-43.5f));
		for(int i = 35; i < 126; ++i)
		{
			// Runs at y -69.3: 35 to 71 give x 260 to 620, 72 to 83 give 1027 to 1137, and 84 to
			// 125 give 1480 to 1890.
			if(i < 72)SetObstacle(18, i, 2, new Vector3(260+(i-35)*10, -69.3f, -43.5f));
			else if(i < 84)SetObstacle(18, i, 2, new Vector3(1027+(i-72)*10 , -69.3f, -43.5f));
			else SetObstacle(18, i, 2, new Vector3(1480+(i-84)*10 , -69.3f, -43.5f));
		}
		//land - 126
		SetObstacle(18, 126, 0,  new Vector3(20, 46, -43.5f));
		SetObstacle(18, 127, 0,  new Vector3(60, 46, -43.5f));
		SetObstacle(18, 128, 0,  new Vector3(100, 46, -43.5f));
		SetObstacle(18, 129, 0,  new Vector3(140, 46, -43.5f));
		SetObstacle(18, 130, 0,  new Vector3(228, 72, -43.5f));
		SetObstacle(18, 131, 0,  new Vector3(282, 87, -43.5f));
		SetObstacle(18, 132, 0,  new Vector3(343, 90, -43.5f));
		SetObstacle(18, 133, 0,  new Vector3(414, 83, -43.5f));
		SetObstacle(18, 134, 0,  new Vector3(492, 55, -43.5f));
		SetObstacle(18, 135, 0,  new Vector3(570, 6, -43.5f));
		SetObstacle(18, 136, 0,  new Vector3(631, -51, -43.5f));
		SetObstacle(18, 137, 0,  new Vector3(690, -66, -43.5f));
		SetObstacle(18, 138, 0,  new Vector3(730, -66, -43.5f));
		SetObstacle(18, 139, 0,  new Vector3(770, -66, -43.5f));
		SetObstacle(18, 140, 0,  new Vector3(810, -66, -43.5f));
		SetObstacle(18, 141, 0,  new Vector3(850, -66, -43.5f));
		SetObstacle(18, 142, 0,  new Vector3(890, -66, -43.5f));
		SetObstacle(18, 143, 0,  new Vector3(996, -54, -43.5f));
		SetObstacle(18, 144, 0,  new Vector3(1064, -46, -43.5f));
		SetObstacle(18, 145, 0,  new Vector3(1123, -48, -43.5f));
		SetObstacle(18, 146, 0,  new Vector3(1230, -66, -43.5f));
		SetObstacle(18, 147, 0,  new Vector3(1270, -66, -43.5f));
		SetObstacle(18, 148, 0,  new Vector3(1310, -66, -43.5f));
		SetObstacle(18, 149, 0,  new Vector3(1350, -66, -43.5f));
		SetObstacle(18, 150, 0,  new Vector3(1390, -66, -43.5f));
		SetObstacle(18, 151, 0,  new Vector3(1486, -54, -43.5f));
		SetObstacle(18, 152, 0,  new Vector3(1568, -34, -43.5f));
		SetObstacle(18, 153, 0,  new Vector3(1679, -15, -43.5f));
		SetObstacle(18, 154, 0,  new Vector3(1772, -13, -43.5f));
		SetObstacle(18, 155, 0,  new Vector3(1865, -21, -43.5f));
		SetObstacle(18, 156, 0,  new Vector3(1935, -30, -43.5f));
		//end of land
		//spare rings
		SetObstacle(18, 157, 21,  new Vector3(1015, -49,-43), Vector3.zero, new Vector3(3, 16, 8));
		// Entry 158 is last: 159 entries for level index 18.
		SetObstacle(18, 158, 21,  new Vector3(1152, -51.5f,-43), Vector3.zero, new Vector3(3, 12, 8));



		//level 20 land
		//bike
		//position , angle
		SetObstacle(19, 0, 17,  new Vector3(76.3f,-35,-45.7f), Vector3.zero, new Vector3(3.4f, 3.02f, 2.55f));
		//bike
		//position , angle
		SetObstacle(19, 1, 14,  new Vector3(180,31.4f,-43.3f), new Vector3(0, -180, 0), new Vector3(2.62f, 1.93f, 2.59f));
		//blades
		SetObstacle(19, 2, 12,  new Vector3(1041f, -60, -31.1f), new Vector3(0,-90, 0), new Vector3(0.25f, 0.5f, 1));
		//platform
		SetObstacle(19, 3, 17,  new Vector3(1301f, -27.5f,-39.8f), new Vector3(0, 180, 0), new Vector3(3.4f, 2.3f, 2.55f));

		SetObstacle(19, 4, 6,  new Vector3(1392.6f, 28.4f,-43.3f), new Vector3(0, -180, 0), new Vector3(1, 1, .7f));

		SetObstacle(19, 5, 20,  new Vector3(2023, -65.7f, -43.31f), Vector3.zero, new Vector3(1f, 1f, .7f));
		//cannon
		//position , angle
		SetObstacle(19, 6, 4,  new Vector3(341, 71, -43.3f), new Vector3(0, 90, 0), new Vector3(1.7f, 1.7f, 1.7f));
		//bombs
		//position
		SetObstacle(19, 7, 7,  new Vector3(484, 96, -43.31f), new Vector3(0, 270, 0));
		SetObstacle(19, 8, 7,  new Vector3(552, 91, -43.31f), new Vector3(0, 270, 0));
		//cannon
		//position , angle
		SetObstacle(19, 9, 4,  new Vector3(1014, 17.3f, -43.3f), new Vector3(0, 90, 0), new Vector3(1.7f, 1.7f, 1.7f));
		SetObstacle(19, 10, 4,  new Vector3(1088, 28, -43.3f), new Vector3(0, 90, 0), new Vector3(1.7f, 1.7f, 1.7f));
		//dart
		SetObstacle(19, 11, 13,  new Vector3(1513, 78.4f, -43.3f), new Vector3(0, 90, 0));
		SetObstacle(19, 12, 5,  new Vector3(1668, 105.5f, -43.31f), new Vector3(0, 270, 0));
		//down wall
		SetObstacle(19, 13, 3,  new Vector3(222,73,-43.5f));
		// Type-3 entries at x 222, y 73 and at x 1985, y -15.
		SetObstacle(19, 14, 3,  new Vector3(1985,-15,-43.5f));
		//landing special
		for(int i = 15; i < 138; ++i)
		{
			// Runs at y -69.3: 15 to 59 give x 260 to 700, 60 to 85 give 940 to 1190, and 86 to
			// 137 give 1476 to 1986.
			if(i < 60)SetObstacle(19, i, 2, new Vector3(260+(i-15)*10, -69.3f, -43.5f));
			else if(i < 86)SetObstacle(19, i, 2, new Vector3(940+(i-60)*10 , -69.3f, -43.5f));
			else SetObstacle(19, i, 2, new Vector3(1476+(i-86)*10 , -69.3f, -43.5f));
		}



		//land - 138
		//position
		SetObstacle(19, 138, 0,  new Vector3(30, 25, -43.5f));
		SetObstacle(19, 139, 0,  new Vector3(70, 25, -43.5f));
		SetObstacle(19, 140, 0,  new Vector3(110, 25, -43.5f));
		SetObstacle(19, 141, 0,  new Vector3(207, 36, -43.5f));
		SetObstacle(19, 142, 0,  new Vector3(303, 62, -43.5f));
		SetObstacle(19, 143, 0,  new Vector3(373, 77, -43.5f));

		SetObstacle(19, 144, 0,  new Vector3(448, 81, -43.5f));

		SetObstacle(19, 145, 0,  new Vector3(527, 75, -43.5f));
		SetObstacle(19, 146, 0,  new Vector3(608, 60, -43.5f));
		SetObstacle(19, 147, 0,  new Vector3(700, 28, -43.5f));
		SetObstacle(19, 148, 0,  new Vector3(790, -15, -43.5f));
		SetObstacle(19, 149, 0,  new Vector3(849, -41, -43.5f));
		SetObstacle(19, 150, 0,  new Vector3(898, -29, -43.5f));
		SetObstacle(19, 151, 0,  new Vector3(942, -9, -43.5f));
		SetObstacle(19, 152, 0,  new Vector3(1005, 15, -43.5f));
		SetObstacle(19, 153, 0,  new Vector3(1081, 26, -43.5f));
		SetObstacle(19, 154, 0,  new Vector3(1180, 20, -43.5f));
		SetObstacle(19, 155, 0,  new Vector3(1220, 20, -43.5f));
		SetObstacle(19, 156, 0,  new Vector3(1260, 20, -43.5f));
		SetObstacle(19, 157, 0,  new Vector3(1300, 20, -43.5f));
		SetObstacle(19, 158, 0,  new Vector3(1456, 50, -43.5f));
		SetObstacle(19, 159, 0,  new Vector3(1544, 72, -43.5f));
		SetObstacle(19, 160, 0,  new Vector3(1630, 73, -43.5f));
		SetObstacle(19, 161, 0,  new Vector3(1730, 68, -43.5f));
		SetObstacle(19, 162, 0,  new Vector3(1820, 48, -43.5f));
		SetObstacle(19, 163, 0,  new Vector3(1908, 6, -43.5f));
		SetObstacle(19, 164, 0,  new Vector3(1970, -36, -43.5f));
		SetObstacle(19, 165, 0,  new Vector3(2060, -66, -43.5f));
		SetObstacle(19, 166, 0,  new Vector3(2110, -66, -43.5f));
		SetObstacle(19, 167, 0,  new Vector3(2160, -66, -43.5f));
		SetObstacle(19, 168, 0,  new Vector3(2210, -66, -43.5f));
		// Entry 169 is last: 170 entries for level index 19, the last level this method fills.
		SetObstacle(19, 169, 0,  new Vector3(2260, -66, -43.5f));
	}

	//set an obstacle object
	//obstacle number is the object, obstacle type is the object int tag
	void SetObstacle(int levelNum, int obstacleNum, int obstacleType, Vector3 position)
	{
		//store the obstacle number
		iObstacleOrder[levelNum][obstacleNum] = obstacleType;
		//store the obstacle position for the object
		v3ObstaclePositions[levelNum][obstacleNum] = position;
		//store the default rotation
		v3ObstacleRotations[levelNum][obstacleNum] = Vector3.zero;
		//store the default scale
		v3ObstacleScales[levelNum][obstacleNum] = Vector3.one;
	}
	//overload the function to accept rotation value
	void SetObstacle(int levelNum, int obstacleNum, int obstacleType, Vector3 position, Vector3 rotation)
	{
		//store the obstacle number
		iObstacleOrder[levelNum][obstacleNum] = obstacleType;
		//store the obstacle position for the object
		v3ObstaclePositions[levelNum][obstacleNum] = position;
		//store the rotation
		v3ObstacleRotations[levelNum][obstacleNum] = rotation;
		//store the default scale
		v3ObstacleScales[levelNum][obstacleNum] = Vector3.one;
	}
	//overload for scale value
	void SetObstacle(int levelNum, int obstacleNum, int obstacleType, Vector3 position, Vector3 rotation, Vector3 scale)
	{
		//store the obstacle number
		iObstacleOrder[levelNum][obstacleNum] = obstacleType;
		//store the obstacle position for the object
		v3ObstaclePositions[levelNum][obstacleNum] = position;
		//store the rotation
		v3ObstacleRotations[levelNum][obstacleNum] = rotation;
		//store the scale
		v3ObstacleScales[levelNum][obstacleNum] = scale;
	}

	//setup the level for a new level
	void SetupLevel(int level)
	{
		//setup the ramps
		SetupRamps(level);
		//setup the obstacles
		for(int i = 0; i < iObstacleOrder[level].Length; ++i)
		{
			//cache the obstacle type
			int obstacleType = iObstacleOrder[level][i];
			//set the obstacle to its position
			goObstacles[obstacleType][iActiveObstacleCount[obstacleType]].transform.position = 
				v3ObstaclePositions[level][i];
			// The object used is goObstacles[type][iActiveObstacleCount[type]], the next inactive
			// copy. Level index 0 takes type-2 copies 0 to 9 in order and leaves that counter at
			// 10. Counters must be at zero on entry for this to stay inside the pool, which is why
			// each caller hands back the previous level first. Rotation is applied here as world
			// Euler angles in degrees.
			goObstacles[obstacleType][iActiveObstacleCount[obstacleType]].transform.eulerAngles = 
				v3ObstacleRotations[level][i];
			// Scale is set as localScale, so it is relative to tObstacleHolder, while the position
			// above is in world space.
			goObstacles[obstacleType][iActiveObstacleCount[obstacleType]].transform.localScale = 
				v3ObstacleScales[level][i];
			//activate the current inactive obstacle
			goObstacles[obstacleType][iActiveObstacleCount[obstacleType]].SetActive(true);
			//increment the number for the next time
			iActiveObstacleCount[obstacleType]++;
		}
	}

	//sets back the previous level to its initial state
	void DeactivateObstacles(int level)
	{
		// Walks the same entries as SetupLevel and decrements each type's counter once per entry,
		// so the counters return to their values from before the level was set up. For level index
		// 0, the type-2 counter goes from 10 back to 0, switching off copies 9 down to 0. Passing
		// a level other than the one set up moves the counters by a different amount.
		for(int i = 0; i < iObstacleOrder[level].Length; ++i)
		{
			//cache the obstacle type
			int obstacleType = iObstacleOrder[level][i];
			//deactivate the obstacles for next setup
			iActiveObstacleCount[obstacleType]--;
			// Copies are only switched off. Their transforms keep the old values until a later
			// SetupLevel writes position, rotation and scale again.
			goObstacles[obstacleType][iActiveObstacleCount[obstacleType]].SetActive(false);
		}
	}

	//setup the ramps before level setup
	void SetupRamps(int levelNum)
	{
		//disable the camera lust animation
		CameraLust.bReady = false;


		//destroy current player and instantiate another one of the arrays
		Destroy(goPlayer);
		// With a rider selected, that prefab is spawned at the prefab's own position and rotation
		// and given iCurrentBikeSpeed; if SetTruckSpeed has not been called, that field is still
		// 0. A negative value falls back to player[0] and leaves its speed as the prefab has it.
		// Destroy takes effect at the end of the frame, so the old truck still exists while the
		// new one is created.
		if(CakeFactory.iSelectedRider >= 0)
		{
			goPlayer = Instantiate(player[CakeFactory.iSelectedRider], player[CakeFactory.iSelectedRider].transform.position, 
				player[CakeFactory.iSelectedRider].transform.rotation) as GameObject;
			// The selected prefab needs a TruckController component, or GetComponent returns null
			// and this line throws.
			goPlayer.GetComponent<TruckController>().speed = iCurrentBikeSpeed;
		}
		else
		{
			// player[0] is also the prefab that Start spawns before any level exists.
			goPlayer = Instantiate(player[0], player[0].transform.position, 
				player[0].transform.rotation) as GameObject;
		}
		// tTruck now points at the new instance, which both the switch below and Update's progress
		// bar use. After the switch, the camera target is looked up under Body/CameraTarget of
		// this instance, so the prefab must have that child. CameraLust.SetPath then receives the
		// 1-based level number (levelNum + 1) and the truck's start position.
		tTruck = goPlayer.transform;
		
		//disable control
		TruckController.isControllable = false;
		//reset cakes
		cakeFactory.ResetStarsAndStuff();

		//level seq
		switch(levelNum)
		{
		//level 1 - 
		case 0:			
			// Each case first calls ResetGround, so the ground changes made in cases 17 to 19 do
			// not carry into other levels. Case values are 0-based level indexes; a value outside
			// 0 to 19 matches no case and keeps the previous finish, truck and camera placement.
			ResetGround();
			//finish point
			tFinishPoint.position = new Vector3(350f, 2.8f, -2.2f);
			// The finish point gets the same 0.64 scale in every case.
			tFinishPoint.localScale = new Vector3(0.64f, 0.64f, 0.64f);
			//truck
			tTruck.position = new Vector3(0f, 0.5f, 0f);
			//camera position
			tMainCamera.position = new Vector3(-80f, 1f, -7f);
			// The stored initial camera position repeats the camera position set on the line
			// before; the cases keep the two equal.
			CameraTarget.v3InitialPosition = new Vector3(-80f, 1f, -7f);
		break;
		// Level index 1 differs from case 0 only in the finish x, 392.5.
		case 1:
			ResetGround();
			//finish point
			tFinishPoint.position = new Vector3(392.5f, 2.8f, -2.2f);
			tFinishPoint.localScale = new Vector3(0.64f, 0.64f, 0.64f);
			//truck
			tTruck.position = new Vector3(0f, 0.5f, 0f);
			//camera position
			tMainCamera.position = new Vector3(-80f, 1f, -7f);
			CameraTarget.v3InitialPosition = new Vector3(-80f, 1f, -7f);
		break;
		// Finish at x 504.5; the truck and camera match cases 0 and 1.
		case 2:
			ResetGround();
			//finish point
			tFinishPoint.position = new Vector3(504.5f, 2.8f, -2.2f);
			tFinishPoint.localScale = new Vector3(0.64f, 0.64f, 0.64f);
			//truck
			tTruck.position = new Vector3(0f, 0.5f, 0f);
			//camera position
			tMainCamera.position = new Vector3(-80f, 1f, -7f);
			CameraTarget.v3InitialPosition = new Vector3(-80f, 1f, -7f);
		break;
		// From here the camera starts further back and higher, at (-90, 8, -7).
		case 3:
			ResetGround();
			//finish point
			tFinishPoint.position = new Vector3(561f, 2.8f, -2.2f);
			tFinishPoint.localScale = new Vector3(0.64f, 0.64f, 0.64f);
			//truck
			tTruck.position = new Vector3(0f, 0.5f, 0f);
			//camera position
			tMainCamera.position = new Vector3(-90f, 8f, -7f);
			CameraTarget.v3InitialPosition = new Vector3(-90f, 8f, -7f);
		break;
		// Same placement as case 3, with the finish again at x 561.
		case 4:
			ResetGround();
			//finish point
			tFinishPoint.position = new Vector3(561f, 2.8f, -2.2f);
			tFinishPoint.localScale = new Vector3(0.64f, 0.64f, 0.64f);
			//truck
			tTruck.position = new Vector3(0f, 0.5f, 0f);
			//camera position
			tMainCamera.position = new Vector3(-90f, 8f, -7f);
			CameraTarget.v3InitialPosition = new Vector3(-90f, 8f, -7f);
		break;
		// Finish at x 703.9, past the last type-2 entry of this level at 560.
		case 5:
			ResetGround();
			//finish point
			tFinishPoint.position = new Vector3(703.9f, 2.8f, -2.2f);
			tFinishPoint.localScale = new Vector3(0.64f, 0.64f, 0.64f);
			//truck
			tTruck.position = new Vector3(0f, 0.5f, 0f);
			//camera position
			tMainCamera.position = new Vector3(-90f, 8f, -7f);
			CameraTarget.v3InitialPosition = new Vector3(-90f, 8f, -7f);
		break;
		// Finish at x 998.6.
		case 6:
			ResetGround();
			//finish point
			tFinishPoint.position = new Vector3(998.6f, 2.8f, -2.2f);
			tFinishPoint.localScale = new Vector3(0.64f, 0.64f, 0.64f);
			//truck
			tTruck.position = new Vector3(0f, 0.5f, 0f);
			//camera position
			tMainCamera.position = new Vector3(-90f, 8f, -7f);
			CameraTarget.v3InitialPosition = new Vector3(-90f, 8f, -7f);
		break;
		// Finish at x 1120.
		case 7:
			ResetGround();
			//finish point
			tFinishPoint.position = new Vector3(1120, 2.8f, -2.2f);
			tFinishPoint.localScale = new Vector3(0.64f, 0.64f, 0.64f);
			//truck
			tTruck.position = new Vector3(0f, 0.5f, 0f);
			//camera position
			tMainCamera.position = new Vector3(-90f, 8f, -7f);
			CameraTarget.v3InitialPosition = new Vector3(-90f, 8f, -7f);
		break;
		// Finish at x 1266.
		case 8:
			ResetGround();
			//finish point
			tFinishPoint.position = new Vector3(1266f, 2.8f, -2.2f);
			tFinishPoint.localScale = new Vector3(0.64f, 0.64f, 0.64f);
			//truck
			tTruck.position = new Vector3(-0f, 0.5f, 0f);
			//camera position
			tMainCamera.position = new Vector3(-90f, 8f, -7f);
			CameraTarget.v3InitialPosition = new Vector3(-90f, 8f, -7f);
		break;
		// Finish at x 1135, which is lower than case 8's 1266.
		case 9:
			ResetGround();
			//finish point
			tFinishPoint.position = new Vector3(1135f, 2.8f, -2.2f);
			tFinishPoint.localScale = new Vector3(0.64f, 0.64f, 0.64f);
			//truck
			tTruck.position = new Vector3(-0f, 0.5f, 0f);
			//camera position
			tMainCamera.position = new Vector3(-90f, 8f, -7f);
			CameraTarget.v3InitialPosition = new Vector3(-90f, 8f, -7f);
		break;
		// The camera starts further back and higher, at (-125, 17, -7).
		case 10:
			ResetGround();
			//finish point
			tFinishPoint.position = new Vector3(1315f, 2.8f, -2.2f);
			tFinishPoint.localScale = new Vector3(0.64f, 0.64f, 0.64f);
			//truck
			tTruck.position = new Vector3(0f, 0.5f, 0f);
			//camera position
			tMainCamera.position = new Vector3(-125f, 17, -7f);
			CameraTarget.v3InitialPosition = new Vector3(-125f, 17, -7f);
		break;
		// Camera at (-125, 1, -7), finish at x 1650.
		case 11:
			ResetGround();
			//finish point
			tFinishPoint.position = new Vector3(1650f, 2.8f, -2.2f);
			tFinishPoint.localScale = new Vector3(0.64f, 0.64f, 0.64f);
			//truck
			tTruck.position = new Vector3(0f, 0.5f, 0f);
			//camera position
			tMainCamera.position = new Vector3(-125f, 1f, -7f);
			CameraTarget.v3InitialPosition = new Vector3(-125f, 1f, -7f);
		break;
		// Same finish and camera as case 11.
		case 12:
			ResetGround();
			//finish point
			tFinishPoint.position = new Vector3(1650f, 2.8f, -2.2f);
			tFinishPoint.localScale = new Vector3(0.64f, 0.64f, 0.64f);
			//truck
			tTruck.position = new Vector3(0f, 0.5f, 0f);
			//camera position
			tMainCamera.position = new Vector3(-125f, 1f, -7f);
			CameraTarget.v3InitialPosition = new Vector3(-125f, 1f, -7f);
		break;
		// Finish at x 1483.9.
		case 13:
			ResetGround();
			//finish point
			tFinishPoint.position = new Vector3(1483.9f, 2.8f, -2.2f);
			tFinishPoint.localScale = new Vector3(0.64f, 0.64f, 0.64f);
			//truck
			tTruck.position = new Vector3(0f, 0.5f, 0f);
			//camera position
			tMainCamera.position = new Vector3(-125f, 1f, -7f);
			CameraTarget.v3InitialPosition = new Vector3(-125f, 1f, -7f);
		break;
		// The finish moves up to y 40 and z -3, and the camera starts at (-102, 18, -7).
		case 14:
			ResetGround();
			//finish point
			tFinishPoint.position = new Vector3(1830.2f, 40f, -3f);
			tFinishPoint.localScale = new Vector3(0.64f, 0.64f, 0.64f);
			//truck
			tTruck.position = new Vector3(0f, 0.5f, 0f);
			//camera position
			tMainCamera.position = new Vector3(-102f, 18, -7f);
			CameraTarget.v3InitialPosition = new Vector3(-102f, 18, -7f);
		break;
		// Finish at x 2278.2, y 40; this level's progress bar has the longest divisor.
		case 15:
			ResetGround();
			//finish point
			tFinishPoint.position = new Vector3(2278.2f, 40f, -2.2f);
			tFinishPoint.localScale = new Vector3(0.64f, 0.64f, 0.64f);
			//truck
			tTruck.position = new Vector3(0f, 0.5f, 0f);
			//camera position
			tMainCamera.position = new Vector3(-102f, 18, -7f);
			CameraTarget.v3InitialPosition = new Vector3(-102f, 18, -7f);
		break;
		// Finish at x 2027.5, y 40, with the camera back at (-125, 1, -7).
		case 16:
			ResetGround();
			//finish point
			tFinishPoint.position = new Vector3(2027.5f, 40f, -2.2f);
			tFinishPoint.localScale = new Vector3(0.64f, 0.64f, 0.64f);
			//truck
			tTruck.position = new Vector3(0f, 0.5f, 0f);
			//camera position
			tMainCamera.position = new Vector3(-125f, 1f, -7f);
			CameraTarget.v3InitialPosition = new Vector3(-125f, 1f, -7f);
		break;
		// Case 17 lowers all four grounds to y near -37, each 0.1 lower than the one before, and
		// scales them to (2, 3, 1); the truck starts at y 45.5, close to the y 46 of this level's
		// first type-0 entries.
		case 17:
			ResetGround();
			Ground1.localPosition = new Vector3(-239.7f, -37.1f, -57.2f);
			Ground2.localPosition = new Vector3(-239.7f, -37.2f, -57.2f);
			Ground3.localPosition = new Vector3(-239.7f, -37.3f, -57.2f);
			Ground4.localPosition = new Vector3(-239.7f, -37.4f, -57.2f);
			Ground1.localScale = new Vector3(2, 3, 1);
			Ground2.localScale = new Vector3(2, 3, 1);
			Ground3.localScale = new Vector3(2, 3, 1);
			Ground4.localScale = new Vector3(2, 3, 1);

			//finish point
			tFinishPoint.position = new Vector3(1350-11.2f-6.4f, -66.7f, -45.51f);
			// The finish x works out to 1350 - 11.2 - 6.4 = 1332.4, at y -66.7, near the y -68 of
			// the level's last type-0 entries.
			tFinishPoint.localScale = new Vector3(0.64f, 0.64f, 0.64f);
			//truck
			tTruck.position = new Vector3(4f, 45.5f, -43.31f);
			//camera position
			tMainCamera.position = new Vector3(-108f, 21, -7f);
			CameraTarget.v3InitialPosition = new Vector3(-108f, 21, -7f);
		break;
		// Same ground change as case 17; the finish x is 1965 + 16.8 = 1981.8, at y -28.5.
		case 18:
			ResetGround();
			Ground1.localPosition = new Vector3(-239.7f, -37.1f, -57.2f);
			Ground2.localPosition = new Vector3(-239.7f, -37.2f, -57.2f);
			Ground3.localPosition = new Vector3(-239.7f, -37.3f, -57.2f);
			Ground4.localPosition = new Vector3(-239.7f, -37.4f, -57.2f);
			Ground1.localScale = new Vector3(2, 3, 1);
			Ground2.localScale = new Vector3(2, 3, 1);
			Ground3.localScale = new Vector3(2, 3, 1);
			Ground4.localScale = new Vector3(2, 3, 1);

			//finish point
			tFinishPoint.position = new Vector3(1965+16.8f, -28.5f, -45.51f);
			tFinishPoint.localScale = new Vector3(0.64f, 0.64f, 0.64f);
			//truck
			tTruck.position = new Vector3(4f, 45.5f, -43.31f);
			//camera position
			tMainCamera.position = new Vector3(-108f, 21, -7f);
			CameraTarget.v3InitialPosition = new Vector3(-108f, 21, -7f);
		break;
		// Same ground change again; the finish x is 2300 + 16.8 = 2316.8. The truck starts lower,
		// at y 25, matching the y 25 of this level's first type-0 entries.
		case 19:
			ResetGround();
			Ground1.localPosition = new Vector3(-239.7f, -37.1f, -57.2f);
			Ground2.localPosition = new Vector3(-239.7f, -37.2f, -57.2f);
			Ground3.localPosition = new Vector3(-239.7f, -37.3f, -57.2f);
			Ground4.localPosition = new Vector3(-239.7f, -37.4f, -57.2f);
			Ground1.localScale = new Vector3(2, 3, 1);
			Ground2.localScale = new Vector3(2, 3, 1);
			Ground3.localScale = new Vector3(2, 3, 1);
			Ground4.localScale = new Vector3(2, 3, 1);

			//finish point
			tFinishPoint.position = new Vector3(2300 + 16.8f, -65.9f, -45.51f);
			tFinishPoint.localScale = new Vector3(0.64f, 0.64f, 0.64f);
			//truck
			tTruck.position = new Vector3(4f, 25f, -43.31f);
			//camera position
			tMainCamera.position = new Vector3(-108f, 21, -7f);
			CameraTarget.v3InitialPosition = new Vector3(-108f, 21, -7f);
		break;
		}

		//enable the bgm bool
		CameraTarget.bDisableGameBGM = false;
		//set the camera to the initial position
		tTruck.FindChild("Body/CameraTarget").GetComponent<CameraTarget>().SetInitialCamera();
		//enable the player control
		TruckController.isReady = true;
		//start the camera lust on this level's paths
		tCameraLust.GetComponent<CameraLust>().SetPath(levelNum + 1, tTruck.position);
	}

	//reset the ground into one plane to show the cake
	void ResetGround()
	{
		// The parents of Ground1 to Ground3 are switched on; Ground4's parent is not touched here.
		Ground1.parent.gameObject.SetActive(true);
		Ground2.parent.gameObject.SetActive(true);
		Ground3.parent.gameObject.SetActive(true);
		// All four grounds go to the same local position, which undoes the staggered, lowered
		// layout of cases 17 to 19.
		Ground1.localPosition = new Vector3(-239.66f, -11.89f, -57.23f);
		Ground2.localPosition = new Vector3(-239.66f, -11.89f, -57.23f);
		Ground3.localPosition = new Vector3(-239.66f, -11.89f, -57.23f);
		Ground4.localPosition = new Vector3(-239.66f, -11.89f, -57.23f);
		// Scale one undoes the (2, 3, 1) scale that cases 17 to 19 apply.
		Ground1.localScale = Vector3.one;
		Ground2.localScale = Vector3.one;
		Ground3.localScale = Vector3.one;
		Ground4.localScale = Vector3.one;
	}

	//function to be called by the cake factory in level selector
	public void LoadLevel()
	{
		//enable obstacles
		HideOnFinish.bHideObstacles = false;
		//setup the level
		//disables the previous level
		if(CakeFactory.iPreviousLevel >= 0)DeactivateObstacles(CakeFactory.iPreviousLevel);
		// The previous level is handed back first so the pool counters are at zero again.
		// CakeFactory.iCurrentLevel must already hold the new level when this method is called.
		SetupLevel(CakeFactory.iCurrentLevel);
		// From here iPreviousLevel names the level on screen, which the next LoadLevel or debug
		// key relies on.
		CakeFactory.iPreviousLevel = CakeFactory.iCurrentLevel;

		//reset crash bool
		TruckController.crash = false;
		// The crash flags are cleared after SetupLevel has created the new truck. The label below
		// pads one-digit numbers: iCurrentLevel 4 shows as "05" and 9 shows as "10".
		TruckController.crashed = false;

		//change level label text
		if(CakeFactory.iCurrentLevel < 9) cakeFactory.currentLevelDisplay.text = "0"+(CakeFactory.iCurrentLevel + 1).ToString();
		else cakeFactory.currentLevelDisplay.text = (CakeFactory.iCurrentLevel + 1).ToString();

		//---------------------------------UI--------------------------------------------
		//reset the touch zones to initial states
		touchZone.ResetAll();
		//stops fireworks
		fireworksStarter.StopFireworks();
		//deactivates the popups.
		cakeFactory.DeactivatePopups();
	}

	//function to set the current truck speed
	public void SetTruckSpeed(int bikeNum)
	{
		// Stores the speed for the chosen bike; it takes effect at the next SetupRamps, that is
		// the next level load or reset, and only while a rider index of zero or more is selected.
		// A bikeNum outside iBikeSpeed throws.
		iCurrentBikeSpeed = iBikeSpeed[bikeNum];
	}
}
