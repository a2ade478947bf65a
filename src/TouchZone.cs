/*
 * Runs the game's screen flow and touch input. UI buttons call the public methods, which either
 * set input flags or start coroutines that switch menu panels. Most screen changes play behind two
 * door objects: they slide in from x = ∓650 to the centre, the panels are swapped while the doors
 * cover them, there is a short hold, and then the doors slide back out. inTrans stops a second
 * door coroutine from starting, and menuState records the visible screen so Update can choose
 * Escape's back action. Time.timeScale, sounds and ads are set alongside each switch.
 */
using UnityEngine;
using System.Collections;

public class TouchZone : MonoBehaviour 
{
	/// <summary>
	/// Doors move 50 units per frame, not per second, so the slide time depends on frame rate.
	/// Going from 650 to 0 takes exactly 13 frames.
	/// </summary>
	private const float transDoorSpeed = 50f;
	/// <summary>
	/// Off-screen x of each door: the left door rests at -650 and the right at +650, both at z
	/// -1000.
	/// </summary>
	private const float transDoorLimit = 650f;
	
	private PlayerPrefsData playerPrefsData;
	private GooglePlayServices_Data googlePlayServicesData;
	private SoundControl soundControl;
	private AdScript adScript;
	
	/// <summary>
	/// Enabled on the exit screen and disabled when returning home.
	/// </summary>
	public WebViewTest webView;
	
	/// <summary>
	/// Input flags that are public so other components can read them. This class only sets and
	/// clears them, and ResetAll clears all nine.
	/// </summary>
	public  bool bFlipBack;
	public  bool bFlipFront;
	public  bool bAccelerate;
	public  bool bBrake;
	public  bool bStunt1;
	public  bool bStunt2;
	public  bool bStunt3;
	public  bool bPause;
	public  bool bReset;
	
	/// <summary>
	/// Tracks the visible screen; Update switches on it to choose what Escape does.
	/// </summary>
	private MenuState menuState;

	public Transform inGame;
	public Transform mainMenu;
	public Transform playerSelectionMenu;
	public Transform levelSelectMenu;
	public Transform instructionsMenu;
	public Transform pauseMenu;
	public Transform levelFailMenu;
	public Transform levelCompleteMenu;
	public Transform gameCompleteMenu;
	public Transform settingsMenu;
	public Transform exitMenu;
	
	/// <summary>
	/// Start records each item's placed local position as its tween target and staggers the delays
	/// by 0.12 s per index, so item 3 starts 0.36 s after item 0.
	/// </summary>
	public GameObject[] menuObjectsTween;
	public GameObject[] menuCannonSmoke;
	public Animation menuCannon;
	public GameObject menuCar;
	public Vector3[] menuPositions;
	
	/// <summary>
	/// True when settings were opened from the main menu, so ExitSettings goes home. False when
	/// opened from pause, so it returns to the pause panel.
	/// </summary>
	private bool bSettingsHome;
	
	public GameObject instructionsHome;
	public GameObject instructionsPlay;
	/// <summary>
	/// Static, so the first-level instructions are shown only while this stays false;
	/// LevelInstructions sets it.
	/// </summary>
	public static bool bInstructionsDisplayed;
	
	public GameObject crashed;
	
	public GameObject transDoorL;
	public GameObject transDoorR;
	/// <summary>
	/// A starting door coroutine raises this for one frame, and any door loop that sees it true
	/// stops where it is.
	/// </summary>
	private bool breakTransDoor;
	/// <summary>
	/// Counts down after each completed result-screen transition. When it reaches 0, an
	/// interstitial is shown and the count resets to 3, so every third transition shows one.
	/// </summary>
	private int adCount = 3;
	
	public ParticleSystem tranSmoke;
	private AudioSource tranSound;
	/// <summary>
	/// True while a door transition runs. The Load* coroutines exit at once while it is set;
	/// MenuSwitchWait sets it without checking.
	/// </summary>
	private bool inTrans;
	
	/// <summary>
	/// Static. Reset, home, restart and garage paths set it true so a pending MenuSwitchWait
	/// abandons its result screen; the result displays set it false. Resume also reads it to pick
	/// the bike sound.
	/// </summary>
	public static bool bBreakCoroutine = false;	
	
	/// <summary>
	/// Finds shared components by tag, then prepares the menu tweens before the first menu
	/// animation runs. The tagged objects must exist in the scene or these lookups throw.
	/// </summary>
	void Start()
	{	
		menuState = MenuState.MainMenu;

		playerPrefsData = GameObject.FindGameObjectWithTag("Cake").GetComponent<PlayerPrefsData>();
		googlePlayServicesData = GameObject.FindGameObjectWithTag("Cake").GetComponent<GooglePlayServices_Data>();
		soundControl = GameObject.FindGameObjectWithTag("Sound").GetComponent<SoundControl>();
		adScript = GameObject.FindGameObjectWithTag ("GameController").GetComponent<AdScript>();
		tranSound = gameObject.GetComponent<AudioSource>();

		for(int i = 0; i < menuObjectsTween.Length; i++)
		{
			// The tween ends at the item's placed position in the scene; its start position is not
			// set here.
			menuObjectsTween[i].GetComponent<TweenPosition>().to = menuObjectsTween[i].transform.localPosition;
			menuObjectsTween[i].GetComponent<TweenPosition>().duration = 0.2f;
			menuObjectsTween[i].GetComponent<TweenPosition>().delay = 0.12f*i;
			menuObjectsTween[i].SetActive(false);
		}
		
		StartMenuAnimation();
	}
	
