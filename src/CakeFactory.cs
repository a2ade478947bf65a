/*
 * Tracks one level's score and coins while it is played, shows them on UI labels, and at level end
 * writes the results through PlayerPrefsData: total money, best level score, stars earned and
 * unlocked levels, then saves. ResetStarsAndStuff clears the run state before a level, the
 * Increment methods add to it during play, and CheckStarConditions commits it. Start must run
 * first, because it finds the PlayerPrefsData those calls rely on. Static fields carry the level
 * index and the level flags shared with other scripts.
 */
using UnityEngine;

public class CakeFactory : MonoBehaviour {
	

	private PlayerPrefsData playerPrefsData;			// For Scoring
	
	public GameObject StarParticle;
	public const int iFlipScore = 100;	
	public const int iChristScore = 250;
	public const int iSupermanScore = 150;
	public const int iSideKickScore = 50;
	public const int iWallScore = 500;
	public const int iStarScore = 300;
	public const int iBonusStopScore = 1000; 
	public const int iMaxLevel = 20; 

	/// <summary>
	/// Static flags are shared by every instance and keep their values across scene loads until
	/// ResetStarsAndStuff clears them.
	/// </summary>
	public static bool bBonus = false;
	public static bool bLevelFail = false;
	public static bool bLevelComplete = false;
	
	public GameObject Wind;

	/// <summary>
	/// Indexed by iCurrentLevel in CheckStarConditions, so it needs one entry per level, each at
	/// least 3 so the coins-per-star divisor is not zero.
	/// </summary>
	public int[] iMaxCoinsPerLevel;					// Maximum number of coins per level - use an array

	/// <summary>
	/// -1 marks no level chosen; it must hold a valid index before CheckStarConditions runs.
	/// </summary>
	public static int iCurrentLevel = -1;
	public static int iPreviousLevel = -1;

	private bool bFinish = false;

	public static float fDefaultTimeScale = 1.0f;

	public static int iSelectedRider = -1;

	private bool bPerfectLand = false;

	private int iStarCount = 0;
	private int currentBonus;
	private float bonusTimer;
	
	private int iCurrentScore = 0;
	private int iCurrentMoney = 0;	

	private int iStuntCount = 0; 

	private int iFinalScore; 
	
	public UILabel txtLevelScore;										// Displays current score
	public UILabel txtHiScore;											// Displays highest score
	public UILabel txtTotalScore;										// Stars in Level Select
	public UILabel txtLevelMoney; 
	public UILabel txtTotalMoney; 

	public UILabel txtCompleteScore; 
	public UILabel txtCompleteMoney; 

	public UILabel txtTotalMoneyGarage;


	public UILabel currentScoreDisplay;
	public UILabel bonusDisplay;
	public UILabel currentMoneyDisplay;
	public UILabel currentLevelDisplay; 


	
	public GameObject[] popups;					// Array for popup messages
	
	// Use this for initialization
	void Start () {
	 	// Takes the first object tagged "Cake"; every later money, score and save call goes
	 	// through the component found here.
	 	playerPrefsData = GameObject.FindGameObjectWithTag("Cake").GetComponent<PlayerPrefsData>();	// Get Cake for money and saving
	}
	
	// Update is called once per frame
	void Update () {

	}

	
	/// <summary>
	/// Clears the static flags bLevelFail, bLevelComplete and RiderEventTrigger.bFinishBarrel,
	/// which other scripts read, and sets the on-screen bonus, score and money labels to "0".
	/// </summary>
	public void ResetStarsAndStuff(){
		bBonus = false;	
		
		iStarCount = 0;
		iStuntCount = 0; 
		
		iCurrentScore = 0;	
		iCurrentMoney = 0; 	
		
		bFinish = false; 
		bPerfectLand = false;

		currentBonus = 0; 						// Reset Bonus
		bonusDisplay.text = currentBonus.ToString(); 

		currentScoreDisplay.text = iCurrentScore.ToString(); 	// Set current score to 0
		currentMoneyDisplay.text = iCurrentMoney.ToString(); 	// Set current money to 0

		RiderEventTrigger.bFinishBarrel = false; 

		bLevelFail = bLevelComplete = false; 
					
	}

