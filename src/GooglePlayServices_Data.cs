/*
 * Wraps Google Play Games sign-in, leaderboard score reports and achievement progress, and toggles
 * the sign-in and sign-out objects to match the session. Totals come from the PlayerPrefsData on
 * the object tagged Cake, and after a successful sign-in the star and score totals are pushed at
 * once. Achievement callbacks set local status flags by index 0 to 5, and finishing one tier
 * reveals the next by reporting 0 progress on it. Leaderboard submission and both UI calls run
 * only when signed in.
 */
using UnityEngine;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi;

public class GooglePlayServices_Data : MonoBehaviour
{
  private PlayerPrefsData playerPrefsData;
  
  /// <summary>
  /// Set only by the authentication callback and cleared on sign-out.
  /// </summary>
  private bool bSignedIn;
	public GameObject gpIn;
	public GameObject gpOut;
	
	public string starLeaderboard;
	public string scoreLeaderboard;
	
	public string star1;
	public string star30;
	public string star60;
	public string stunt1;
	public string stunt25;
	public string stunt100;
	
	// Use this for initialization
	void Start ()
	{
	    // Activate makes Play Games the Social.Active platform, which the casts to
	    // PlayGamesPlatform below rely on.
	    playerPrefsData = GameObject.FindGameObjectWithTag ("Cake").GetComponent<PlayerPrefsData> ();

	    PlayGamesPlatform.Activate();

	    gpOut.SetActive (false);
	    gpIn.SetActive (true);
	}
      
  public void GoogleSignIn()
  {
    if (!bSignedIn)
    {
			Social.localUser.Authenticate((bool success) => {
				if (success)
				{
					bSignedIn = true;
					gpOut.SetActive (true);
					gpIn.SetActive (false);
					
					playerPrefsData.IncrementTotalStuntCount(0);
          playerPrefsData.SetTotalStarCount();
          
  		    Social.ReportScore (playerPrefsData.GetTotalStarCount(), starLeaderboard, (bool submitSuccess) => {
  			  });
          
  		    Social.ReportScore (playerPrefsData.GetTotalScore(), scoreLeaderboard, (bool submitSuccess) => {
  			  });
		    }
		    else
		    {
		      bSignedIn = false;
		    }
			});
    }
  }
  
	public void GoogleSignOut()
	{
		if (bSignedIn)
		{
			((PlayGamesPlatform) Social.Active).SignOut();
			bSignedIn = false;
			gpOut.SetActive (false);
			gpIn.SetActive (true);
		}
	}
	
	public void SubmitScore()
	{
		if (bSignedIn)
		{
  		  Social.ReportScore (playerPrefsData.GetTotalStarCount(), starLeaderboard, (bool submitSuccess) => {
  			});
          
  		  Social.ReportScore (playerPrefsData.GetTotalScore(), scoreLeaderboard, (bool submitSuccess) => {
  			});
    }
	}
	
	public bool GetSignInStatus ()
	{
	  return bSignedIn;
	}
	
	public void GoogleLeaderboardsUI()
	{
		if (bSignedIn)
		  Social.ShowLeaderboardUI();
	}
	
	public void GoogleAchievementsUI()
	{
		if (bSignedIn)
		  Social.ShowAchievementsUI();
	}
	
	public void Achievement1_CollectStar1()
	{
			// Reports 100% to unlock the first star achievement; on success it marks slot 0
			// locally and reports 0% on star30, which reveals it without adding progress.
			Social.ReportProgress(star1, 100.0, (bool success) => {
				if (success)
				{
				  playerPrefsData.SetAchievementStatus(0, true);
  				Social.ReportProgress(star30, 0.0, (bool revealSuccess) => {});
				}
			});
	}
	
	/// <summary>
	/// progress is a step count added to the incremental achievement. On success the reported count
	/// catches up with the local total, and at 30 or more slot 1 is marked and star60 revealed.
	/// </summary>
	public void Achievement2_CollectStar30 (int progress)
	{
  		((PlayGamesPlatform) Social.Active).IncrementAchievement(star30, progress, (bool success) => {
  			if (success)
  			{
  			  playerPrefsData.SetReportedStarCount(playerPrefsData.GetTotalStarCount());
  			  if (playerPrefsData.GetReportedStarCount() >= 30)
  			  {
  				  playerPrefsData.SetAchievementStatus(1, true);
  				  Social.ReportProgress(star60, 0.0, (bool revealSuccess) => {});
  			  }
  			}
  		});
	}
	
	/// <summary>
	/// Same as the 30-star step, with a threshold of 60, slot 2 and no further achievement to
	/// reveal.
	/// </summary>
	public void Achievement3_CollectStar60 (int progress)
	{
  			((PlayGamesPlatform) Social.Active).IncrementAchievement(star60, progress, (bool success) => {
  				if (success)
  				{
  				  playerPrefsData.SetReportedStarCount(playerPrefsData.GetTotalStarCount());
  				  if (playerPrefsData.GetReportedStarCount() >= 60)
  				  {
  					  playerPrefsData.SetAchievementStatus(2, true);
  					}
  				}
  			});
	}
	
	public void Achievement4_StuntAny1()
	{
			Social.ReportProgress(stunt1, 100.0, (bool success) => {
				if (success)
				{
				  playerPrefsData.SetAchievementStatus(3, true);
					Social.ReportProgress(stunt25, 0.0, (bool revealSuccess) => {});
				}
			});
	}
	
	/// <summary>
	/// Mirrors the 30-star step for stunts: threshold 25, slot 4, then stunt100 is revealed.
	/// </summary>
	public void Achievement5_StuntAny25 (int progress)
	{
  		((PlayGamesPlatform) Social.Active).IncrementAchievement(stunt25, progress, (bool success) => {
  			if (success)
  			{
  			  playerPrefsData.SetReportedStuntCount(playerPrefsData.GetTotalStuntCount());
  			  if (playerPrefsData.GetReportedStuntCount() >= 25)
  				{
  				  playerPrefsData.SetAchievementStatus(4, true);
  					Social.ReportProgress(stunt100, 0.0, (bool revealSuccess) => {});
  				}
  			}
  		});
	}
	
	/// <summary>
	/// Threshold 100 on the reported stunt count marks slot 5.
	/// </summary>
	public void Achievement6_StuntAny100 (int progress)
	{
  		((PlayGamesPlatform) Social.Active).IncrementAchievement(stunt100, progress, (bool success) => {
  			if (success)
  			{
  			  playerPrefsData.SetReportedStuntCount(playerPrefsData.GetTotalStuntCount());
  			  if (playerPrefsData.GetReportedStuntCount() >= 100)
  				{
  				  playerPrefsData.SetAchievementStatus(5, true);
  				}
  			}
  		});
	}
	
	public void Achievement7_Barrel()
	{
	}
	
	public void Achievement8_FireLadder()
	{
	}
	
	public void Achievement9_Chopper()
	{
	}
	
	public void Achievement10_FinishFlag()
	{
	}
}