	/// <summary>
	/// R reloads the level at any time. Escape maps each menuState to a back action; Settings has
	/// no case, so Escape does nothing there.
	/// </summary>
	void Update()
	{		
		if(Input.GetKeyUp(KeyCode.R))
		{
			Reset();
		}
		
		if(Input.GetKeyUp(KeyCode.Escape))
		{		
			switch (menuState)
			{
				case MenuState.MainMenu:
					ExitMenu();
				break;
				
				case MenuState.Instructions:
					CloseInstructions();
				break;
				
				case MenuState.PlayerSelection:
					ClickHome();	
				break;
				
				case MenuState.LevelSelection:
					// Going back from level selection reopens player selection through LoadGarage.
					ClickPlayFromMenu();
				break;
				
				case MenuState.Pause:
					Resume();
				break;
				
				case MenuState.LevelFail:
					ClickHome();
				break;
				
				case MenuState.LevelComplete:
					ClickHome();
				break;
				
				case MenuState.GameComplete:
					ClickHome();
				break;
				
				case MenuState.InGame:
					Pause();
				break;
				
				case MenuState.ExitMenu:
					ClickHome();	
				break;
				
				default:
				break;
			}
		}
	}
	
	/// <summary>
	/// Hides every panel, including inGame and mainMenu, stops sounds and hides the banner. Callers
	/// then enable only the panel they want.
	/// </summary>
	void DisableAllMenu()
	{
		soundControl.StopAllSounds();
		
		inGame.gameObject.SetActive(false);
		playerSelectionMenu.gameObject.SetActive(false);
		levelSelectMenu.gameObject.SetActive(false);
		instructionsMenu.gameObject.SetActive(false);
		pauseMenu.gameObject.SetActive(false);
		levelFailMenu.gameObject.SetActive(false);
		levelCompleteMenu.gameObject.SetActive(false);
		gameCompleteMenu.gameObject.SetActive(false);
		mainMenu.gameObject.SetActive(false);
		settingsMenu.gameObject.SetActive(false);
		exitMenu.gameObject.SetActive(false);

		soundControl.Stop_BikeSounds(2);
		soundControl.Stop_BikeSounds(4);
		soundControl.Stop_BikeSounds(1);	
		soundControl.Stop_OtherSounds(1);
		soundControl.Stop_OtherSounds(2);
		adScript.Hide_BannerAd();
	}
	
	/// <summary>
	/// Clears all input flags and the sound pause flag; used before returning to menus or play so
	/// no stale press carries over.
	/// </summary>
	public void ResetAll()
	{
		bFlipBack = bFlipFront = bAccelerate = bBrake = bStunt1 = bStunt2 = bStunt3 = false;
		bPause =  bReset = false;
		SoundControl.bPaused = false;
	}
	
	public void PressAccelerate()
	{
		bAccelerate = true;
	}
	
	public void ReleaseAccelerate()
	{
		bAccelerate = false;
	}
	
	public void PressBrake()
	{
		bBrake = true;
	}
	
	public void ReleaseBrake()
	{
		bBrake = false;
	}
	
	public void PressFlipBack()
	{
		bFlipBack = true;
	}
	
	public void ReleaseFlipBack()
	{
		bFlipBack = false;
	}
	
	public void PressFlipFront()
	{
		bFlipFront = true;
	}
	
	public void ReleaseFlipFront()
	{
		bFlipFront = false;
	}
	
	/// <summary>
	/// A stunt registers only while the truck is controllable. Nothing here sets the flag back to
	/// false except ResetAll.
	/// </summary>
	public void ClickStunt1()
	{
		if(TruckController.isControllable)
		{
			bStunt1 = true;
		}
	}
	
	public void ClickStunt2()
	{
		if(TruckController.isControllable)
		{
			bStunt2 = true;
		}
	}
	
	public void ClickStunt3()
	{
		if(TruckController.isControllable)
		{
			bStunt3 = true;
		}
	}
	
	/// <summary>
	/// Rewinds and hides each tween item so MenuAnim can reveal them in sequence again.
	/// </summary>
	public void StartMenuAnimation()
	{
		for( int i = 0; i < menuObjectsTween.Length; i++)	
		{
			menuObjectsTween[i].GetComponent<TweenPosition>().ResetToBeginning();	
			menuObjectsTween[i].SetActive(false);
		}
					
		StartCoroutine(MenuAnim());		
		
		menuState = MenuState.MainMenu;
	}
	
	public void ClickHome()
	{
		StartCoroutine(LoadHome());
		
		if(GoogleAnalytics.instance)
		{
			GoogleAnalytics.instance.LogScreen("Main Menu");
		}
	}
	
	/// <summary>
	/// A time scale of 0 freezes deltaTime-based motion, but coroutines that yield null still step
	/// each frame, which is why the door loops still animate.
	/// </summary>
	public void Pause()
	{
		Time.timeScale = 0;
			
		inGame.gameObject.SetActive(false);
		pauseMenu.gameObject.SetActive(true);
		menuState = MenuState.Pause;
		
		SoundControl.bPaused = true;
		soundControl.StopAllMusic();
		soundControl.StopAllSounds();
		adScript.Show_BannerAd();
		adScript.Hide_LevelBannerAd();
		
		CollisionSound.bPlaySound = false;
	}
	