	public void CheckStarConditions(){	
		
		// Run coins are added to the stored total on every call, so one call per finished level
		// keeps the total right.
		iFinalScore = iCurrentScore; 
		playerPrefsData.IncrementTotalMoney(iCurrentMoney); 

		txtLevelMoney.text = iCurrentMoney.ToString(); 
		txtTotalMoney.text = txtCompleteMoney.text = txtTotalMoneyGarage.text =  playerPrefsData.GetTotalMoney().ToString(); 

		// Level Score
		txtLevelScore.text  = iFinalScore.ToString();			
		// Because of <=, a score equal to the best is written again and the total score is
		// recomputed.
		if (playerPrefsData.GetLevelScore(iCurrentLevel) <= iFinalScore ){	
			playerPrefsData.SetLevelScore(iCurrentLevel, iFinalScore);
			playerPrefsData.SetTotalScore();
		}
		
		txtHiScore.text = playerPrefsData.GetLevelScore(iCurrentLevel).ToString(); 
		txtCompleteScore.text = txtTotalScore.text = playerPrefsData.GetTotalScore().ToString(); 

		
		//star count 
        iStarCount = Mathf.FloorToInt(iCurrentMoney / Mathf.FloorToInt(iMaxCoinsPerLevel[iCurrentLevel] / 3)); 
	    	// The line above uses integer division: with 30 max coins each star needs 10, so 25
	    	// coins gives 2 stars; 70 coins gives 7, clamped here to 3.
	    	if (iStarCount > 3) iStarCount = 3; 
        StarAnim.iStars = iStarCount;

	    // Number of stars unlocked
	    if (playerPrefsData.GetLevelStarCount(iCurrentLevel) < iStarCount){
    		playerPrefsData.SetLevelStarCount(iCurrentLevel, iStarCount);
    		
    		playerPrefsData.SetTotalStarCount();
    		
	    	
	    }
	    
		// If this is the last unlocked level, unlock another level
    	if (iCurrentLevel < iMaxLevel-1 && iCurrentLevel >= playerPrefsData.GetUnlockedLevelCount() ){ 
			playerPrefsData.SetUnlockedLevelCount(iCurrentLevel + 1); 
			
		}

	
    	
	    	
				
	    bFinish = false;
	    playerPrefsData.Save();
	    // The static flag tells TouchZone's coroutine to stop.
	    TouchZone.bBreakCoroutine = true;
	    
	}

	public void DeathAchievements(string objName){
		
	}
	
	// Generic Popup messages
	public void ActivatePopup(int popup){
		// The index must be within popups.
		popups[popup].SetActive(true); 
	}
	
	public void DeactivatePopups(){
		for (int i=0;i < popups.Length;i++){
			// Every popup object needs a Popup component.
			popups[i].GetComponent<Popup>().DisableGameObject();
		}
	} 
	
	public void ActivateWind(){
		Wind.SetActive(true);
	}
	
	
	
	public void InstantiateStarBlast(Vector3 starPos){
		
		// Each star blast adds one coin, which also feeds the star rating at level end.
		IncrementCurrentMoney(1); 
		Instantiate(StarParticle,starPos,Quaternion.identity);
	}
	
	public int GetCurrentScore(){
		return iCurrentScore;
	}
	
	public void IncrementCurrentScore(int value){
	
		iCurrentScore = iCurrentScore + value;
		currentScoreDisplay.text = iCurrentScore.ToString(); 
	}
	
	public void IncrementStuntCount(){
		iStuntCount++; 
	}
	
	public int GetCurrentMoney(){
		return iCurrentMoney;
	}
	
	public void IncrementCurrentMoney(int value){
		
		iCurrentMoney = iCurrentMoney + value;
		currentMoneyDisplay.text = iCurrentMoney.ToString(); 
	}

	public int GetStarCount(){
		return iStarCount; 
	}
	

    public bool GetFinishStatus(){
        return bFinish; 	
    }
    
    public void SetFinishStatus(bool value){
        bFinish = value;    
    }
    
    public bool GetPerfectLandStatus(){
        return bPerfectLand; 
    }
    
    public void SetPerfectLandStatus(bool value){
        bPerfectLand = value; 
    }
}