	/// <summary>
	/// Restores the default time scale rather than 1. DisableAllMenu stops all sounds first, so the
	/// bike sound chosen below always starts fresh.
	/// </summary>
	public void Resume()
	{
		Time.timeScale = CakeFactory.fDefaultTimeScale;
		SoundControl.bPaused = false;
		DisableAllMenu();
		inGame.gameObject.SetActive(true);
		menuState = MenuState.InGame;
		
		// After a reset or restart, bBreakCoroutine is true and the start sound plays; otherwise
		// the running engine loop resumes.
		if(bBreakCoroutine)
		{
			soundControl.Play_BikeStart();
		}
		else
		{
			soundControl.Play_BikeSounds(1);
		}
		
		// Game music runs at 40% of the music level; for example, a level of 1.0 gives 0.4.
		soundControl.gameBGM.volume = SoundControl.fMusicLevel / 2.5f;
		
		if(!CameraTarget.bDisableGameBGM)
		{
			soundControl.Play_Music_Game();
		}
		
		adScript.Hide_BannerAd();
		adScript.Show_LevelBannerAd();
		
		CollisionSound.bPlaySound = false;
	}
	
	/// <summary>
	/// Resumes first so panels, sound and time scale are back to play. Then it reloads and raises
	/// bBreakCoroutine so a pending result-screen switch is dropped.
	/// </summary>
	public void Reset()
	{
		Resume();		
		crashed.SetActive(false);
		GameObject.FindGameObjectWithTag("Cake").GetComponent<LevelData>().LoadLevel();
		bBreakCoroutine = true;
	}
	
	public void ResetLevel()
	{
		StartCoroutine(RestartLevel());
	}
		
	public void ClickPlayFromMenu()
	{		
		StartCoroutine(LoadGarage());
	}
	
	public void ClickInstructions()
	{
		StartCoroutine(LoadHelp());
	}
	
	/// <summary>
	/// Shows the play-variant instructions once, over the first level, and freezes time until
	/// PlayInstructions is pressed.
	/// </summary>
	private void LevelInstructions()
	{
		if(!bInstructionsDisplayed)
		{
			inGame.gameObject.SetActive(false);
			instructionsMenu.gameObject.SetActive(true);
			menuState = MenuState.Instructions;
			instructionsPlay.SetActive(true);
			instructionsHome.SetActive(false);
			// Freezes time at the end of the frame, so the current frame finishes at normal speed.
			StartCoroutine(TimeScaleZero());
			bInstructionsDisplayed = true;
			soundControl.Stop_BikeSounds(0);
			soundControl.Stop_BikeSounds(1);
		}
	}
	
	IEnumerator TimeScaleZero()
	{
		yield return new WaitForEndOfFrame();
		
		Time.timeScale = 0.0f;
	}
	
	public void CloseInstructions()
	{
		StartCoroutine(LoadHome());
	}
	
	public void PlayInstructions()
	{
		// Sets the time scale to 1.0, not CakeFactory's default scale as Resume does.
		Time.timeScale = 1.0f;
		instructionsMenu.gameObject.SetActive(false);
		inGame.gameObject.SetActive(true);
		menuState = MenuState.InGame;
		soundControl.Play_BikeStart();
	}
	
	public void ClickMoreGames()
	{
		Application.OpenURL("market://search?q=pub:EvviTo");
	}
	
	public void ClickRate()
	{
		Application.OpenURL("market://details?id=com.evvito.TurboStunt3D");
	}
	
	public void ClickPromo()
	{
		Application.OpenURL("market://details?id=com.EvviTo.DareDevil3D");
	}
	
	/// <summary>
	/// Toggles sign-in: signs in if not signed in, otherwise signs out.
	/// </summary>
	public void ClickGooglePlus()
	{
		if(!googlePlayServicesData.GetSignInStatus())
		{
			googlePlayServicesData.GoogleSignIn();
		}
		else
		{
			googlePlayServicesData.GoogleSignOut();
		}
	}
	
	public void ClickAchievements()
	{
		googlePlayServicesData.GoogleAchievementsUI();
	}
	
	public void ClickLeaderboard()
	{
		googlePlayServicesData.GoogleLeaderboardsUI();
	}
	
	public void ClickSettings()
	{		
		StartCoroutine(LoadSettings(false));
	}
	
	public void ClickSettingsFromPause()
	{	
		StartCoroutine(LoadSettings(true));
	}
	
	/// <summary>
	/// Saves preferences before leaving, whichever screen settings return to.
	/// </summary>
	public void ExitSettings()
	{	
		playerPrefsData.Save();
		
		if(bSettingsHome)
		{
			ClickHome();	
		}
		else
		{
			StartCoroutine(CloseSettings());
		}
		
		SoundControl.bSettingsMenu = false;
	}
	
	public void ClickPlayFromPlayerSelection()
	{
		StartCoroutine(LoadLevelSelection());
	}
	
	/// <summary>
	/// Waits a frame so the level-select panel enabled by the caller is active. If 10 or more
	/// levels are unlocked, it pages right once.
	/// </summary>
	IEnumerator LevelMenuSwitch()
	{
		yield return new WaitForEndOfFrame();
		
		if(playerPrefsData.GetUnlockedLevelCount() > 9)
		{				
			gameObject.GetComponent<LevelLoader>().RightPressed();
		}
	}
	
	public void ClickLevel()
	{
		StartCoroutine(LoadLevel());
		adScript.Show_LevelBannerAd();
	}
	
	public void DisplayGameComplete()
	{
		DisableAllMenu();
		Time.timeScale = 1.0f;
		gameCompleteMenu.gameObject.SetActive(true);
		menuState = MenuState.GameComplete;
	}
	
	/// <summary>
	/// Uses the slow-motion path with 3 s of timing and shows the crash overlay. bBreakCoroutine is
	/// cleared so a stale value does not cancel this switch.
	/// </summary>
	public void DisplayLevelFailed()
	{ 
		StartCoroutine(MenuSwitchWait(inGame.gameObject, levelFailMenu.gameObject, 3.0f, true));
		crashed.SetActive(true);
		menuState = MenuState.LevelFail;
		CakeFactory.bLevelFail = true;
		bBreakCoroutine = false;
		soundControl.Stop_BikeSounds(2);
		soundControl.Stop_BikeSounds(4);
		soundControl.Stop_BikeSounds(1);
	}
	
	/// <summary>
	/// Uses the plain 2.5 s wait with no slow motion.
	/// </summary>
	public void DisplayLevelComplete()
	{
		adScript.Hide_LevelBannerAd();
		StartCoroutine(MenuSwitchWait(inGame.gameObject, levelCompleteMenu.gameObject, 2.5f, false));		
		menuState = MenuState.LevelComplete;
		CakeFactory.bLevelComplete = true;
		bBreakCoroutine = false;
		soundControl.Stop_BikeSounds(2);
		soundControl.Stop_BikeSounds(4);
		soundControl.Stop_BikeSounds(1);
	}
	
	/// <summary>
	/// Delays the switch from current to next, then runs the door transition. With bTimeScale and
	/// time = 3, it eases timeScale down by deltaTime per frame until it is 0.6 or less, waits 1 s,
	/// eases back to 1, waits 1.5 s, then shows an ad. Without bTimeScale it only waits time
	/// seconds. Waits count scaled deltaTime and skip frames where it is 0, so pausing stops the
	/// countdown. Each bBreakCoroutine check drops the switch if a reset or home happened
	/// meanwhile.
	/// </summary>
	IEnumerator MenuSwitchWait(GameObject current, GameObject next, float time, bool bTimeScale)
	{
		float tempEndTimer;
		
		if(bTimeScale)
		{
			while(Time.timeScale > 0.6f)
			{				
				Time.timeScale -= Time.deltaTime;
				yield return null;
			}
			
			tempEndTimer = time / 3;
			
			while(tempEndTimer > 0)
			{		
				if(Time.deltaTime > 0)
				{		
					tempEndTimer -= Time.deltaTime;
				}
				
				yield return null;
			}
				
			if(bBreakCoroutine)
			{
				bBreakCoroutine = false;
				yield break;
			}

			while(Time.timeScale < 1.0f)
			{
				Time.timeScale += Time.deltaTime;
				yield return null;
			}
			
			tempEndTimer = time / 2;
			
			while(tempEndTimer > 0)
			{			
				if(Time.deltaTime > 0)
				{
					tempEndTimer -= Time.deltaTime;
				}
				yield return null;
			}
						
			if(bBreakCoroutine)
			{
				bBreakCoroutine = false;
				yield break;
			}

			adScript.Hide_LevelBannerAd();
			adScript.Show_InterAd();
			
		}
		else
		{					
			tempEndTimer = time;
			
			while(tempEndTimer > 0)
			{			
				if(Time.deltaTime > 0)
				{
					tempEndTimer -= Time.deltaTime;
				}
				yield return null;
			}
		}
		
		if(bBreakCoroutine)
		{
			bBreakCoroutine = false;
			yield break;
		}
			
		Time.timeScale = 1.0f;
		
		if(bBreakCoroutine)
		{
			bBreakCoroutine = false;
			yield break;
		}
		
		ResetAll();
		// Sets inTrans without the guard the Load* coroutines use, so this transition starts even
		// if the flag is set.
		inTrans = true;
		transDoorL.SetActive(true);
		transDoorR.SetActive(true);
		transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0, -1000);
		transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0, -1000);
		
		while(transDoorL.transform.localPosition.x < 0)
		{
			transDoorL.transform.localPosition += new Vector3(transDoorSpeed, 0 , 0);
			transDoorR.transform.localPosition += new Vector3(-transDoorSpeed, 0 , 0);
			yield return null;
		
			if(breakTransDoor)
			{
				yield break;
			}
		}
		
		current.SetActive(false);
		next.SetActive(true);
		soundControl.Play_Music_Menu();
		// Sets the first two other sounds to one seventh of the sound level; for example, 0.7
		// gives 0.1.
		soundControl.otherSounds[1].volume = SoundControl.fSoundLevel / 7;
		soundControl.otherSounds[2].volume = SoundControl.fSoundLevel / 7;
		CollisionSound.bPlaySound = false;
		
		soundControl.StopAllSounds();
		crashed.SetActive(false);
		soundControl.Stop_BikeSounds(2);
		soundControl.Stop_BikeSounds(4);
		soundControl.Stop_BikeSounds(1);
		
		// Holds the doors closed for about ten frames. The count steps by 0.1 per frame, not by
		// time, so timeScale has no effect on it.
		float tempTimer = 1.0f;
		
		while(tempTimer >= 0)
		{
			tempTimer -= 0.1f;
			yield return null;
		}
	
		while(transDoorL.transform.localPosition.x > -transDoorLimit)
		{
			transDoorL.transform.localPosition += new Vector3(-transDoorSpeed, 0 , 0);
			transDoorR.transform.localPosition += new Vector3(transDoorSpeed, 0 , 0);
			yield return null;
			
			if(breakTransDoor)
			{
				yield break;
			}
		}
		
		transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0, -1000);
		transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0, -1000);
		transDoorL.SetActive(false);
		transDoorR.SetActive(false);
		inTrans = false;
		soundControl.Stop_BikeSounds(2);
		soundControl.Stop_BikeSounds(4);
		soundControl.Stop_BikeSounds(1);
		
		// After the doors reopen, every third pass through here resets the count and shows an
		// interstitial.
		adCount--;
		
		if(adCount <= 0)
		{	
			adCount = 3;
			adScript.Show_InterAd();
		}
	}

	/// <summary>
	/// Hides the smoke and car, plays the cannon after 0.4 s, and shows the car 0.1 s later. It
	/// then flashes smoke items 1 onward for 0.15 s each, leaves item 0 on, and after 0.25 s starts
	/// the menu tweens. WaitForSeconds uses scaled time, so it stalls while timeScale is 0.
	/// </summary>
	IEnumerator MenuAnim()
	{
		for(int i = 0; i < menuCannonSmoke.Length; i++)
		{
			menuCannonSmoke[i].SetActive(false);
		}
		
		menuCar.SetActive(false);
		yield return new WaitForSeconds(0.4f);	
		
		menuCannon.Play();
		yield return new WaitForSeconds(0.1f);
		
		menuCar.SetActive(true);
		menuCar.animation.Play();
		
		// Starts at index 1 because item 0 is the smoke left on at the end.
		for(int i = 1; i < menuCannonSmoke.Length; i++)
		{			
			menuCannonSmoke[i].SetActive(true);	
			yield return new WaitForSeconds(0.15f);
			menuCannonSmoke[i].SetActive(false);	
		}
		
		menuCannonSmoke[0].SetActive(true);
				
		yield return new WaitForSeconds(0.25f);
		
		for(int i = 0; i < menuObjectsTween.Length; i++)
		{
			menuObjectsTween[i].GetComponent<TweenPosition>().enabled = true;
			menuObjectsTween[i].SetActive(true);
		}
		
		soundControl.ResetMenuMusicVolume();
		yield return null;
	}
	
	void ExitMenu()
	{	
		StartCoroutine(LoadExitMenu());
	}
	
	public void QuitGame()
	{
		Application.Quit();
	}
	
	/// <summary>
	/// Clears the selected rider index to -1 and both garage flags.
	/// </summary>
	public void ResetRider()
	{
		CakeFactory.iSelectedRider = -1;
		GarageBlink.bGarage1 = GarageBlink.bGarage2 = false;
	}	
		
	/// <summary>
	/// Sets the time scale to 1 before the guard, so time unfreezes even if another transition
	/// blocks this one. Like every Load* coroutine, it raises breakTransDoor for one frame, slides
	/// the doors closed, swaps panels, holds, then opens them.
	/// </summary>
	IEnumerator LoadHome()
	{
		Time.timeScale = 1.0f;
		if(inTrans)
			yield break;
		inTrans = true;
		breakTransDoor = true;	
		
		yield return new WaitForEndOfFrame();

		breakTransDoor = false;
		transDoorL.SetActive(true);
		transDoorR.SetActive(true);
		transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0, -1000);
		transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0, -1000);
		
		while(transDoorL.transform.localPosition.x < 0)
		{
			transDoorL.transform.localPosition += new Vector3(transDoorSpeed, 0 , 0);
			transDoorR.transform.localPosition += new Vector3(-transDoorSpeed, 0 , 0);
			yield return null;
			
			if(breakTransDoor)
			{
				yield break;
			}
			
			// The left door's x stays at or below 0 in this loop, so this starts the door sound
			// whenever it is not already playing.
			if(transDoorL.transform.localPosition.x <= 100 && !tranSound.isPlaying)
			{
				tranSound.volume = SoundControl.fSoundLevel;
				tranSound.Play();
			}
		}
		
		ResetAll();
		SoundControl.bSettingsMenu = false;
		SoundControl.bPaused = true;
		
		// Any current level index of 0 or more is replaced by 1 and reloaded.
		if(CakeFactory.iCurrentLevel >= 0)
		{
			CakeFactory.iCurrentLevel = 1;
			GameObject.FindGameObjectWithTag("Cake").GetComponent<LevelData>().LoadLevel();
		}
		
		DisableAllMenu();
		
		mainMenu.gameObject.SetActive(true);
		
		menuState = MenuState.MainMenu;
		StartMenuAnimation();
		
		// Cancels a pending MenuSwitchWait so it does not switch to a result screen over the menu.
		bBreakCoroutine = true;
				
		soundControl.Play_Music_Menu();

		webView.DisableWebView();

		soundControl.Stop_BikeSounds(2);
		soundControl.Stop_BikeSounds(0);
		soundControl.Stop_BikeSounds(4);
		soundControl.Stop_BikeSounds(1);
		
		// Mutes the first two bike sources; LoadGarage restores them to the sound level.
		soundControl.bikeSounds[0].volume = 0;
		soundControl.bikeSounds[1].volume = 0;
			
		float tempTimer = 1.0f;
		
		while(tempTimer >= 0)
		{
			tempTimer -= 0.1f;
			yield return null;
		}
		
		while(transDoorL.transform.localPosition.x > -transDoorLimit)
		{
			transDoorL.transform.localPosition += new Vector3(-transDoorSpeed, 0 , 0);
			transDoorR.transform.localPosition += new Vector3(transDoorSpeed, 0 , 0);
			yield return null;

			if(breakTransDoor)
			{
				yield break;
			}
		}
			
		transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0, -1000);
		transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0, -1000);
		transDoorL.SetActive(false);
		transDoorR.SetActive(false);
		inTrans = false;
	}
	
	/// <summary>
	/// Behind the closed doors, does the same as Reset and sets InGame, so the level reloads
	/// unseen.
	/// </summary>
	IEnumerator RestartLevel()
	{
		if(inTrans)
			yield break;
		inTrans = true;
		breakTransDoor = true;	
		
		yield return new WaitForEndOfFrame();

		breakTransDoor = false;
		transDoorL.SetActive(true);
		transDoorR.SetActive(true);
		transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0, -1000);
		transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0, -1000);
		
		while(transDoorL.transform.localPosition.x < 0)
		{
			transDoorL.transform.localPosition += new Vector3(transDoorSpeed, 0 , 0);
			transDoorR.transform.localPosition += new Vector3(-transDoorSpeed, 0 , 0);
			yield return null;
			
			if(breakTransDoor)
			{
				yield break;
			}
			
			if(transDoorL.transform.localPosition.x <= 100 && !tranSound.isPlaying)
			{
				tranSound.volume = SoundControl.fSoundLevel;
				tranSound.Play();
			}
		}
		
		Resume();		
		crashed.SetActive(false);
		GameObject.FindGameObjectWithTag("Cake").GetComponent<LevelData>().LoadLevel();
		bBreakCoroutine = true;	
		menuState = MenuState.InGame;
		
		float tempTimer = 1.0f;
		
		while(tempTimer >= 0)
		{
			tempTimer -= 0.1f;
			yield return null;
		}
		
		while(transDoorL.transform.localPosition.x > -transDoorLimit)
		{
			transDoorL.transform.localPosition += new Vector3(-transDoorSpeed, 0 , 0);
			transDoorR.transform.localPosition += new Vector3(transDoorSpeed, 0 , 0);
			yield return null;
			
			if(breakTransDoor)
			{
				yield break;
			}
		}
		
		transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0, -1000);
		transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0, -1000);
		transDoorL.SetActive(false);
		transDoorR.SetActive(false);
		inTrans = false;
	}
	
	/// <summary>
	/// Opens player selection behind the doors. It also unpauses sound and restores the bike
	/// volumes that LoadHome muted.
	/// </summary>
	IEnumerator LoadGarage()
	{
		if(inTrans)
			yield break;
		inTrans = true;
		breakTransDoor = true;	
		
		yield return new WaitForEndOfFrame();

		breakTransDoor = false;		
		transDoorL.SetActive(true);
		transDoorR.SetActive(true);
		transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0, -1000);
		transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0, -1000);
		
		while(transDoorL.transform.localPosition.x < 0)
		{
			transDoorL.transform.localPosition += new Vector3(transDoorSpeed, 0 , 0);
			transDoorR.transform.localPosition += new Vector3(-transDoorSpeed, 0 , 0);
			yield return null;
			
			if(breakTransDoor)
			{
				yield break;
			}
			
			if(transDoorL.transform.localPosition.x <= 100 && !tranSound.isPlaying)
			{
				tranSound.volume = SoundControl.fSoundLevel;
				tranSound.Play();
			}
		}
		
		DisableAllMenu();
		SoundControl.bPaused = false;
		// Cancels any pending result-screen switch before the menus change.
		bBreakCoroutine = true;	
		
		mainMenu.gameObject.SetActive(false);
		playerSelectionMenu.gameObject.SetActive(true);
		levelSelectMenu.gameObject.SetActive(false);
		menuState = MenuState.PlayerSelection;
		soundControl.bikeSounds[0].volume = SoundControl.fSoundLevel;
		soundControl.bikeSounds[1].volume = SoundControl.fSoundLevel;
		
		float tempTimer = 1.0f;
		
		while(tempTimer >= 0)
		{
			tempTimer -= 0.1f;
			yield return null;
		}
		
		while(transDoorL.transform.localPosition.x > -transDoorLimit)
		{
			transDoorL.transform.localPosition += new Vector3(-transDoorSpeed, 0 , 0);
			transDoorR.transform.localPosition += new Vector3(transDoorSpeed, 0 , 0);
			yield return null;

			if(breakTransDoor)
			{
				yield break;
			}
		}
		
		transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0, -1000);
		transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0, -1000);
		transDoorL.SetActive(false);
		transDoorR.SetActive(false);
		inTrans = false;
	}
	
	/// <summary>
	/// Shows instructions with the home button instead of play, the reverse of LevelInstructions.
	/// </summary>
	IEnumerator LoadHelp()
	{
		if(inTrans)
			yield break;
		inTrans = true;
		breakTransDoor = true;	
		
		yield return new WaitForEndOfFrame();

		breakTransDoor = false;		
		transDoorL.SetActive(true);
		transDoorR.SetActive(true);
		transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0, -1000);
		transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0, -1000);
		
		while(transDoorL.transform.localPosition.x < 0)
		{
			transDoorL.transform.localPosition += new Vector3(transDoorSpeed, 0 , 0);
			transDoorR.transform.localPosition += new Vector3(-transDoorSpeed, 0 , 0);
			yield return null;
			
			if(breakTransDoor)
			{
				yield break;
			}
			
			if(transDoorL.transform.localPosition.x <= 100 && !tranSound.isPlaying)
			{
				tranSound.volume = SoundControl.fSoundLevel;
				tranSound.Play();
			}
		}
		
		instructionsMenu.gameObject.SetActive(true);
		mainMenu.gameObject.SetActive(false);
		menuState = MenuState.Instructions;

		instructionsPlay.SetActive(false);
		instructionsHome.SetActive(true);
		
		float tempTimer = 1.0f;
		
		while(tempTimer >= 0)
		{
			tempTimer -= 0.1f;
			yield return null;
		}
		
		while(transDoorL.transform.localPosition.x > -transDoorLimit)
		{
			transDoorL.transform.localPosition += new Vector3(-transDoorSpeed, 0 , 0);
			transDoorR.transform.localPosition += new Vector3(transDoorSpeed, 0 , 0);
			yield return null;

			if(breakTransDoor)
			{
				yield break;
			}
		}
		
		transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0, -1000);
		transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0, -1000);
		transDoorL.SetActive(false);
		transDoorR.SetActive(false);
		inTrans = false;
	}

	/// <summary>
	/// When paused is true, timeScale is zeroed even if the guard exits. The doors still move
	/// because they step per frame.
	/// </summary>
	IEnumerator LoadSettings(bool paused)
	{
	    if(paused)
		{
			Time.timeScale = 0;
		}
		
		if(inTrans)
			yield break;
		inTrans = true;
		breakTransDoor = true;	
		
		yield return new WaitForEndOfFrame();

		breakTransDoor = false;
		transDoorL.SetActive(true);
		transDoorR.SetActive(true);
		transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0, -1000);
		transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0, -1000);
		
		while(transDoorL.transform.localPosition.x < 0)
		{
			transDoorL.transform.localPosition += new Vector3(transDoorSpeed, 0 , 0);
			transDoorR.transform.localPosition += new Vector3(-transDoorSpeed, 0 , 0);
			yield return null;
			
			if(breakTransDoor)
			{
				yield break;
			}
			
			if(transDoorL.transform.localPosition.x <= 100 && !tranSound.isPlaying)
			{
				tranSound.volume = SoundControl.fSoundLevel;
				tranSound.Play();
			}
		}
		
		if(paused)
		{
			Time.timeScale = 0;
			pauseMenu.gameObject.SetActive(false);
			settingsMenu.gameObject.SetActive(true);
			menuState = MenuState.Settings;
			bSettingsHome = false;
			
			// From pause, menu music plays while settings are open; CloseSettings stops all music
			// to return to a silent pause.
			soundControl.Play_Music_Menu();
			SoundControl.bSettingsMenu = true;
		}
		else
		{
			mainMenu.gameObject.SetActive(false);
			settingsMenu.gameObject.SetActive(true);
			menuState = MenuState.Settings;
			bSettingsHome = true;
			
			adScript.Show_BannerAd();
			SoundControl.bSettingsMenu = true;
		}
		
		float tempTimer = 1.0f;
		
		while(tempTimer >= 0)
		{
			tempTimer -= 0.1f;
			yield return null;
		}
		
		while(transDoorL.transform.localPosition.x > -transDoorLimit)
		{
			transDoorL.transform.localPosition += new Vector3(-transDoorSpeed, 0 , 0);
			transDoorR.transform.localPosition += new Vector3(transDoorSpeed, 0 , 0);
			yield return null;

			if(breakTransDoor)
			{
				yield break;
			}
		}
		
		transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0, -1000);
		transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0, -1000);
		transDoorL.SetActive(false);
		transDoorR.SetActive(false);
		inTrans = false;
	}

	/// <summary>
	/// Returns from pause-settings to the pause panel behind the doors, leaving timeScale
	/// unchanged.
	/// </summary>
	IEnumerator CloseSettings()
	{
		if(inTrans)
			yield break;
		inTrans = true;
		breakTransDoor = true;	
		
		yield return new WaitForEndOfFrame();

		breakTransDoor = false;
		transDoorL.SetActive(true);
		transDoorR.SetActive(true);
		transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0, -1000);
		transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0, -1000);
		
		while(transDoorL.transform.localPosition.x < 0)
		{
			transDoorL.transform.localPosition += new Vector3(transDoorSpeed, 0 , 0);
			transDoorR.transform.localPosition += new Vector3(-transDoorSpeed, 0 , 0);
			yield return null;
			
			if(breakTransDoor)
			{
				yield break;
			}
			
			if(transDoorL.transform.localPosition.x <= 100 && !tranSound.isPlaying)
			{
				tranSound.volume = SoundControl.fSoundLevel;
				tranSound.Play();
			}
		}
		
		settingsMenu.gameObject.SetActive(false);
		pauseMenu.gameObject.SetActive(true);		
		menuState = MenuState.Pause;
		
		soundControl.StopAllMusic();
		float tempTimer = 1.0f;
		
		while(tempTimer >= 0)
		{
			tempTimer -= 0.1f;
			yield return null;
		}
		
		while(transDoorL.transform.localPosition.x > -transDoorLimit)
		{
			transDoorL.transform.localPosition += new Vector3(-transDoorSpeed, 0 , 0);
			transDoorR.transform.localPosition += new Vector3(transDoorSpeed, 0 , 0);
			yield return null;

			if(breakTransDoor)
			{
				yield break;
			}
		}
		
		transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0, -1000);
		transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0, -1000);
		transDoorL.SetActive(false);
		transDoorR.SetActive(false);
		inTrans = false;
	}

	/// <summary>
	/// Swaps to level selection, then starts LevelMenuSwitch, which pages the list once the panel
	/// is active.
	/// </summary>
	IEnumerator LoadLevelSelection()
	{
		if(inTrans)
			yield break;
		inTrans = true;
		breakTransDoor = true;	
		
		yield return new WaitForEndOfFrame();

		breakTransDoor = false;		
		transDoorL.SetActive(true);
		transDoorR.SetActive(true);
		transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0, -1000);
		transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0, -1000);
		
		while(transDoorL.transform.localPosition.x < 0)
		{
			transDoorL.transform.localPosition += new Vector3(transDoorSpeed, 0 , 0);
			transDoorR.transform.localPosition += new Vector3(-transDoorSpeed, 0 , 0);
			yield return null;
			
			if(breakTransDoor)
			{
				yield break;
			}
			
			if(transDoorL.transform.localPosition.x <= 100 && !tranSound.isPlaying)
			{
				tranSound.volume = SoundControl.fSoundLevel;
				tranSound.Play();
			}
		}
		
		DisableAllMenu();
		playerSelectionMenu.gameObject.SetActive(false);
		levelSelectMenu.gameObject.SetActive(true);
		menuState = MenuState.LevelSelection;
		
		adScript.Show_BannerAd();
		StartCoroutine(LevelMenuSwitch());
		
		float tempTimer = 1.0f;
		
		while(tempTimer >= 0)
		{
			tempTimer -= 0.1f;
			yield return null;
		}
		
		while(transDoorL.transform.localPosition.x > -transDoorLimit)
		{
			transDoorL.transform.localPosition += new Vector3(-transDoorSpeed, 0 , 0);
			transDoorR.transform.localPosition += new Vector3(transDoorSpeed, 0 , 0);
			yield return null;

			if(breakTransDoor)
			{
				yield break;
			}
		}
		
		transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0, -1000);
		transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0, -1000);
		transDoorL.SetActive(false);
		transDoorR.SetActive(false);
		inTrans = false;
	}

	/// <summary>
	/// Starts play behind the doors at time scale 1, with the level shown by inGame.
	/// </summary>
	IEnumerator LoadLevel()
	{
		if(inTrans)
			yield break;
		inTrans = true;
		breakTransDoor = true;	
		
		yield return new WaitForEndOfFrame();

		breakTransDoor = false;		
		transDoorL.SetActive(true);
		transDoorR.SetActive(true);
		transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0, -1000);
		transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0, -1000);
		
		while(transDoorL.transform.localPosition.x < 0)
		{
			transDoorL.transform.localPosition += new Vector3(transDoorSpeed, 0 , 0);
			transDoorR.transform.localPosition += new Vector3(-transDoorSpeed, 0 , 0);
			yield return null;
			
			if(breakTransDoor)
			{
				yield break;
			}
			
			if(transDoorL.transform.localPosition.x <= 100 && !tranSound.isPlaying)
			{
				tranSound.volume = SoundControl.fSoundLevel;
				tranSound.Play();
			}
		}
		
		DisableAllMenu();
		Time.timeScale = 1.0f;
		
		crashed.SetActive(false);
		
		inGame.gameObject.SetActive(true);
		menuState = MenuState.InGame;

		// Plays the start sound unless this is level 0 with instructions still pending. In that
		// case LevelInstructions stops the bike sounds and PlayInstructions plays the start sound
		// itself.
		if(CakeFactory.iCurrentLevel != 0 || bInstructionsDisplayed)
		{
			soundControl.Play_BikeStart();
		}
		
		soundControl.gameBGM.volume = SoundControl.fMusicLevel / 2.5f;
			
		if(CakeFactory.iCurrentLevel == 0)
		{
			LevelInstructions();
		}
		
		float tempTimer = 1.0f;
		
		while(tempTimer >= 0)
		{
			tempTimer -= 0.1f;
			yield return null;
		}
		
		while(transDoorL.transform.localPosition.x > -transDoorLimit)
		{
			transDoorL.transform.localPosition += new Vector3(-transDoorSpeed, 0 , 0);
			transDoorR.transform.localPosition += new Vector3(transDoorSpeed, 0 , 0);
			yield return null;

			if(breakTransDoor)
			{
				yield break;
			}
		}
		
		transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0, -1000);
		transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0, -1000);
		transDoorL.SetActive(false);
		transDoorR.SetActive(false);
		inTrans = false;
		// Game music starts only after the doors have fully opened.
		soundControl.Play_Music_Game();
	}

	/// <summary>
	/// Sets the exit state before the panel swap so Escape from here goes home. The web view is
	/// shown with the exit panel.
	/// </summary>
	IEnumerator LoadExitMenu()
	{
		if(inTrans)
			yield break;
		inTrans = true;
		breakTransDoor = true;	
		
		yield return new WaitForEndOfFrame();

		breakTransDoor = false;
		transDoorL.SetActive(true);
		transDoorR.SetActive(true);
		transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0, -1000);
		transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0, -1000);
		
		while(transDoorL.transform.localPosition.x < 0)
		{
			transDoorL.transform.localPosition += new Vector3(transDoorSpeed, 0 , 0);
			transDoorR.transform.localPosition += new Vector3(-transDoorSpeed, 0 , 0);
			yield return null;
			
			if(breakTransDoor)
			{
				yield break;
			}
			
			if(transDoorL.transform.localPosition.x <= 100 && !tranSound.isPlaying)
			{
				tranSound.volume = SoundControl.fSoundLevel;
				tranSound.Play();
			}
		}
		
		menuState = MenuState.ExitMenu;
		
		DisableAllMenu();
		exitMenu.gameObject.SetActive(true);
		
		webView.EnableWebView();
				
		float tempTimer = 1.0f;
		
		while(tempTimer >= 0)
		{
			tempTimer -= 0.1f;
			yield return null;
		}
		
		while(transDoorL.transform.localPosition.x > -transDoorLimit)
		{
			transDoorL.transform.localPosition += new Vector3(-transDoorSpeed, 0 , 0);
			transDoorR.transform.localPosition += new Vector3(transDoorSpeed, 0 , 0);
			yield return null;

			if(breakTransDoor)
			{
				yield break;
			}
		}		
		
		transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0, -1000);
		transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0, -1000);
		transDoorL.SetActive(false);
		transDoorR.SetActive(false);
		inTrans = false;
	}
}
